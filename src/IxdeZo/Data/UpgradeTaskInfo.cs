using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// One task of the hero's advance: its values are counts that never go below zero.
    /// </summary>
    public class UpgradeTaskInfo : BaseTaskInfo
    {
        public new uint CurrentValue
        {
            get { return (uint)System.Math.Max(0, (int)base.CurrentValue); }
            set { base.CurrentValue = (int)value; }
        }

        public new uint TargetValue
        {
            get { return (uint)System.Math.Max(0, (int)base.TargetValue); }
            set { base.TargetValue = (int)value; }
        }

        public void SetReceived(bool received)
        {
            this.isReceived = received;
        }
    }
}
