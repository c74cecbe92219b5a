/*
 * Builds the weekly task list from local table rows, where rows sharing an ID become the levels of
 * one WeeklyActivityInfo, and keeps a per-hero working copy of each task. WeeklyActivityManager
 * holds the templates in AllWeeklyTaskInfo and copies them into CurrentWeeklyTaskList on a new
 * hero or a weekly reset, which EDActivityManager triggers through the registered WeeklyActivity.
 * Progress updates, claims and resets call Save, which stores each task's level, value and claimed
 * flag plus the activity version locally and on the server; Load and LoadFromServer apply saved
 * records back onto the current copies, so the list must be built first.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Org.BouncyCastle.Utilities.Collections;
using UnityEngine;

namespace IxdeZo.Data
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxdeZo.Utils;
    using Network;
    using Utils;
    using LitJson;

    /// <summary>
    /// 每周任务数据
    /// </summary>
    [Serializable]
    public class WeeklyActivityData
    {
        public int ID;
        public string TaskName;
        public string TaskDescribe;
        public int TargetValue;
        public string RewardType;
        public int RewardID;
        public int RewardNum;
        public string RewardType2;
        public int RewardID2;
        public int RewardNum2;
        public string RewardType3;
        public int RewardID3;
        public int RewardNum3;
        /// <summary>
        /// One row per task level; InitLocalData merges rows with the same ID into one task, keyed
        /// by this value.
        /// </summary>
        public int Level;
        public string TaskDataType;
        public string DataString;
        public string DataGetType;
        public string TaskJumpKey;
    }

    /// <summary>
    /// Per-task progress record; targets, descriptions and rewards are not stored here because they
    /// come from the table.
    /// </summary>
    public class WeeklyTaskSaveData
    {
        public int ID;
        public int CurrentLevel;
        public int CurrentValue;
        public bool IsReceved;
    }

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class WeeklyActivityInfo : BaseTaskInfo
    {
        /// <summary>
        /// All three dictionaries are keyed by level and filled one row at a time by the
        /// constructor and AddWeeklyTaskInfo.
        /// </summary>
        public Dictionary<int, int> TargetValueDic = new Dictionary<int, int>();
        public Dictionary<int,List<CommonRewardData>> RewardDic = new Dictionary<int, List<CommonRewardData>>();
        public Dictionary<int, string> DescribeDic = new Dictionary<int, string>(); 

        public WeeklyActivityInfo(WeeklyActivityData data)
        {
            ID = data.ID;
            TaskName = data.TaskName;
            DescribeDic.Add(data.Level, data.TaskDescribe);
            TargetValueDic.Add(data.Level, data.TargetValue);
            // Each level carries exactly three rewards, and every reward type string must name a
            // CommonRewardType member or Enum.Parse throws.
            CommonRewardData rewardData1 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType),
                data.RewardID, data.RewardNum);
            CommonRewardData rewardData2 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType2),
                data.RewardID2, data.RewardNum2);
            CommonRewardData rewardData3 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType3),
                data.RewardID3, data.RewardNum3);
            List<CommonRewardData> rList = new List<CommonRewardData>();
            rList.Add(rewardData1);
            rList.Add(rewardData2);
            rList.Add(rewardData3);
            RewardDic.Add(data.Level,rList);
            // Tasks start at level 1, so the table must define level 1 or the level lookups below
            // throw KeyNotFoundException.
            CurrentLevel = 1;
            DataString = data.DataString;
            TheDataGetType = (DataGetType) Enum.Parse(typeof(DataGetType), data.DataGetType);
            TaskJumpKey = data.TaskJumpKey;
            GetdataKeystring(data.DataString);
        }
        public override string TaskSource
        {
            get { return "每周任务"; }
        }

        private ObscuredInt currentLevel;

        public ObscuredInt CurrentLevel
        {
            get { return currentLevel; }
            private set { currentLevel = value; }
        }

        /// <summary>
        /// Target, description and rewards all follow CurrentLevel, so advancing the level switches
        /// all three at once.
        /// </summary>
        public override ObscuredInt TargetValue
        {
            get { return TargetValueDic[CurrentLevel]; }
        }

        public override string TaskDescribe
        {
            get { return DescribeDic[CurrentLevel]; }
        }

        public override bool IsCompleted
        {
            get
            {
                // PvpRank tasks complete on a value from 1 up to the target: with target 10, a
                // value of 3 completes, while 0 or 11 do not.
                if (TaskTypeKey == TaskType.PvpRank)
                {
                    return CurrentValue > 0 && CurrentValue <= TargetValue;
                }
                return base.IsCompleted;
            }
            
        }

        public override List<CommonRewardData> RewardList
        {
            get { return RewardDic[CurrentLevel]; }
        }

        /// <summary>
        /// Grants and shows the current level's rewards; if a next level exists the task moves to
        /// it, otherwise it is marked received. With levels 1 to 3, claiming at level 3 finds no
        /// level 4 and sets isReceived. Completion is not checked here.
        /// </summary>
        public override void FinishTask()
        {
            if (TargetValueDic.ContainsKey(CurrentLevel+1))
            {
                RewardHelper.GetReward(RewardList, RewardSourceType.Task);
                RewardHelper.ShowCommonRewardPopup(RewardList);
                CurrentLevel++;
            }
            else
            {
                RewardHelper.GetReward(RewardList, RewardSourceType.Task);
                RewardHelper.ShowCommonRewardPopup(RewardList);
                isReceived = true;
            }
        }

        /// <summary>
        /// Counts the defined levels, not the highest level number.
        /// </summary>
        public int MaxLevel
        {
            get { return TargetValueDic.Keys.Count; }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so each copy shares the three dictionaries with its template
        /// while holding its own copy of the level field.
        /// </summary>
        public WeeklyActivityInfo GetCopy()
        {
            return (WeeklyActivityInfo)this.MemberwiseClone();
        }

        /// <summary>
        /// Every data update persists the whole weekly list through the manager.
        /// </summary>
        public override void GetData(object value, string key)
        {
            base.GetData(value, key);
            Singleton<WeeklyActivityManager>.Instance.Save();
        }

        public WeeklyTaskSaveData GetSaveData()
        {
            return new WeeklyTaskSaveData
            {
                ID = ID,
                IsReceved = isReceived,
                CurrentValue = CurrentValue,
                CurrentLevel = CurrentLevel,
            };
        }

        /// <summary>
        /// Adds another level; a level already present makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void AddWeeklyTaskInfo(WeeklyActivityData data)
        {
            DescribeDic.Add(data.Level, data.TaskDescribe);
            TargetValueDic.Add(data.Level, data.TargetValue);
            CommonRewardData rewardData1 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType),
                data.RewardID, data.RewardNum);
            CommonRewardData rewardData2 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType2),
                data.RewardID2, data.RewardNum2);
            CommonRewardData rewardData3 = RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType3),
                data.RewardID3, data.RewardNum3);
            List<CommonRewardData> rList = new List<CommonRewardData>();
            rList.Add(rewardData1);
            rList.Add(rewardData2);
            rList.Add(rewardData3);
            RewardDic.Add(data.Level, rList);
        }

        /// <summary>
        /// Restores progress onto a copy without touching the table-driven dictionaries.
        /// </summary>
        public void LoadData(WeeklyTaskSaveData data)
        {
            CurrentLevel = data.CurrentLevel;
            CurrentValue = data.CurrentValue;
            isReceived = data.IsReceved;
        }
    }

    /// <summary>
    /// Stores its version in the manager so the version is saved and loaded with the weekly tasks.
    /// </summary>
    public class WeeklyActivity : ActivityInfo
    {
        public override int ActivityVersion
        {
            get { return Singleton<WeeklyActivityManager>.Instance.WeeklyActivityVersion; }
            set { Singleton<WeeklyActivityManager>.Instance.WeeklyActivityVersion = value; }
        }
    }

    public class WeeklyActivitySaveData
    {
        public int WeeklyActivityVersion;
    }

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class WeeklyActivityManager : Singleton<WeeklyActivityManager>
    {
        public int WeeklyActivityVersion;
        /// <summary>
        /// Templates built once from the table; CurrentWeeklyTaskList holds the hero's copies that
        /// progress and saves act on.
        /// </summary>
        public List<WeeklyActivityInfo> AllWeeklyTaskInfo = new List<WeeklyActivityInfo>();
        public List<WeeklyActivityInfo> CurrentWeeklyTaskList = new List<WeeklyActivityInfo>();
        /// <summary>
        /// Every data key used by any weekly task, with duplicates collapsed.
        /// </summary>
        public HashSet WeeklyActivityKeys = new HashSet();

        /// <summary>
        /// Registers the weekly activity with EDActivityManager under its button name, with
        /// GoResetWeeklyTask as the reset callback.
        /// </summary>
        public WeeklyActivityManager()
        {
            var weekly = new WeeklyActivity();
            weekly.ButtonName = "btn_weeklyActivity";
            weekly.ResetDataCallBack = GoResetWeeklyTask;

            Singleton<EDActivityManager>.Instance.AllActivityDic.Add(weekly.ButtonName, weekly);
        }

        /// <summary>
        /// True when any current task is complete but not yet claimed.
        /// </summary>
        public bool HasNewWeeklyTask
        {
            get
            {
                foreach (WeeklyActivityInfo info in CurrentWeeklyTaskList)
                {
                    if (info.IsCompleted && !info.IsReceived)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        [SingletonData("Init", "IxdeZo.Data.ItemManager.InitLocalData",
            "IxdeZo.Data.EquipManager.InitLocalData",
            "IxdeZo.Data.GeniusManager.InitLocalData",
            "IxdeZo.Data.JewelManager.InitLocalData",
            "IxdeZo.Data.PetManager.InitLocalData",
            "IxdeZo.Data.FashionManager.InitLocalData")]
        public override void InitLocalData()
        {
            foreach (WeeklyActivityData data in MonoSingleton<LocalData>.Instance.WeeklyTaskData)
            {
                // Rows must arrive sorted by ID, starting at 1 with no gaps, since a row's task
                // sits at index ID - 1. For rows (1,L1), (1,L2), (2,L1): count 0 < 1 adds task 1,
                // count 1 is not < 1 so L2 joins index 0, and count 1 < 2 adds task 2.
                if (AllWeeklyTaskInfo.Count < data.ID)
                {
                    AllWeeklyTaskInfo.Add(new WeeklyActivityInfo(data));
                }
                else
                {
                    AllWeeklyTaskInfo[data.ID-1].AddWeeklyTaskInfo(data);
                }
            }

            foreach (WeeklyActivityInfo weeklyTask in AllWeeklyTaskInfo)
            {
                for (int i = 0; i < weeklyTask.dataKeyArray.Count; i++)
                {
                    WeeklyActivityKeys.Add(weeklyTask.dataKeyArray[i]);
                }
            }

            // Builds the current list right away so Load has copies to apply saved progress to.
            InitNewHeroData();
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            CurrentWeeklyTaskList.Clear();
            foreach (WeeklyActivityInfo info in AllWeeklyTaskInfo)
            {
                CurrentWeeklyTaskList.Add(info.GetCopy());
            }
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
        }

        /// <summary>
        /// Discards all progress by recopying the templates, then saves the fresh state.
        /// </summary>
        public void GoResetWeeklyTask()
        {
            CurrentWeeklyTaskList.Clear();
            foreach (WeeklyActivityInfo info in AllWeeklyTaskInfo)
            {
                CurrentWeeklyTaskList.Add(info.GetCopy());
            }

            Save();
        }

        /// <summary>
        /// Claims the task, saves the new level or received flag, and broadcasts ReceiveWeekly on
        /// the Data channel.
        /// </summary>
        public void ReceiveTask(BaseTaskInfo task)
        {
            task.FinishTask();
            Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveWeekly");
        }

        public void Save()
        {
            List<WeeklyTaskSaveData> allWeeklyActivity = new List<WeeklyTaskSaveData>();
            foreach (WeeklyActivityInfo info in CurrentWeeklyTaskList)
            {
                allWeeklyActivity.Add(info.GetSaveData());
            }

            // Tasks and the version go under two separate local keys and are sent to the server
            // together.
            LocalSaveDataManager.Instance.SaveHeroData("WeeklyActivityList", allWeeklyActivity);
            WeeklyActivitySaveData weeklyData = new WeeklyActivitySaveData();
            weeklyData.WeeklyActivityVersion = WeeklyActivityVersion;
            LocalSaveDataManager.Instance.SaveHeroData("WeeklyActivityData", weeklyData);

            ServerDataManager.Instance.SaveWeeklyActivityData(allWeeklyActivity, weeklyData);
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            var data = LocalSaveDataManager.Instance.LoadHeroData<WeeklyActivitySaveData>("WeeklyActivityData");
            if (data != null)
            {
                WeeklyActivityVersion = data.WeeklyActivityVersion;
            }

            List<WeeklyTaskSaveData> datas = LocalSaveDataManager.Instance.LoadHeroDataList<WeeklyTaskSaveData>("WeeklyActivityList");
            if (datas != null)
            {
                foreach (WeeklyTaskSaveData item in datas)
                {
                    // Each saved ID must exist in CurrentWeeklyTaskList, because Find returns null
                    // for a missing ID and LoadData is then called on it.
                    CurrentWeeklyTaskList.Find(t => t.ID == item.ID).LoadData(item);
                }
            }
        }

        public void LoadFromServer(JsonData data)
        {
            // Without the weeklyActivityData key nothing changes; both records inside it arrive as
            // JSON strings, matched to the current copies by ID as in Load.
            if (data.ContainsKey("weeklyActivityData"))
            {
                JsonData weekData = data["weeklyActivityData"];
                WeeklyActivitySaveData weeklyActivity = JsonHelper.Deserialize<WeeklyActivitySaveData>(weekData["WeeklyActivityData"].ToString());
                if (weeklyActivity != null)
                {
                    WeeklyActivityVersion = weeklyActivity.WeeklyActivityVersion;
                }
                
                List<WeeklyTaskSaveData> datas = JsonHelper.JsonToClasses<WeeklyTaskSaveData>(weekData["WeeklyActivityList"].ToString());
                if (datas != null)
                {
                    foreach (WeeklyTaskSaveData item in datas)
                    {
                        CurrentWeeklyTaskList.Find(t => t.ID == item.ID).LoadData(item);
                    }
                }
            }
        }
    }
}
