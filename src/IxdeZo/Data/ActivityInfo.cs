using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One activity of the activity popup, keyed by its button name. The server's key list
    /// (SingleActivity rows) says which are open, from when to when, at which version.
    /// </summary>
    public class ActivityInfo
    {
        public string ActivityName;

        public string ButtonName;

        public DateTime BeginDate;

        public DateTime EndDate;

        public float DiscountValue;

        /// <summary>
        /// Called by ResetData when the server sends a higher version of the activity.
        /// </summary>
        public Action ResetDataCallBack;

        private int activityVersion;

        public ActivityInfo()
        {
        }

        public ActivityInfo(SingleActivity data)
        {
            this.ActivityName = data.ActivityName;
            this.ButtonName = data.ButtonName;
            this.BeginDate = ParseDate(data.BeginDate);
            this.EndDate = ParseDate(data.EndDate);
            this.DiscountValue = (float)data.DiscountValue;
            this.activityVersion = data.ActivityVersion;
        }

        public virtual int ActivityVersion
        {
            get { return this.activityVersion; }
            set { this.activityVersion = value; }
        }

        /// <summary>
        /// An activity that has nothing left to claim is no longer shown.
        /// </summary>
        public virtual bool IsEnd
        {
            get { return false; }
        }

        /// <summary>
        /// An unset begin date (year 1000 or before) means the activity runs for as long as the
        /// game does; otherwise it runs from BeginDate up to, not including, EndDate.
        /// </summary>
        public bool IsInTime
        {
            get
            {
                if (this.BeginDate <= new DateTime(1000, 1, 1))
                {
                    return true;
                }
                DateTime now = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
                return now >= this.BeginDate && now < this.EndDate;
            }
        }

        public void ResetData()
        {
            if (this.ResetDataCallBack != null)
            {
                this.ResetDataCallBack();
            }
        }

        private static DateTime ParseDate(string text)
        {
            DateTime date;
            if (string.IsNullOrEmpty(text) || !DateTime.TryParse(text, out date))
            {
                return default(DateTime);
            }
            return date;
        }
    }
}
