/*
 * Models one rewardable activity task: a target value, a progress value, a reward list and a
 * received flag. Completion is derived by comparing progress with target. GetReward grants every
 * reward once, logs the grant under the activity source label and shows a popup.
 * ThisTaskCompleteType folds the received and completed state into one of three statuses. Save
 * data holds only the ID and the received flag, so progress must be set separately after
 * RefreshActivity.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using XLua;

namespace IxdeZo.Data
{
    [LuaCallCSharp]
    [Hotfix(HotfixFlag.Stateless)]
    public class BaseActivityInfo
    {
        /// <summary>
        /// Only sets the default source label and leaves RewardList null, so a caller must assign
        /// one before GetReward or any reward append.
        /// </summary>
        public BaseActivityInfo()
        {
            this.activitySource = "普通任务";
        }

        public BaseActivityInfo(EDActivityData data)
        {
            this.activitySource = "普通任务";
            this.RewardList = new List<CommonRewardData>();
            this.ID = data.ID;
            this.ActivityName = data.ActivityName;
            this.TargetValue = data.TargetValue;
            // RewardType is parsed by name into CommonRewardType, and Enum.Parse throws for a name
            // that matches no member. Each row supplies one reward; further rows with the same ID
            // are appended by callers such as DevelopFundManager.AddDataToDic.
            CommonRewardData item = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum);
            this.RewardList.Add(item);
        }

        public int ID { get; set; }

        public ObscuredInt TargetValue { get; set; }

        public virtual string ActivitySource
        {
            get
            {
                return this.activitySource;
            }
        }

        public string ActivityName { get; set; }

        public virtual ObscuredInt CurrentValue { get; set; }

        public virtual List<CommonRewardData> RewardList { get; set; }

        public virtual ObscuredBool IsCompleted
        {
            get
            {
                // Reaching or passing the target counts as complete: CurrentValue 10 with
                // TargetValue 10 gives true, and 9 gives false.
                return this.CurrentValue >= this.TargetValue;
            }
        }

        public virtual ObscuredBool IsReceived { get; set; }

        public virtual void GetReward()
        {
            if (this.IsCompleted && !this.IsReceived)
            {
                // The flag is set before any reward is granted, so a repeated call fails the check
                // above and grants nothing twice.
                this.IsReceived = true;
                this.RewardList.ForEach(delegate(CommonRewardData item)
                {
                    RewardHelper.GetReward(item, RewardSourceType.Task);
                });
                RewardHelper.RewardFigureOut("领取" + this.ActivitySource, this.RewardList, IxviVexDataLog.ChangeType.FinishActivity);
                RewardHelper.ShowCommonRewardPopup(this.RewardList, 0f, 0f);
            }
        }

        public TaskCompleteType ThisTaskCompleteType
        {
            get
            {
                // Received wins over completed, so a claimed task reports Received even if its
                // progress later drops below target.
                if (this.IsReceived)
                {
                    return TaskCompleteType.Received;
                }
                if (!this.IsReceived && this.IsCompleted)
                {
                    return TaskCompleteType.Complete;
                }
                return TaskCompleteType.Uncomplete;
            }
        }

        /// <summary>
        /// Only ID and the received state are persisted; progress is rebuilt by whoever sets
        /// CurrentValue.
        /// </summary>
        public virtual EDActivitySaveData GetSaveData()
        {
            return new EDActivitySaveData
            {
                ID = this.ID,
                IsReceived = this.IsReceived
            };
        }

        public virtual void RefreshActivity(EDActivitySaveData data)
        {
            this.IsReceived = data.IsReceived;
        }

        public virtual void SetActivitySource(string activitySource)
        {
            this.activitySource = activitySource;
        }

        /// <summary>
        /// Backing value for the base ActivitySource; subclasses that override ActivitySource, such
        /// as DevelopFundInfo, ignore it.
        /// </summary>
        protected string activitySource;
    }
}
