/*
 * Tracks one multi-step achievement built from table rows that share an ID: the constructor takes
 * the first row, and AddAchievementTaskInfo appends the later ones in order. GetData updates
 * CurrentValue from game events or by re-reading the hero's stats. IsCompleted compares that value
 * with the current step's target. FinishTask pays the step's reward and advances CurrentStep,
 * keeping CurrentValue, so the count carries on into the next step. GetSaveData and LoadSaveData
 * store and restore progress, and LoadSaveData needs every step added first.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// An achievement of several steps. The value counts on across the steps; claiming a step
    /// gives its reward and moves to the next; after the last step the achievement is received.
    /// </summary>
    public class AchievementTaskInfo : BaseTaskInfo
    {
        public List<AchievementTaskData> StepList = new List<AchievementTaskData>();

        public int CurrentStep;

        public string TaskIconString;

        public override string TaskSource
        {
            get { return "成就"; }
        }

        public AchievementTaskInfo(AchievementTaskData data)
        {
            this.ID = data.ID;
            this.TaskName = data.TaskName;
            this.TaskIconString = data.TaskIcon;
            this.DataString = data.DataString;
            // Enum.Parse throws if the row holds a name that is not in DataGetType or TaskType, so
            // a bad row stops construction.
            this.TheDataGetType = (DataGetType)Enum.Parse(typeof(DataGetType), data.DataGetType);
            this.TaskTypeKey = (TaskType)Enum.Parse(typeof(TaskType), data.TaskType);
            this.TaskJumpKey = data.TaskJumpKey;
            this.GetdataKeystring(data.DataString);
            this.CurrentValue = 0;
            this.AddAchievementTaskInfo(data);
        }

        /// <summary>
        /// Adds the next step of this achievement.
        /// </summary>
        public void AddAchievementTaskInfo(AchievementTaskData data)
        {
            this.StepList.Add(data);
        }

        private AchievementTaskData Step
        {
            // Clamped to the last row, so a step past the end still reads a row; with 3 steps and
            // CurrentStep 5 this reads index 2. StepList never starts empty, because the
            // constructor always adds the first row.
            get { return this.StepList[Math.Min(this.CurrentStep, this.StepList.Count - 1)]; }
        }

        public override string TaskDescribe
        {
            get { return this.Step.TaskDescribe; }
        }

        public override ObscuredInt TargetValue
        {
            get { return this.Step.TargetValue; }
        }

        public override List<CommonRewardData> RewardList
        {
            get
            {
                // A fresh list on every read, holding only the reward of the current step.
                List<CommonRewardData> list = new List<CommonRewardData>();
                list.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), this.Step.RewardType), this.Step.RewardID, this.Step.RewardNum));
                return list;
            }
        }

        /// <summary>
        /// A pvp rank counts as reached when it is at or above the target place (a smaller
        /// number); every other value when it reaches the target.
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                if (this.TaskTypeKey == TaskType.PvpRank)
                {
                    // A value of 0 or below never counts; with target 10, rank 3 completes, rank
                    // 12 does not, and 0 does not.
                    return this.CurrentValue > 0 && this.CurrentValue <= this.TargetValue;
                }
                return this.CurrentValue >= this.TargetValue;
            }
        }

        public AchievementTaskInfo GetCopy()
        {
            // Rebuilt from the step rows alone, so the copy starts at step 0 with value 0 and is
            // not received.
            AchievementTaskInfo copy = new AchievementTaskInfo(this.StepList[0]);
            for (int i = 1; i < this.StepList.Count; i++)
            {
                copy.AddAchievementTaskInfo(this.StepList[i]);
            }
            return copy;
        }

        /// <summary>
        /// An event counts as the base task does. Without a value (a refresh outside any event),
        /// the stats the hero holds are read again.
        /// </summary>
        public override void GetData(object value, string key)
        {
            if (this.IsReceived)
            {
                return;
            }
            // Read before the update so NewFinishTask is raised only when this call turns the task
            // from unfinished to finished, not on every later event.
            bool wasCompleted = this.IsCompleted;
            if (value == null && string.IsNullOrEmpty(key))
            {
                int stat;
                if (this.TryReadStat(out stat))
                {
                    // Only when TryReadStat knows the task type; otherwise CurrentValue is left as
                    // it was.
                    this.CurrentValue = stat;
                }
            }
            else if (value == null && this.TheDataGetType == DataGetType.RefreshValue)
            {
                int stat;
                if (this.TryReadStat(out stat))
                {
                    this.CurrentValue = stat;
                }
            }
            else
            {
                base.GetData(value, key);
            }
            if (!wasCompleted && this.IsCompleted)
            {
                Singleton<EDTaskManager>.Instance.NewFinishTask = true;
            }
        }

        private bool TryReadStat(out int stat)
        {
            stat = 0;
            HeroInfo hero = User.Me.CurHero;
            if (hero == null)
            {
                return false;
            }
            switch (this.TaskTypeKey)
            {
                case TaskType.LevelUp:
                    stat = hero.CurLevel;
                    return true;
                case TaskType.FightPower:
                    stat = hero.TotalPower;
                    return true;
                case TaskType.NormoalStage:
                    stat = hero.CurMaxStage;
                    return true;
                case TaskType.PvpRank:
                    stat = hero.CurrentPvpRank;
                    return true;
            }
            // Any other task type has no held stat to read again.
            return false;
        }

        /// <summary>
        /// Claims the current step and moves on; the last step marks the achievement received.
        /// </summary>
        public override void FinishTask()
        {
            if (!this.IsCompleted || this.IsReceived)
            {
                return;
            }
            // The reward is paid before CurrentStep moves, so RewardList still names this step's
            // reward; advancing first would pay the next step's reward.
            RewardHelper.GetReward(this.RewardList, RewardSourceType.Task);
            if (this.CurrentStep >= this.StepList.Count - 1)
            {
                this.isReceived = true;
            }
            else
            {
                this.CurrentStep++;
            }
        }

        public AchievementTaskSaveData GetSaveData()
        {
            return new AchievementTaskSaveData
            {
                ID = this.ID,
                CurrentStep = this.CurrentStep,
                CurrentValue = this.CurrentValue,
                IsReceived = this.IsReceived
            };
        }

        public void LoadSaveData(AchievementTaskSaveData data)
        {
            // A saved step beyond the rows added so far is held to the last row, so all steps must
            // be added before loading.
            this.CurrentStep = Math.Min(data.CurrentStep, this.StepList.Count - 1);
            this.CurrentValue = data.CurrentValue;
            this.isReceived = data.IsReceived;
        }
    }
}
