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

        public int LeftFriCoinReceiveTime = FriendCoinReceiveLimit;

        public int DressStoreRefreshTime;

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.ResetDailyData();
        }

        public void ResetDailyData()
        {
            this.LeftFriCoinReceiveTime = FriendCoinReceiveLimit;
            this.DressStoreRefreshTime = 0;
            this.RefreshPetTime_num = 0;
            this.BuildTime_Num = 0;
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
            get { return System.Math.Max(0, this.MaxBuildTime - (int)this.BuildTime_Num); }
        }

        /// <summary>
        /// Whether a refresh of this kind is left today.
        /// </summary>
        public bool IsRefreshTimeAvailable(PurchaseTimesType kind)
        {
            if (kind == PurchaseTimesType.Build)
            {
                return this.LeftBuildTime > 0;
            }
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
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += this.OnNewDay;
        }

        private void OnNewDay()
        {
            this.ResetDailyData();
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
            this.ResetDailyData();
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            DailySaveData data = JsonMapper.ToObject<DailySaveData>(PlayerPrefsX.GetString(SaveKey));
            this.LeftFriCoinReceiveTime = data.LeftFriCoinReceiveTime;
            this.DressStoreRefreshTime = data.DressStoreRefreshTime;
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
                FensaVel.UI.MMUIManager.Instance.OpenWindow("NormalPurchasePopup", FensaVel.UI.MMUIHelper.Hash("Title", "购买次数", "Content", "购买5次竞技场挑战次数", "ContentTips", "今日剩余次数: " + this.LeftPvpRushTime, "Price", price, "PurchaseCallBack", onBuy));
            }
        }
    }

    public class DailySaveData
    {
        public int LeftFriCoinReceiveTime;

        public int DressStoreRefreshTime;

        public int PurchaseGoldTime_Num;
    }
}
