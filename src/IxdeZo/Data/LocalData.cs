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

        public List<DailyTaskData> DailyTaskDataList = new List<DailyTaskData>();

        public List<ChestTaskData> ChestTaskDataList = new List<ChestTaskData>();

        public List<AchievementTaskData> AchievementTaskDataList = new List<AchievementTaskData>();

        public List<PurchaseData> PurchaseDataList = new List<PurchaseData>();

        public List<RankRewardData> PowerRankRewardList = new List<RankRewardData>();

        public List<RankRewardData> PvpDamageRewardList = new List<RankRewardData>();

        public List<EDActivityData> RankChestList = new List<EDActivityData>();

        public List<MagicCardData> MagicCardDataList = new List<MagicCardData>();

        public bool IsLoaded { get; private set; }

        public void LoadAllData()
        {
            JsonHelper.LoadJson_ListFromAB("ItemData", this.ItemDataList);
            JsonHelper.LoadJson_ListFromAB("SkillData", this.SkillDataList);
            JsonHelper.LoadJson_ListFromAB("JewelData", this.JewelDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossData", this.WorldBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossData", this.GuildBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
            JsonHelper.LoadJson_ListFromAB("DailyTaskData", this.DailyTaskDataList);
            JsonHelper.LoadJson_ListFromAB("ChestTaskData", this.ChestTaskDataList);
            JsonHelper.LoadJson_ListFromAB("AchievementTaskData", this.AchievementTaskDataList);
            JsonHelper.LoadJson_ListFromAB("PurchaseData", this.PurchaseDataList);
            JsonHelper.LoadJson_ListFromAB("PowerRankRewardData", this.PowerRankRewardList);
            JsonHelper.LoadJson_ListFromAB("PvpDamageRewardData", this.PvpDamageRewardList);
            JsonHelper.LoadJson_ListFromAB("RankChestData", this.RankChestList);
            JsonHelper.LoadJson_ListFromAB("MagicCardData", this.MagicCardDataList);
            this.LoadActivityData();
            this.IsLoaded = true;
        }

        public List<PetBaseData> AllPetData = new List<PetBaseData>();

        public List<IxdeZo.UI.GuildCommonSetting> GuildCommonSettingList = new List<IxdeZo.UI.GuildCommonSetting>();

        public List<GuildTechData> GuildTechDataList = new List<GuildTechData>();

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

        public List<UpgradeMaxLevel> UpgradeMaxLevelList = new List<UpgradeMaxLevel>();

        public List<RebornExchangeRate> RebornExchangeRateData = new List<RebornExchangeRate>();
    }
}
