namespace IxdeZo.Data
{
    /// <summary>
    /// The adventure's requests: a dragon wish is confirmed at once, and the wish waiting in
    /// AdvRewardManager is given.
    /// </summary>
    public class AdventureManager : Singleton<AdventureManager>
    {
        public void DragonWish()
        {
            Singleton<AdvRewardManager>.Instance.GetCachedReward();
        }
    }
}
