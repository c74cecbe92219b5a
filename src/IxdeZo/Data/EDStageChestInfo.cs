using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A chest won on a stage and not opened yet: the stage it came from, whether a boss dropped
    /// it, and what it holds.
    /// </summary>
    public class EDStageChestInfo
    {
        public int StageID;

        public bool IsBoss;

        public List<CommonRewardData> RewardList = new List<CommonRewardData>();

        public EDStageChestInfo(int stageId, bool isBoss, List<CommonRewardData> rewardList)
        {
            this.StageID = stageId;
            this.IsBoss = isBoss;
            this.RewardList = rewardList;
        }
    }
}
