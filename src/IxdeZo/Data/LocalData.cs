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
            DataTableLoader.LoadList("ItemData", this.ItemDataList);
            DataTableLoader.LoadList("SkillData", this.SkillDataList);
            DataTableLoader.LoadList("JewelData", this.JewelDataList);
            DataTableLoader.LoadList("WorldBossData", this.WorldBossDataList);
            DataTableLoader.LoadList("GuildBossData", this.GuildBossDataList);
            DataTableLoader.LoadList("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
            this.LoadActivityData();
            JsonHelper.LoadJson_ListFromAB("ItemData", this.ItemDataList);
            JsonHelper.LoadJson_ListFromAB("SkillData", this.SkillDataList);
            JsonHelper.LoadJson_ListFromAB("JewelData", this.JewelDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossData", this.WorldBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossData", this.GuildBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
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
            DataTableLoader.LoadList("SevenDayLoginData", this.SevenDayLoginList);
            DataTableLoader.LoadList("FirstBuyData", this.FirstBuyDataList);
            DataTableLoader.LoadList("DevelopFundData", this.DevelopFundList);
            DataTableLoader.LoadList("PrivilegeGiftData", this.PrivilegeGiftList);
            DataTableLoader.LoadList("TimeLimitedLoginData", this.TimeLimitedLoginData);
            DataTableLoader.LoadList("TimeLimitedSumData", this.TimeLimitedSumData);
            DataTableLoader.LoadList("TimeLimitedPurchaseData", this.TimeLimitedPurchaseData);
        }
    }
}
