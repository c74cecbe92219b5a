/*
 * Keeps the player's per-day counters in three save groups, each written as JSON under its own
 * PlayerPrefsX key: friend coins, dress store and gold buys; stage teleports and fast fights; and
 * guild task refreshes. Each group has a reset, a load and a save method, and its own handler on
 * the server's daily refresh, which resets the group and then saves it. Each load resets first and
 * only then reads the key, so a missing key leaves the fresh-day values. Stage and fast fight buys
 * take diamonds from the current hero here and save both the counter and the user.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Counts that start again every day.
    /// </summary>
    public class DailyDataManager : Singleton<DailyDataManager>
    {
        public const int FriendCoinReceiveLimit = 10;

        /// <summary>
        /// Counts down from the limit; it is never checked against the limit here.
        /// </summary>
        public int LeftFriCoinReceiveTime = FriendCoinReceiveLimit;

        public int DressStoreRefreshTime;

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            // A new hero starts with a fresh day's counts.
            this.ResetDailyData();
        }

        public void ResetDailyData()
        {
            this.LeftFriCoinReceiveTime = FriendCoinReceiveLimit;
            this.DressStoreRefreshTime = 0;
            this.RefreshPetTime_num = 0;
            this.BuildTime_Num = 0;
            // This is reset to 1 rather than 0 because it numbers the next gold buy, not the buys
            // already made.
            this.PurchaseGoldTime_Num = 1;
        }

        /// <summary>
        /// How many times the forge's offers were refreshed today.
        /// </summary>
        public ObscuredInt BuildTime_Num;

        public int MaxBuildTime
        {
            get { return 10; }
        }

        public int LeftBuildTime
        {
            // This is clamped at 0, so BuildTime_Num 12 gives Max(0, 10 − 12) = 0 rather than −2.
            get { return System.Math.Max(0, this.MaxBuildTime - (int)this.BuildTime_Num); }
        }

        /// <summary>
        /// Whether a refresh of this kind is left today.
        /// </summary>
        public bool IsRefreshTimeAvailable(PurchaseTimesType kind)
        {
            if (kind == PurchaseTimesType.Build)
            {
                // Build only checks the count here; nothing is spent.
                return this.LeftBuildTime > 0;
            }
            if (kind == PurchaseTimesType.FastFight)
            {
                // FastFight is not a pure check: when it returns true, the diamonds have already
                // been taken and the user has been saved.
                return this.IsFastFightAvailable();
            }
            // Every other kind is always available.
            return true;
        }

        public const string SaveKey = "DailyData";

        /// <summary>
        /// The number of today's next gold buy: 1 before any buy.
        /// </summary>
        public ObscuredInt PurchaseGoldTime_Num = 1;

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            // Unlike the other two groups' listeners, this one is a named method.
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += this.OnNewDay;
        }

        private void OnNewDay()
        {
            this.ResetDailyData();
            // Saves only the DailyData group; the stage and guild task groups reset and save
            // through their own listeners.
            this.Save();
        }

        public void Save()
        {
            DailySaveData data = new DailySaveData();
            data.LeftFriCoinReceiveTime = this.LeftFriCoinReceiveTime;
            data.DressStoreRefreshTime = this.DressStoreRefreshTime;
            data.PurchaseGoldTime_Num = this.PurchaseGoldTime_Num;
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            // ResetDailyData also zeroes the pet and forge counts, which DailySaveData lacks, so
            // those are 0 after every load.
            this.ResetDailyData();
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            DailySaveData data = JsonMapper.ToObject<DailySaveData>(PlayerPrefsX.GetString(SaveKey));
            this.LeftFriCoinReceiveTime = data.LeftFriCoinReceiveTime;
            this.DressStoreRefreshTime = data.DressStoreRefreshTime;
            // A saved value below 1, for example 0 from older data, is raised to 1 to keep the
            // next buy's number valid.
            this.PurchaseGoldTime_Num = data.PurchaseGoldTime_Num < 1 ? 1 : data.PurchaseGoldTime_Num;
        }

        public int RefreshPetTime_num;

        /// <summary>
        /// Arena challenges left today (the server counts them; its answers set this).
        /// </summary>
        public int LeftPvpRushTime;

        /// <summary>
        /// Buys more of today's tries of a kind: asks through the purchase popup, and the kind's
        /// manager spends the diamonds.
        /// </summary>
        public void PurchaseTimes(PurchaseTimesType kind)
        {
            if (kind == PurchaseTimesType.Pvp)
            {
                int price = PvpManager.PurchaseTimesPrice;
                System.Action onBuy = delegate
                {
                    Singleton<PvpManager>.Instance.PurchaseTimes();
                };
                // The popup only holds the callback, and nothing is bought unless it calls onBuy.
                // Kinds other than Pvp and Stage do nothing here.
                FensaVel.UI.MMUIManager.Instance.OpenWindow("NormalPurchasePopup", FensaVel.UI.MMUIHelper.Hash("Title", "购买次数", "Content", "购买5次竞技场挑战次数", "ContentTips", "今日剩余次数: " + this.LeftPvpRushTime, "Price", price, "PurchaseCallBack", onBuy));
            }
            else if (kind == PurchaseTimesType.Stage)
            {
                this.PurchaseStageTimes();
            }
        }

        /// <summary>
        /// A fast fight bought: one of today's left, paid with the day's diamond price.
        /// </summary>
        private bool IsFastFightAvailable()
        {
            // With no fast fights left, the player gets a message and nothing is charged.
            if (this.LeftFastFightTime <= 0)
            {
                MessageHelper.ShowShortMessage("今日快速战斗次数已用完！");
                return false;
            }
            // The price is indexed by today's bought count, so each buy of the day can cost a
            // different amount.
            int price = Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.FastFight, this.FastFightTime_Num);
            HeroInfo hero = User.Me.CurHero;
            if (hero.Diamond < price)
            {
                MessageHelper.ShowShortMessage("钻石不足！");
                return false;
            }
            // The price is taken as a negative amount, and the user is saved at once so the spend
            // persists.
            hero.AddDiamond(-price);
            User.Me.Save();
            return true;
        }

        public const int StageRushTimesPerDay = 3;

        public const int StageRushTimesPerPurchase = 3;

        public const int MaxFastFightTime = 3;

        public const string StageDailySaveKey = "StageDailyData";

        /// <summary>
        /// Teleports to a passed stage left today.
        /// </summary>
        public int LeftStageRushTime = StageRushTimesPerDay;

        /// <summary>
        /// Number of teleport buys today, which indexes the next buy's price.
        /// </summary>
        public int StageRushBuyTime_Num;

        /// <summary>
        /// Fast fights bought today (after the free first one).
        /// </summary>
        public int FastFightTime_Num;

        public int LeftFastFightTime
        {
            // For example, FastFightTime_Num 1 gives 3 − 1 = 2 left; values above 3 give 0.
            get { return System.Math.Max(0, MaxFastFightTime - this.FastFightTime_Num); }
        }

        [SingletonData("NewHeroData")]
        public void ResetStageDaily()
        {
            this.LeftStageRushTime = StageRushTimesPerDay;
            this.StageRushBuyTime_Num = 0;
            this.FastFightTime_Num = 0;
        }

        [SingletonData("InitEventListener")]
        public void ListenStageDaily()
        {
            // This is a second handler on the same daily event, resetting and saving only the
            // stage group.
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += delegate
            {
                this.ResetStageDaily();
                this.SaveStageDaily();
            };
        }

        public void SaveStageDaily()
        {
            DailyCommonSaveData data = new DailyCommonSaveData();
            data.LeftStageRushTime = this.LeftStageRushTime;
            data.StageRushBuyTime_Num = this.StageRushBuyTime_Num;
            data.FastFightTime_Num = this.FastFightTime_Num;
            PlayerPrefsX.SetString(StageDailySaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void LoadStageDaily()
        {
            this.ResetStageDaily();
            if (!PlayerPrefsX.HasKey(StageDailySaveKey))
            {
                return;
            }
            DailyCommonSaveData data = JsonMapper.ToObject<DailyCommonSaveData>(PlayerPrefsX.GetString(StageDailySaveKey));
            this.LeftStageRushTime = data.LeftStageRushTime;
            this.StageRushBuyTime_Num = data.StageRushBuyTime_Num;
            this.FastFightTime_Num = data.FastFightTime_Num;
        }

        /// <summary>
        /// Asks whether to buy more of a daily count for the day's diamond price, and buys it on
        /// yes when the hero has the diamonds.
        /// </summary>
        private void PurchaseStageTimes()
        {
            // The price is fixed when the popup opens, and the yes callback uses that captured
            // value even if the count changes before it is pressed.
            int price = Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.Stage, this.StageRushBuyTime_Num);
            System.Action action_yes = delegate
            {
                HeroInfo hero = User.Me.CurHero;
                if (hero.Diamond < price)
                {
                    MessageHelper.ShowShortMessage("钻石不足！");
                    return;
                }
                // With 0 left and 0 bought, a yes gives 3 left and 1 bought, so the next popup is
                // priced at index 1.
                hero.AddDiamond(-price);
                this.StageRushBuyTime_Num++;
                this.LeftStageRushTime += StageRushTimesPerPurchase;
                // Both saves are needed: the counters live under StageDailySaveKey, while the
                // diamonds are saved with the user.
                this.SaveStageDaily();
                User.Me.Save();
                Singleton<MessageManager>.Instance.CastEvent("Data", "purchaseTimeSuccess");
            };
            FensaVel.UI.MMUIManager.Instance.OpenWindow("NormalMessagePopup", FensaVel.UI.MMUIHelper.Hash(
                "action_yes", action_yes,
                "content", string.Format("是否花费{0}钻石购买{1}次传送次数？", price, StageRushTimesPerPurchase)));
        }

        /// <summary>
        /// The limits of the player's VIP level.
        /// </summary>
        public PrivilegeDataInfo PrivilegeData
        {
            get { return Singleton<PrivilegeManager>.Instance.Privilege; }
        }

        public const string GuildTaskDailySaveKey = "GuildTaskDailyData";

        /// <summary>
        /// Loading writes this backing field directly, so a load does not trigger a save.
        /// </summary>
        private ObscuredInt guildTaskRefreshTimes;

        /// <summary>
        /// Paid guild task refreshes today; the next one is priced at this count. Each change is saved.
        /// </summary>
        public ObscuredInt GuildTaskRefreshTimes
        {
            get { return this.guildTaskRefreshTimes; }
            set
            {
                this.guildTaskRefreshTimes = value;
                this.SaveGuildTaskDaily();
            }
        }

        [SingletonData("InitEventListener")]
        public void ListenGuildTaskDaily()
        {
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += delegate
            {
                // This goes through the property, so the reset is saved as well.
                this.GuildTaskRefreshTimes = 0;
            };
        }

        public void SaveGuildTaskDaily()
        {
            DailyCommonSaveData data = new DailyCommonSaveData();
            // Shares DailyCommonSaveData with the stage group but is saved under its own key; the
            // other fields are written with their defaults and ignored on load.
            data.GuildTaskRefreshTimes = this.guildTaskRefreshTimes;
            PlayerPrefsX.SetString(GuildTaskDailySaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void LoadGuildTaskDaily()
        {
            this.guildTaskRefreshTimes = 0;
            if (PlayerPrefsX.HasKey(GuildTaskDailySaveKey))
            {
                this.guildTaskRefreshTimes = JsonMapper.ToObject<DailyCommonSaveData>(PlayerPrefsX.GetString(GuildTaskDailySaveKey)).GuildTaskRefreshTimes;
            }
        }
    }

    /// <summary>
    /// The JSON shape stored under SaveKey.
    /// </summary>
    public class DailySaveData
    {
        public int LeftFriCoinReceiveTime;

        public int DressStoreRefreshTime;

        public int PurchaseGoldTime_Num;
    }
}
