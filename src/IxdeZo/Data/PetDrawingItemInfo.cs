namespace IxdeZo.Data
{
    /// <summary>
    /// One position of the pet drawing wheel (Id 1..) and the reward it holds.
    /// </summary>
    public class PetDrawingItemInfo
    {
        public int Id;

        public CommonRewardData Reward;
    }
}
