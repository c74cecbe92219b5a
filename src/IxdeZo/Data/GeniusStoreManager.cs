using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The genius store: one free single draw a day, and one free ten-draw.
    /// </summary>
    public class GeniusStoreManager : Singleton<GeniusStoreManager>
    {
        public DateTime LastFreeDay = DateTime.MinValue;

        public bool IsTenFreeGet;

        public bool IsTodayFree
        {
            get { return this.LastFreeDay.Date < DateTime.Now.Date; }
        }

        /// <summary>
        /// Paid single draws made; every tenth one gives a whole talent.
        /// </summary>
        public int GoldOnceTimes;

        /// <summary>
        /// Paid single draws left until the next whole talent.
        /// </summary>
        public int GoldLeftTimes
        {
            get { return 10 - this.GoldOnceTimes % 10; }
        }

        /// <summary>
        /// A ten-draw costs ten single draws.
        /// </summary>
        public int GoldTencePrice
        {
            get { return Singleton<CommonData>.Instance.GoldOncePrice * 10; }
        }
    }
}
