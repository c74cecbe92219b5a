namespace IxdeZo.Data
{
    /// <summary>
    /// A task of the seven-day event, open from its day (1 to 7) on.
    /// </summary>
    public class HappySevenActivityInfo : BaseTaskInfo
    {
        public int OpenDay;

        public override string TaskSource
        {
            get { return "七日狂欢"; }
        }

        /// <summary>Restores the claim from the save.</summary>
        public void SetReceived(bool received)
        {
            this.isReceived = received;
        }
    }
}
