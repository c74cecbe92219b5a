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
    

        /// <summary>
        /// How long ago a moment was: "刚刚", "5分钟前", "3小时前", "2天前".
        /// </summary>
        public static string GetTimeString(DateTime time)
        {
            return GetTimeString((int)(DateTime.Now - time).TotalSeconds);
        }

        /// <summary>
        /// The same for a number of seconds ago.
        /// </summary>
        public static string GetTimeString(int secondsAgo)
        {
            if (secondsAgo < 60)
            {
                return "刚刚";
            }
            if (secondsAgo < 3600)
            {
                return (secondsAgo / 60) + "分钟前";
            }
            if (secondsAgo < 86400)
            {
                return (secondsAgo / 3600) + "小时前";
            }
            return (secondsAgo / 86400) + "天前";
        }
    }
}
