namespace IxdeZo.Data
{
    /// <summary>
    /// The 竞技场伤害 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class TimeLimitedPvpAccoutActivity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.PvpAccountVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.PvpAccountVersion = value; }
        }
    }
}
