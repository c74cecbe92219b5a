namespace IxdeZo.Data
{
    /// <summary>
    /// One tier of the 累积消费 activity: TimeLimitedGiftManager pushes its running total into
    /// CurrentValue; the tier is claimed once.
    /// </summary>
    public class TimeLimitedConsumeInfo : BaseActivityInfo
    {
        public TimeLimitedConsumeInfo(EDActivityData data) : base(data)
        {
            this.activitySource = "累积消费";
        }

        /// <summary>
        /// A new round of the activity: progress and the claim start over.
        /// </summary>
        public void ResetCost()
        {
            this.CurrentValue = 0;
            this.IsReceived = false;
        }
    }
}
