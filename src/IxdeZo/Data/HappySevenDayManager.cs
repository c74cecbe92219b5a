using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The seven-day event from the hero's first day: tasks open day by day; the tasks close after
    /// day seven and the event's rewards after day nine.
    /// </summary>
    public class HappySevenDayManager : Singleton<HappySevenDayManager>
    {
        public const int ActivityDays = 7;

        public const int RewardDays = 9;

        public DateTime StartDay = DateTime.Now.Date;

        public List<HappySevenActivityInfo> AllHappySevenActivityInfo = new List<HappySevenActivityInfo>();

        public int OpenDay
        {
            get { return (DateTime.Now.Date - this.StartDay.Date).Days + 1; }
        }

        public bool IsActivityClose
        {
            get { return this.OpenDay > ActivityDays; }
        }

        public bool IsSevenDayClose
        {
            get { return this.OpenDay > RewardDays; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.StartDay = DateTime.Now.Date;
        }
    }
}
