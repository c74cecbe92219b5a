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
        }

        public int RefreshPetTime_num;
    }
}
