namespace IxdeZo.Data
{
    /// <summary>
    /// A costume reward: the reward id that FashionManager turns into the costume.
    /// </summary>
    public class FashionRewardInfo
    {
        public int RewardId;

        public FashionRewardInfo(int rewardId)
        {
            this.RewardId = rewardId;
        }
    }
}
