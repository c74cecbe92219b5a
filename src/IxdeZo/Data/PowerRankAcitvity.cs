namespace IxdeZo.Data
{
    /// <summary>
    /// The 战力排行 activity's button; its version is kept by TimeLimitedGiftManager.
    /// </summary>
    public class PowerRankAcitvity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<TimeLimitedGiftManager>.Instance.PowerRankVersion; }
            set { Singleton<TimeLimitedGiftManager>.Instance.PowerRankVersion = value; }
        }
    }
}
