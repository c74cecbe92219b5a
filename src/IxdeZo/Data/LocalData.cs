using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The game's data tables, loaded from Resources/Data when the game starts.
    /// </summary>
    public class LocalData : MonoSingleton<LocalData>
    {
        public List<ItemData> ItemDataList = new List<ItemData>();

        public List<SkillData> SkillDataList = new List<SkillData>();

        public List<JewelData> JewelDataList = new List<JewelData>();

        public List<WorldBossData> WorldBossDataList = new List<WorldBossData>();

        public List<GuildBossData> GuildBossDataList = new List<GuildBossData>();

        public List<GuildBossTotalDamageRewardData> GuildBossTotalDamageRewardDataList = new List<GuildBossTotalDamageRewardData>();

        public bool IsLoaded { get; private set; }

        public void LoadAllData()
        {
            JsonHelper.LoadJson_ListFromAB("ItemData", this.ItemDataList);
            JsonHelper.LoadJson_ListFromAB("SkillData", this.SkillDataList);
            JsonHelper.LoadJson_ListFromAB("JewelData", this.JewelDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossData", this.WorldBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossData", this.GuildBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
            this.LoadActivityData();
            this.IsLoaded = true;
        }

        public List<EDActivityData> SevenDayLoginList = new List<EDActivityData>();

        public List<EDActivityData> FirstBuyDataList = new List<EDActivityData>();

        public List<EDActivityData> DevelopFundList = new List<EDActivityData>();

        public List<TimeLimitedGiftData> PrivilegeGiftList = new List<TimeLimitedGiftData>();

        public List<EDActivityData> TimeLimitedLoginData = new List<EDActivityData>();

        public List<EDActivityData> TimeLimitedSumData = new List<EDActivityData>();

        public List<EDActivityData> TimeLimitedPurchaseData = new List<EDActivityData>();

        private void LoadActivityData()
        {
            JsonHelper.LoadJson_ListFromAB("SevenDayLoginData", this.SevenDayLoginList);
            JsonHelper.LoadJson_ListFromAB("FirstBuyData", this.FirstBuyDataList);
            JsonHelper.LoadJson_ListFromAB("DevelopFundData", this.DevelopFundList);
            JsonHelper.LoadJson_ListFromAB("PrivilegeGiftData", this.PrivilegeGiftList);
            JsonHelper.LoadJson_ListFromAB("TimeLimitedLoginData", this.TimeLimitedLoginData);
            JsonHelper.LoadJson_ListFromAB("TimeLimitedSumData", this.TimeLimitedSumData);
            JsonHelper.LoadJson_ListFromAB("TimeLimitedPurchaseData", this.TimeLimitedPurchaseData);
        }
    }
}
