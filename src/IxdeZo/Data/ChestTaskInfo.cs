/*
 * Builds daily chest tasks from the chest table, where one chest may span several rows sharing an
 * ID, each row adding one reward. Progress is the day's total liveness, set through RefreshData;
 * the chest is complete once that reaches TargetValue and is claimed once through the base class.
 * Only the ID and claimed flag are saved, and loading rebuilds the rest from the table.
 */
using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the daily chest table: the liveness a chest needs and one of its rewards.
    /// </summary>
    [Serializable]
    public class ChestTaskData
    {
        public int ID;

        public int TargetValue;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }

    public class ChestTaskSaveData
    {
        public int ID;

        public bool IsReceived;
    }

    /// <summary>
    /// A daily chest: complete once the day's liveness reaches its target, claimed once.
    /// </summary>
    public class ChestTaskInfo : BaseTaskInfo
    {
        public ChestTaskData Data;

        public override string TaskSource
        {
            get { return "活跃度宝箱"; }
        }

        public ChestTaskInfo(ChestTaskData data)
        {
            this.Data = data;
            this.ID = data.ID;
            this.TargetValue = data.TargetValue;
            this.CurrentValue = 0;
            this.dataKeyArray = new List<string>();
            this.RewardList = new List<CommonRewardData>();
            // RewardType is parsed by name into CommonRewardType; a name that is not a member
            // makes Enum.Parse throw.
            this.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
        }

        public ChestTaskInfo(ChestTaskSaveData saveData)
            : this(MonoSingleton<LocalData>.Instance.ChestTaskDataList.Find(t => t.ID == saveData.ID))
        {
            // Find and FindAll keep table order, so rows[0] is the row the chained constructor
            // already used; a chest with three rows gets its other two rewards here. The saved ID
            // needs at least one row.
            List<ChestTaskData> rows = MonoSingleton<LocalData>.Instance.ChestTaskDataList.FindAll(t => t.ID == saveData.ID);
            for (int i = 1; i < rows.Count; i++)
            {
                this.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), rows[i].RewardType), rows[i].RewardID, rows[i].RewardNum));
            }
            this.isReceived = saveData.IsReceived;
        }

        public ChestTaskInfo GetCopy()
        {
            // The copy shares the table row and reward entries, with zero progress and unclaimed.
            ChestTaskInfo copy = new ChestTaskInfo(this.Data);
            copy.RewardList = new List<CommonRewardData>(this.RewardList);
            return copy;
        }

        /// <summary>
        /// The chest's progress is the day's liveness.
        /// </summary>
        public void RefreshData(int totalLiveness)
        {
            this.CurrentValue = totalLiveness;
        }

        public ChestTaskSaveData GetChestSaveData()
        {
            return new ChestTaskSaveData
            {
                ID = this.ID,
                IsReceived = this.IsReceived
            };
        }
    }
}
