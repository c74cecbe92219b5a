namespace IxdeZo.Data
{
    /// <summary>
    /// The 累积消费 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class TimeLimitedCostActivity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.CostDiamondVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.CostDiamondVersion = value; }
        }
    }
}
