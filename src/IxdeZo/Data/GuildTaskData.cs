using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the guild task table: what the task counts (its type and Para2), its star
    /// level, its draw weight, its target and its reward.
    /// </summary>
    [Serializable]
    public class GuildTaskData
    {
        public int ID;

        public string TaskName;

        public string TaskDescribe;

        public string TaskType;

        public int Para2;

        public int Level;

        public int Weight;

        public string DataString;

        public string DataGetType;

        public string TaskJumpKey;

        public int TargetValue;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }
}
