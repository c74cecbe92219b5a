using System;

namespace IxdeZo.UI
{
    /// <summary>
    /// Turns times into the text the labels show.
    /// </summary>
    public static class TimeViewHelper
    {
        /// <summary>
        /// A count-down: "2天03:04:05" with days, "03:04:05" without; nothing left shows zeros.
        /// </summary>
        public static string GetTimeShow(TimeSpan time)
        {
            if (time.TotalSeconds <= 0)
            {
                return "00:00:00";
            }
            string clock = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
            if (time.Days > 0)
            {
                return time.Days + "天" + clock;
            }
            return clock;
        }
    }
}
