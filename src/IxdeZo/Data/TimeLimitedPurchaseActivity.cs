namespace IxdeZo.Data
{
    /// <summary>
    /// The 累积充值 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class TimeLimitedPurchaseActivity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.MoneyVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.MoneyVersion = value; }
        }
    }
}
