namespace IxdeZo.Data
{
    /// <summary>
    /// The 特价礼包 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class PrivilegeGiftInfo : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.PrivilegeGiftVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.PrivilegeGiftVersion = value; }
        }
    }
}
