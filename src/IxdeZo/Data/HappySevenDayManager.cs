using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The seven-day event from the hero's first day: tasks open day by day; the tasks close after
    /// day seven and the event's rewards after day nine.
    /// </summary>
    public class HappySevenDayManager : Singleton<HappySevenDayManager>
    {
        public const int ActivityDays = 7;

        public const int RewardDays = 9;

        public DateTime StartDay = DateTime.Now.Date;

        public List<HappySevenActivityInfo> AllHappySevenActivityInfo = new List<HappySevenActivityInfo>();

        public int OpenDay
        {
            get { return (DateTime.Now.Date - this.StartDay.Date).Days + 1; }
        }

        public bool IsActivityClose
        {
            get { return this.OpenDay > ActivityDays; }
        }

        public bool IsSevenDayClose
        {
            get { return this.OpenDay > RewardDays; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.StartDay = DateTime.Now.Date;
        }

        /// <summary>The talent whose fragment the event's chest gives.</summary>
        public int HappySevenRewardID = 1;

        /// <summary>Tasks claimed so far; the chest needs ChestNeededNum of them.</summary>
        public int TaskReceiveNum;

        public const int ChestNeededNum = 100;

        public bool IsChestReceived;

        /// <summary>The event keys that some task of the event counts.</summary>
        public List<string> HappySevenKeys = new List<string>();

        /// <summary>From this time (the end of day seven) the chest can be claimed.</summary>
        public DateTime ReceiveTime
        {
            get { return this.StartDay.Date.AddDays(ActivityDays); }
        }

        /// <summary>Until this time (the end of day nine) the chest can be claimed.</summary>
        public DateTime EndReceiveTime
        {
            get { return this.StartDay.Date.AddDays(RewardDays); }
        }

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<HappySevenData> rows = new List<HappySevenData>();
            JsonHelper.LoadJson_ListFromAB("HappySevenData", rows);
            this.AllHappySevenActivityInfo.Clear();
            this.HappySevenKeys.Clear();
            foreach (HappySevenData row in rows)
            {
                HappySevenActivityInfo info = new HappySevenActivityInfo();
                info.ID = row.ID;
                info.OpenDay = row.OpenDay;
                info.TaskName = row.TaskName;
                info.TaskDescribe = row.TaskDescribe;
                info.TargetValue = row.TargetValue;
                info.DataString = row.DataString;
                info.TheDataGetType = (DataGetType)Enum.Parse(typeof(DataGetType), row.DataGetType);
                info.TaskJumpKey = row.TaskJumpKey;
                info.RewardList = new List<CommonRewardData>();
                info.RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), row.RewardType), row.RewardID, row.RewardNum));
                info.GetdataKeystring(row.DataString);
                foreach (string key in info.dataKeyArray)
                {
                    if (!this.HappySevenKeys.Contains(key))
                    {
                        this.HappySevenKeys.Add(key);
                    }
                }
                this.AllHappySevenActivityInfo.Add(info);
            }
        }

        /// <summary>
        /// Claims a completed task of a day that has opened, while the tasks run; a task is claimed
        /// once.
        /// </summary>
        public void ReceiveTask(BaseTaskInfo task)
        {
            if (this.IsActivityClose || !task.IsCompleted || task.IsReceived)
            {
                return;
            }
            task.FinishTask();
            RewardHelper.ShowCommonRewardPopup(task.RewardList);
            this.TaskReceiveNum++;
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveSevenDay");
        }

        /// <summary>
        /// The event's chest: after the tasks close and before the event ends, once enough tasks
        /// were claimed; once.
        /// </summary>
        public void GetAllReward()
        {
            if (!this.IsActivityClose)
            {
                MessageHelper.ShowShortMessage(new string[] { "活动结束后才能领取" });
                return;
            }
            if (this.IsChestReceived)
            {
                MessageHelper.ShowShortMessage(new string[] { "已经领取过了！" });
                return;
            }
            if (this.TaskReceiveNum < ChestNeededNum)
            {
                MessageHelper.ShowShortMessage(new string[] { "完成的任务不足，无法领取" });
                return;
            }
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            rewards.Add(new CommonRewardData(CommonRewardType.GeniusFrag, this.HappySevenRewardID, 1));
            this.IsChestReceived = true;
            RewardHelper.GetReward(rewards, RewardSourceType.Activity);
            RewardHelper.ShowCommonRewardPopup(rewards);
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveSevenDay");
        }

        public void Save()
        {
            HappySevenDaySaveData data = new HappySevenDaySaveData();
            data.StartDay = this.StartDay.ToString("yyyy-MM-dd");
            data.TaskReceiveNum = this.TaskReceiveNum;
            data.IsChestReceived = this.IsChestReceived;
            List<HappySevenSaveData> tasks = new List<HappySevenSaveData>();
            foreach (HappySevenActivityInfo info in this.AllHappySevenActivityInfo)
            {
                tasks.Add(new HappySevenSaveData { ID = info.ID, CurrentValue = info.CurrentValue, IsReceived = info.IsReceived });
            }
            LocalSaveDataManager.Instance.SaveHeroData("HappySevenData", data);
            LocalSaveDataManager.Instance.SaveHeroData("HappySevenTasks", tasks);
            Singleton<ServerDataManager>.Instance.SaveHappySevenDayData(data, tasks);
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            HappySevenDaySaveData data = LocalSaveDataManager.Instance.LoadHeroData<HappySevenDaySaveData>("HappySevenData");
            if (data == null)
            {
                return;
            }
            DateTime startDay;
            if (DateTime.TryParse(data.StartDay, out startDay))
            {
                this.StartDay = startDay;
            }
            this.TaskReceiveNum = data.TaskReceiveNum;
            this.IsChestReceived = data.IsChestReceived;
            List<HappySevenSaveData> tasks = LocalSaveDataManager.Instance.LoadHeroDataList<HappySevenSaveData>("HappySevenTasks");
            if (tasks == null)
            {
                return;
            }
            foreach (HappySevenSaveData task in tasks)
            {
                HappySevenActivityInfo info = this.AllHappySevenActivityInfo.Find(t => t.ID == task.ID);
                if (info != null)
                {
                    info.CurrentValue = task.CurrentValue;
                    info.SetReceived(task.IsReceived);
                }
            }
        }
    }

    /// <summary>
    /// One task of the seven-day event table, with its day and its reward.
    /// </summary>
    [Serializable]
    public class HappySevenData
    {
        public int ID;
        public int OpenDay;
        public string TaskName;
        public string TaskDescribe;
        public int TargetValue;
        public string DataString;
        public string DataGetType;
        public string TaskJumpKey;
        public string RewardType;
        public int RewardID;
        public int RewardNum;
    }

    /// <summary>
    /// The seven-day event's own state: its first day, the tasks claimed, the chest.
    /// </summary>
    public class HappySevenDaySaveData
    {
        public string StartDay;
        public int TaskReceiveNum;
        public bool IsChestReceived;
    }

    /// <summary>
    /// One task's progress and claim.
    /// </summary>
    public class HappySevenSaveData
    {
        public int ID;
        public int CurrentValue;
        public bool IsReceived;
    }
}
