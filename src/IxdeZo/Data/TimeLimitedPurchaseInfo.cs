namespace IxdeZo.Data
{
    /// <summary>
    /// One tier of the 累积充值 activity: TimeLimitedGiftManager pushes its running total into
    /// CurrentValue; the tier is claimed once.
    /// </summary>
    public class TimeLimitedPurchaseInfo : BaseActivityInfo
    {
        public TimeLimitedPurchaseInfo(EDActivityData data) : base(data)
        {
            this.activitySource = "累积充值";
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
