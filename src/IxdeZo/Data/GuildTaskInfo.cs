/*
 * Turns a guild task table row into a task and lets the guild task manager fill in its progress.
 * The constructor copies the row, parses its text kinds into enums and builds a two-entry reward
 * list. GetData ignores the event's value and key and calls GuildTaskManager.GetTaskData;
 * GetSaveData keeps only the ID.
 */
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
            // A shallow copy: the copy and the original share one RewardList.
            return (GuildTaskInfo)this.MemberwiseClone();
        }

        public int Weight;

        public int Para2;

        public GuildTaskType TheTaskType;

        public GuildTaskInfo(GuildTaskData data)
        {
            this.ID = data.ID;
            this.TaskName = data.TaskName;
            this.TaskDescribe = data.TaskDescribe;
            this.DataString = data.DataString;
            // Enum.Parse throws if the row's text names no DataGetType member.
            this.TheDataGetType = (DataGetType)System.Enum.Parse(typeof(DataGetType), data.DataGetType);
            this.TaskJumpKey = data.TaskJumpKey;
            this.TheTaskType = (GuildTaskType)data.TaskType;
            this.Para2 = data.Para2;
            this.TargetValue = data.TargetValue;
            this.CurrentValue = 0;
            this.Level = data.Level;
            this.Weight = data.Weight;
            this.GetdataKeystring(data.DataString);
            this.RewardList = new System.Collections.Generic.List<CommonRewardData>();
            // The list always holds two entries, index 0 for reward 1 and index 1 for reward 2; a
            // blank reward type leaves a null entry in its place.
            this.RewardList.Add(string.IsNullOrEmpty(data.RewardType1) ? null : RewardHelper.GetCommonReward((CommonRewardType)System.Enum.Parse(typeof(CommonRewardType), data.RewardType1), data.RewardID1, data.RewardNum1));
            this.RewardList.Add(string.IsNullOrEmpty(data.RewardType2) ? null : RewardHelper.GetCommonReward((CommonRewardType)System.Enum.Parse(typeof(CommonRewardType), data.RewardType2), data.RewardID2, data.RewardNum2));
        }

        /// <summary>
        /// A guild task's progress is one of the guild task counters: whatever the event, the
        /// manager reads the counter this task's kind follows.
        /// </summary>
        public override void GetData(object value, string key)
        {
            // A claimed task keeps its last progress.
            if (this.IsReceived)
            {
                return;
            }
            Singleton<GuildTaskManager>.Instance.GetTaskData(this);
        }

        public GuildTaskSaveData GetSaveData()
        {
            return new GuildTaskSaveData { ID = this.ID };
        }
    }
}
