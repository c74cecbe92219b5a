using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the guild task table: what the task counts (TaskType, with Para2 naming the talent
    /// quality, the secret or the donation kind), its star Level, its draw Weight and its two rewards.
    /// </summary>
    [Serializable]
    public class GuildTaskData
    {
        public int ID;

        public string TaskName;

        public string TaskDescribe;

        public string DataString;

        public string DataGetType;

        public string TaskJumpKey;

        public int TaskType;

        public int Para2;

        public int TargetValue;

        public int Level;

        public int Weight;

        public string RewardType1;

        public int RewardID1;

        public int RewardNum1;

        public string RewardType2;

        public int RewardID2;

        public int RewardNum2;
    }
}
