using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// Gold earned while the player was away: available once at least a minute has passed since
    /// the last time it was taken.
    /// </summary>
    public class OffLineRewardManager : Singleton<OffLineRewardManager>
    {
        public const int MinOfflineMinutes = 1;

        public bool IsOfflineOpen = true;

        public DateTime LastReceiveTime = DateTime.Now;

        public TimeSpan OfflineTime
        {
            get { return DateTime.Now - this.LastReceiveTime; }
        }

        public bool IsRewardAvailable
        {
            get { return this.OfflineTime.TotalMinutes >= MinOfflineMinutes; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.LastReceiveTime = DateTime.Now;
        }
    }
}
