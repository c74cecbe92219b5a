namespace IxdeZo.Data
{
    /// <summary>
    /// The 累积登录 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class TimeLimitedLoginActivity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.LoginVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.LoginVersion = value; }
        }
    }
}
