using CodeStage.AntiCheat.ObscuredTypes;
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
            this.BuildTime_Num = 0;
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
    }
}
