namespace IxdeZo.Data
{
    /// <summary>
    /// One tier of the 累积登录 activity: TimeLimitedGiftManager pushes its running total into
    /// CurrentValue; the tier is claimed once.
    /// </summary>
    public class TimeLimitedLoginInfo : BaseActivityInfo
    {
        public TimeLimitedLoginInfo(EDActivityData data) : base(data)
        {
            this.activitySource = "累积登录";
        }

        /// <summary>
        /// A new round of the activity: progress and the claim start over.
        /// </summary>
        public void Reset()
        {
            this.CurrentValue = 0;
            this.IsReceived = false;
        }
    }
}
