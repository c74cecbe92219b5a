/*
 * Outcome of a roll: the dice number plus the Id and type of the grid landed on. The constructor
 * leaves CachedReward null and IsSpecial false for other code to set.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;

namespace IxdeZo.Data
{
    public class ThrowResult
    {
        public int DiceNum;
        public int GridId;
        public AdvGridType GridType;
        public CommonRewardData CachedReward;

        public bool IsSpecial;

        public ThrowResult(int diceNum, AdvGridType gridType, int gridId)
        {
            DiceNum = diceNum;
            GridType = gridType;
            GridId = gridId;
        }
    }
}
