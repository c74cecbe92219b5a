using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A task that counts a value from game events (the keys in dataKeyArray) up to TargetValue,
    /// then hands out RewardList once.
    /// </summary>
    public abstract class BaseTaskInfo
    {
        public int ID;

        public string TaskName;

        public string DataString;

        public DataGetType TheDataGetType;

        public TaskType TaskTypeKey;

        public string TaskJumpKey;

        public List<string> dataKeyArray;

        protected bool isReceived;

        public virtual string TaskSource
        {
            get { return string.Empty; }
        }

        public virtual string TaskDescribe { get; set; }

        public virtual ObscuredInt TargetValue { get; set; }

        public virtual ObscuredInt CurrentValue { get; set; }

        public virtual List<CommonRewardData> RewardList { get; set; }

        public virtual bool IsCompleted
        {
            get { return this.CurrentValue >= this.TargetValue; }
        }

        public virtual bool IsReceived
        {
            get { return this.isReceived; }
        }

        public TaskCompleteType ThisTaskCompleteType
        {
            get
            {
                if (this.IsReceived)
                {
                    return TaskCompleteType.Received;
                }
                return this.IsCompleted ? TaskCompleteType.Complete : TaskCompleteType.Uncomplete;
            }
        }

        /// <summary>
        /// The event keys that this task counts, comma separated.
        /// </summary>
        public void GetdataKeystring(string dataString)
        {
            this.dataKeyArray = new List<string>();
            if (string.IsNullOrEmpty(dataString))
            {
                return;
            }
            foreach (string key in dataString.Split(','))
            {
                if (key.Trim().Length > 0)
                {
                    this.dataKeyArray.Add(key.Trim());
                }
            }
        }

        /// <summary>
        /// Counts one event: AddValue adds the value, RefreshValue keeps the value, AddTimes adds one.
        /// </summary>
        public virtual void GetData(object value, string key)
        {
            if (this.IsReceived)
            {
                return;
            }
            int number = 0;
            if (value != null)
            {
                int.TryParse(value.ToString(), out number);
            }
            switch (this.TheDataGetType)
            {
                case DataGetType.AddValue:
                case DataGetType.MultiPara:
                    this.CurrentValue = this.CurrentValue + number;
                    break;
                case DataGetType.RefreshValue:
                    this.CurrentValue = number;
                    break;
                case DataGetType.AddTimes:
                    this.CurrentValue = this.CurrentValue + 1;
                    break;
            }
        }

        public virtual void FinishTask()
        {
            if (!this.IsCompleted || this.IsReceived)
            {
                return;
            }
            RewardHelper.GetReward(this.RewardList, RewardSourceType.Task);
            this.isReceived = true;
        }

        /// <summary>
        /// Sets the progress to a value the owner counts itself (liveness, a tier, a stat).
        /// </summary>
        public virtual void RefreshData(int value)
        {
            this.CurrentValue = value;
        }
    }
}
