/*
 * Holds every static game table as a public list on one MonoSingleton, which other code reaches
 * through MonoSingleton<LocalData>.Instance. LoadAllData fills the lists one table at a time by
 * passing JsonHelper.LoadJson_ListFromAB a table name and the list to fill. It then runs five
 * grouped loaders (activity, adventure, shop, pvp and guild task) and sets IsLoaded only after all
 * of them. Other code reads the lists directly. MagicCardInfo, for one, builds its reward pool
 * from MagicCardDataList in its constructor, so anything built from a table before LoadAllData has
 * run sees that table before it is filled.
 */
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The game's data tables, loaded from Resources/Data when the game starts.
    /// </summary>
    public class LocalData : MonoSingleton<LocalData>
    {
        /// <summary>
        /// LoadJson_ListFromAB is given the list object, not the field, so it can only change the
        /// list's contents. A reference to a list taken before loading is still the same object
        /// afterwards.
        /// </summary>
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

        /// <summary>
        /// PowerRankRewardList, PvpDamageRewardList and PetActivityRankRewardList share the
        /// RankRewardData row type and differ only in which table fills them.
        /// </summary>
        public List<RankRewardData> PowerRankRewardList = new List<RankRewardData>();

        public List<RankRewardData> PvpDamageRewardList = new List<RankRewardData>();

        /// <summary>
        /// RankChestList and PetActivityChestList hold EDActivityData rows, the same row type as
        /// several activity and shop lists below.
        /// </summary>
        public List<EDActivityData> RankChestList = new List<EDActivityData>();

        public List<MagicCardData> MagicCardDataList = new List<MagicCardData>();

        public List<EDActivityData> PetActivityChestList = new List<EDActivityData>();

        public List<RankRewardData> PetActivityRankRewardList = new List<RankRewardData>();

        public List<HeroLevelData> HeroLevelDataList = new List<HeroLevelData>();

        /// <summary>
        /// Set only as the last step of LoadAllData. If any load throws, it stays false, while
        /// lists loaded before the throw keep their rows.
        /// </summary>
        public bool IsLoaded { get; private set; }

        public void LoadAllData()
        {
            // The string names the table and need not match the field: "PowerRankRewardData" fills
            // PowerRankRewardList and "RankChestData" fills RankChestList. A field can be renamed
            // without touching its string, but changing a string loads another table.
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
            JsonHelper.LoadJson_ListFromAB("PetActivityChestData", this.PetActivityChestList);
            JsonHelper.LoadJson_ListFromAB("PetActivityRankRewardData", this.PetActivityRankRewardList);
            JsonHelper.LoadJson_ListFromAB("HeroLevelData", this.HeroLevelDataList);
            // The grouped loaders run after the seventeen top-level tables and before IsLoaded is
            // set, so a caller that waits for IsLoaded also sees their lists filled.
            this.LoadActivityData();
            this.LoadAdventureData();
            this.LoadShopData();
            this.LoadPvpData();
            this.LoadGuildTaskData();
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

        /// <summary>
        /// Fills ten lists. Three of them (WeeklyTaskData, SignUpPrizeDataList and
        /// TotalSignUpPrizeDataList) are declared further down, which works because every field
        /// initializer runs before any method.
        /// </summary>
        private void LoadActivityData()
        {
            JsonHelper.LoadJson_ListFromAB("SevenDayLoginData", this.SevenDayLoginList);
            JsonHelper.LoadJson_ListFromAB("FirstBuyData", this.FirstBuyDataList);
            JsonHelper.LoadJson_ListFromAB("DevelopFundData", this.DevelopFundList);
            JsonHelper.LoadJson_ListFromAB("PrivilegeGiftData", this.PrivilegeGiftList);
            // Here the field and the table share one name, TimeLimitedLoginData, unlike most
            // lists, whose field name ends in "List".
            JsonHelper.LoadJson_ListFromAB("TimeLimitedLoginData", this.TimeLimitedLoginData);
            JsonHelper.LoadJson_ListFromAB("TimeLimitedSumData", this.TimeLimitedSumData);
            JsonHelper.LoadJson_ListFromAB("TimeLimitedPurchaseData", this.TimeLimitedPurchaseData);
            JsonHelper.LoadJson_ListFromAB("WeeklyTaskData", this.WeeklyTaskData);
            JsonHelper.LoadJson_ListFromAB("SignUpPrizeData", this.SignUpPrizeDataList);
            JsonHelper.LoadJson_ListFromAB("TotalSignUpPrizeData", this.TotalSignUpPrizeDataList);
        }

        public List<AdvRewardData> AdvWinRewardDataList = new List<AdvRewardData>();

        public List<AdvRewardData> AdvLoseRewardDataList = new List<AdvRewardData>();

        public List<PetActivityRewardData> WishPetFragList = new List<PetActivityRewardData>();

        public List<PetActivityRewardData> WishGeniusFragList = new List<PetActivityRewardData>();

        public List<PetActivityRewardData> WishTotemList = new List<PetActivityRewardData>();

        /// <summary>
        /// Loads the adventure win and lose reward tables and the three wish pools, all three of
        /// which hold PetActivityRewardData rows.
        /// </summary>
        private void LoadAdventureData()
        {
            JsonHelper.LoadJson_ListFromAB("AdvWinRewardData", this.AdvWinRewardDataList);
            JsonHelper.LoadJson_ListFromAB("AdvLoseRewardData", this.AdvLoseRewardDataList);
            JsonHelper.LoadJson_ListFromAB("WishPetFragData", this.WishPetFragList);
            JsonHelper.LoadJson_ListFromAB("WishGeniusFragData", this.WishGeniusFragList);
            JsonHelper.LoadJson_ListFromAB("WishTotemData", this.WishTotemList);
        }

        public List<WorldBossEncourageCostData> WorldBossEncourageCostDataList = new List<WorldBossEncourageCostData>();

        public List<WorldBossRankRewardData> WorldBossRankRewardDataList = new List<WorldBossRankRewardData>();

        public List<WorldBossGuildRankRewardData> WorldBossGuildRankRewardDataList = new List<WorldBossGuildRankRewardData>();

        public List<TeamStageData> TeamStageDataList = new List<TeamStageData>();

        /// <summary>
        /// Loads the world boss encouragement cost table, the world boss rank reward tables for
        /// heroes and for guilds, and the team stage table.
        /// </summary>
        private void LoadPvpData()
        {
            JsonHelper.LoadJson_ListFromAB("WorldBossEncourageCostData", this.WorldBossEncourageCostDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossRankRewardData", this.WorldBossRankRewardDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossGuildRankRewardData", this.WorldBossGuildRankRewardDataList);
            JsonHelper.LoadJson_ListFromAB("TeamStageData", this.TeamStageDataList);
        }

        public List<UpgradeMaxLevel> UpgradeMaxLevelList = new List<UpgradeMaxLevel>();

        public List<RebornExchangeRate> RebornExchangeRateData = new List<RebornExchangeRate>();

        public List<EmotionBaseInfo> EmotionInfoList = new List<EmotionBaseInfo>();

        public List<PrivilegeData> PrivilegeDataList = new List<PrivilegeData>();

        public List<VIPDescribeLabel> VIPLabels = new List<VIPDescribeLabel>();

        public List<VIPRewardData> VIPRewardList = new List<VIPRewardData>();

        /// <summary>
        /// Filled from the "PrivilegeDiamondData" table.
        /// </summary>
        public List<PrivilegeDiamondData> diamondPlateList = new List<PrivilegeDiamondData>();

        public List<EDActivityData> SumupDataList = new List<EDActivityData>();

        public List<EDActivityData> dailyDiamondDataList = new List<EDActivityData>();

        public List<SevenDayActivity> SevenDayDiamondActivityList = new List<SevenDayActivity>();

        /// <summary>
        /// Loads the privilege and VIP tables, four diamond activity tables, and RankPrizeDataList,
        /// whose rows are of the IxdeZo.UI.RankPrizeData type.
        /// </summary>
        private void LoadShopData()
        {
            JsonHelper.LoadJson_ListFromAB("PrivilegeData", this.PrivilegeDataList);
            JsonHelper.LoadJson_ListFromAB("VIPDescribeLabel", this.VIPLabels);
            JsonHelper.LoadJson_ListFromAB("VIPRewardData", this.VIPRewardList);
            JsonHelper.LoadJson_ListFromAB("PrivilegeDiamondData", this.diamondPlateList);
            JsonHelper.LoadJson_ListFromAB("SumupDiamondData", this.SumupDataList);
            JsonHelper.LoadJson_ListFromAB("DailyDiamondData", this.dailyDiamondDataList);
            JsonHelper.LoadJson_ListFromAB("SevenDayDiamondData", this.SevenDayDiamondActivityList);
            JsonHelper.LoadJson_ListFromAB("RankPrizeData", this.RankPrizeDataList);
        }

        public List<WeeklyActivityData> WeeklyTaskData = new List<WeeklyActivityData>();

        public List<IxdeZo.UI.RankPrizeData> RankPrizeDataList = new List<IxdeZo.UI.RankPrizeData>();

        public List<SignUpPrizeData> SignUpPrizeDataList = new List<SignUpPrizeData>();

        public List<TotalSignUpPrizeData> TotalSignUpPrizeDataList = new List<TotalSignUpPrizeData>();

        public List<GuildTaskData> GuildTaskDataList = new List<GuildTaskData>();

        /// <summary>
        /// Loads GuildTaskDataList only.
        /// </summary>
        private void LoadGuildTaskData()
        {
            JsonHelper.LoadJson_ListFromAB("GuildTaskData", this.GuildTaskDataList);
        }

        public List<IxdeZo.UI.EncourageCostData> GuildBossEncourageCostDataList = new List<IxdeZo.UI.EncourageCostData>();

        public List<GuildBossRankRewardData> GuildBossRankRewardDataList = new List<GuildBossRankRewardData>();
    }
}
