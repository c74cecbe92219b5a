/*
 * Value-type rank result that is copied on assignment and holds the current rank, old rank, rank
 * delta and reward.
 */
namespace IxdeZo.Data
{
    public struct topRankData
    {
        public int CurrentRank;//当前排名
        public int RankDelta;//排名变化值(1 - 2 = -1);
        public int RewardDiamond;//获取的奖励值
        public int OldRank;
    }
}
