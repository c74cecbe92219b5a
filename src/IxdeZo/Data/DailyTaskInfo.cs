/*
 * Builds a daily task from its table row or from saved progress and counts matching events towards
 * its target. When the task is claimed, its liveness is added to EDTaskManager's total. Progress
 * is saved through GetDailyTaskSaveData and restored by the save constructor, which rebuilds the
 * task from the table and then puts back the count and the claimed flag.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A daily task: counts its own events up to the target; claiming it gives its rewards and
    /// its liveness towards the daily chests.
    /// </summary>
    public class DailyTaskInfo : BaseTaskInfo
    {
        public DailyTaskData Data;

        public ObscuredInt LivenessNum;

        public string TaskIconString;

        public override string TaskSource
        {
            get { return "每日任务"; }
        }

        public DailyTaskInfo(DailyTaskData data)
        {
            this.Data = data;
            this.ID = data.ID;
            this.TaskName = data.TaskName;
            this.TaskDescribe = data.TaskDescribe;
            this.TaskIconString = data.TaskIcon;
            this.DataString = data.DataString;
            // Enum.Parse throws when the row's DataGetType or RewardType text names no enum
            // member.
            this.TheDataGetType = (DataGetType)Enum.Parse(typeof(DataGetType), data.DataGetType);
            this.TaskJumpKey = data.TaskJumpKey;
            this.TargetValue = data.TargetValue;
            this.LivenessNum = data.LivenessNum;
            this.CurrentValue = 0;
            this.GetdataKeystring(data.DataString);
            this.RewardList = new List<CommonRewardData>();
            // Only this row's reward is added; later rows with the same ID are added by the save
            // constructor.
            this.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
        }

        /// <summary>
        /// A saved task: the table row of its ID with the saved progress.
        /// </summary>
        public DailyTaskInfo(DailyTaskSaveData saveData)
            : this(MonoSingleton<LocalData>.Instance.DailyTaskDataList.Find(t => t.ID == saveData.ID))
        {
            // Row 0 already gave its reward through the chained constructor, which is why i starts
            // at 1, so an ID with three rows ends with three rewards. The saved ID must have a
            // table row, or the chained constructor receives null.
            List<DailyTaskData> rows = MonoSingleton<LocalData>.Instance.DailyTaskDataList.FindAll(t => t.ID == saveData.ID);
            for (int i = 1; i < rows.Count; i++)
            {
                this.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), rows[i].RewardType), rows[i].RewardID, rows[i].RewardNum));
            }
            this.CurrentValue = saveData.CurrentValue;
            this.isReceived = saveData.IsReceived;
        }

        public DailyTaskInfo GetCopy()
        {
            // The copy is built from Data alone, so its CurrentValue is 0. Only the reward list is
            // carried over, as a new list holding the same reward objects.
            DailyTaskInfo copy = new DailyTaskInfo(this.Data);
            copy.RewardList = new List<CommonRewardData>(this.RewardList);
            return copy;
        }

        /// <summary>
        /// Counts only the events this task names.
        /// </summary>
        public override void GetData(object value, string key)
        {
            if (this.dataKeyArray == null || !this.dataKeyArray.Contains(key))
            {
                return;
            }
            // NewFinishTask is raised only when this event completes the task, not on later events
            // once it is already complete.
            bool wasCompleted = this.IsCompleted;
            base.GetData(value, key);
            if (!wasCompleted && this.IsCompleted)
            {
                Singleton<EDTaskManager>.Instance.NewFinishTask = true;
            }
        }

        /// <summary>
        /// Claiming adds the task's liveness to the day's total, which the chests count.
        /// </summary>
        public override void FinishTask()
        {
            // This guard keeps liveness from being added twice or before the task is complete.
            if (!this.IsCompleted || this.IsReceived)
            {
                return;
            }
            base.FinishTask();
            Singleton<EDTaskManager>.Instance.TotalLiveness += (int)this.LivenessNum;
        }

        public DailyTaskSaveData GetDailyTaskSaveData()
        {
            return new DailyTaskSaveData
            {
                ID = this.ID,
                CurrentValue = this.CurrentValue,
                IsReceived = this.IsReceived
            };
        }
    }
}
