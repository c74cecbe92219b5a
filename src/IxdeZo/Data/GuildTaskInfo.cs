using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A guild task: a task counted like the others, whose reward goes to the guild.
    /// </summary>
    public class GuildTaskInfo : BaseTaskInfo
    {
        public int Level;

        public override string TaskSource
        {
            get { return "军团任务"; }
        }

        public GuildTaskInfo GetCopy()
        {
            return (GuildTaskInfo)this.MemberwiseClone();
        }

        public GuildTaskType TheTaskType;

        public int Para2;

        public int Weight;

        private List<CommonRewardData> rewardList = new List<CommonRewardData>();

        public GuildTaskInfo(GuildTaskData data)
        {
            this.ID = data.ID;
            this.TaskName = data.TaskName;
            this.TaskDescribe = data.TaskDescribe;
            this.TheTaskType = (GuildTaskType)Enum.Parse(typeof(GuildTaskType), data.TaskType);
            this.Para2 = data.Para2;
            this.Level = data.Level;
            this.Weight = data.Weight;
            this.DataString = data.DataString;
            this.TheDataGetType = (DataGetType)Enum.Parse(typeof(DataGetType), data.DataGetType);
            this.TaskJumpKey = data.TaskJumpKey;
            this.GetdataKeystring(data.DataString);
            this.TargetValue = data.TargetValue;
            this.CurrentValue = 0;
            this.rewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
        }

        public override List<CommonRewardData> RewardList
        {
            get { return this.rewardList; }
        }

        public GuildTaskSaveData GetSaveData()
        {
            return new GuildTaskSaveData { ID = this.ID };
        }

        /// <summary>
        /// A guild task's progress is the guild task counter of its kind, read again on each event.
        /// </summary>
        public override void GetData(object value, string key)
        {
            Singleton<GuildTaskManager>.Instance.GetTaskData(this);
        }
    }
}
