using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The stage chests waiting to be opened, in the order they were won. Opening one hands its
    /// rewards to the hero and takes it off the list.
    /// </summary>
    public class EDStageChestManager : Singleton<EDStageChestManager>
    {
        public List<EDStageChestInfo> CurrentStageChestInfo = new List<EDStageChestInfo>();

        /// <summary>
        /// Adds a won chest; the first one waiting is shown at once.
        /// </summary>
        public void AddStageChest(EDStageChestInfo chest)
        {
            this.CurrentStageChestInfo.Add(chest);
            if (this.CurrentStageChestInfo.Count == 1)
            {
                RewardHelper.ShowStageChest(chest);
            }
        }

        public void UseStageChest(EDStageChestInfo chest)
        {
            if (!this.CurrentStageChestInfo.Remove(chest))
            {
                return;
            }
            RewardHelper.GetReward(chest.RewardList, RewardSourceType.NormalStage);
        }
    }
}
