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
    }
}
