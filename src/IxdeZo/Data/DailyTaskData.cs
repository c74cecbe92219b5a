using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the daily task table; rows sharing an ID add rewards to one task.
    /// </summary>
    [Serializable]
    public class DailyTaskData
    {
        public int ID;

        public string TaskName;

        public string TaskDescribe;

        public string TaskIcon;

        public string DataString;

        public string DataGetType;

        public string TaskJumpKey;

        public int TargetValue;

        public int LivenessNum;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }

    /// <summary>
    /// What is saved of a daily task: its progress and whether it was claimed.
    /// </summary>
    public class DailyTaskSaveData
    {
        public int ID;

        public int CurrentValue;

        public bool IsReceived;
    }
}
