using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the achievement table. Rows sharing an ID are the steps of one achievement, in
    /// order (reach level 10, then 20...); each step has its own target and reward.
    /// </summary>
    [Serializable]
    public class AchievementTaskData
    {
        public int ID;

        public string TaskName;

        public string TaskDescribe;

        public string TaskIcon;

        public string TaskType;

        public string DataString;

        public string DataGetType;

        public string TaskJumpKey;

        public int TargetValue;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }

    /// <summary>
    /// What is saved of an achievement: the step reached and the value counted so far.
    /// </summary>
    public class AchievementTaskSaveData
    {
        public int ID;

        public int CurrentStep;

        public int CurrentValue;

        public bool IsReceived;
    }
}
