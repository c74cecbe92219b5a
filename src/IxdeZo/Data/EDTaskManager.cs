/*
 * Keeps the player's daily, chest and achievement tasks in two sets of lists: template lists built
 * once from local config, and current lists that hold live progress. InitLocalData builds the
 * templates and the key sets. InitNewHeroData, Load or LoadServerSaveData then fill the current
 * lists, and the daily refresh rebuilds the daily and chest lists from the templates. Data events
 * go through DataEventHandler, which hands new values to the tasks that watch that key, both here
 * and in HappySevenDayManager, UpgradeManager and WeeklyActivityManager. Receiving a task finishes
 * it, refreshes achievements, broadcasts and saves; a task with VIP rewards first waits for a
 * server reply. Each save writes all three current lists both to local storage and to
 * ServerDataManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using LitJson;
using FensaVel;
using FensaVel.Guider;
using FensaVel.UI;
using Org.BouncyCastle.Utilities.Collections;
using XLua;

namespace IxdeZo.Data
{
    [Hotfix]
    [LuaCallCSharp]
    public class EDTaskManager : Singleton<EDTaskManager>
    {

        #region FieldsAndProperties

        /// <summary>
        /// Set outside this class. When DataEventHandler finds it true after dispatching, it clears
        /// the flag, broadcasts SetTaskValue on the Data channel and saves.
        /// </summary>
        public bool NewFinishTask;

        /// <summary>
        /// Union of every data key that daily task templates listen to. InitLocalData fills it, and
        /// DataEventHandler uses it to skip daily dispatch for other keys.
        /// </summary>
        public HashSet DailyTaskKeys = new HashSet();
        /// <summary>
        /// The same union for achievement templates.
        /// </summary>
        public HashSet AchievementKeys = new HashSet();

        /// <summary>
        /// Backing field for TotalLiveness. Load and LoadServerSaveData reset it directly to zero,
        /// so the reset itself does not refresh chests.
        /// </summary>
        private int totalLiveness;

        /// <summary>
        /// Template lists, filled once from local config by InitLocalData; the current lists are
        /// built from these.
        /// </summary>
        public List<DailyTaskInfo> AllDailyTaskInfo = new List<DailyTaskInfo>();
        public List<AchievementTaskInfo> AllAchieveMentTaskInfo = new List<AchievementTaskInfo>();
        public List<ChestTaskInfo> AllChestTaskInfo = new List<ChestTaskInfo>();

        /// <summary>
        /// Live per-hero task lists whose progress is saved; they are rebuilt on a new hero, on
        /// load and on the daily refresh.
        /// </summary>
        public List<DailyTaskInfo> CurrentDailyTaskList = new List<DailyTaskInfo>();
        public List<AchievementTaskInfo> CurrentAchivementTaskInfo = new List<AchievementTaskInfo>();
        public List<ChestTaskInfo> CurrentChestTaskList = new List<ChestTaskInfo>();

        /// <summary>
        /// Sends a data event to every task list that watches the key, taking the value from the
        /// hash's newValue entry.
        /// </summary>
        public void DataEventHandler(string key, System.Collections.Hashtable hash)
        {
            // This handler listens on the Data channel and itself casts SetTaskValue there, so
            // this early return stops it from reacting to its own broadcast.
            if (key == "SetTaskValue")
                return;

            if (DailyTaskKeys.Contains(key))
            {
                // Every current daily task receives the value with no per-task key check;
                // achievements and the other managers' tasks are filtered by their dataKeyArray.
                for (int i = 0; i < CurrentDailyTaskList.Count; i++)
                {
                    CurrentDailyTaskList[i].GetData(hash["newValue"], key);
                }
            }

            if (AchievementKeys.Contains(key))
            {
                for (int i = 0; i < CurrentAchivementTaskInfo.Count; i++)
                {
                    if (CurrentAchivementTaskInfo[i].dataKeyArray.Contains(key))
                    {
                        // A null hash is passed on as a null value here.
                        var value = hash == null ? null : hash["newValue"];
                        CurrentAchivementTaskInfo[i].GetData(value, key);
                    }
                }
            }

            // One key may drive several task lists, so each block is checked on its own rather
            // than as an else chain.
            if (Singleton<HappySevenDayManager>.Instance.HappySevenKeys.Contains(key))
            {
                var happySevenList = Singleton<HappySevenDayManager>.Instance.AllHappySevenActivityInfo;
                for (int i = 0; i < happySevenList.Count; i++)
                {
                    if (happySevenList[i].dataKeyArray.Contains(key))
                    {
                        happySevenList[i].GetData(hash["newValue"], key);
                    }
                }
            }

            //开服进阶
            if (Singleton<UpgradeManager>.Instance.UpgradeTaskKeys.Contains(key))
            {
                var upgradeTaskList = Singleton<UpgradeManager>.Instance.CurrentUpgradeTaskList;
                for (int i = 0; i < upgradeTaskList.Count; i++)
                {
                    // Upgrade and weekly tasks may have no dataKeyArray, so entries without one
                    // are skipped.
                    if (upgradeTaskList[i].dataKeyArray != null && upgradeTaskList[i].dataKeyArray.Contains(key))
                    {
                        upgradeTaskList[i].GetData(hash["newValue"], key);
                    }
                }
            }

            //周末活动
            if (Singleton<WeeklyActivityManager>.Instance.WeeklyActivityKeys.Contains(key))
            {
                var weeklyList = Singleton<WeeklyActivityManager>.Instance.CurrentWeeklyTaskList;
                for (int i = 0; i < weeklyList.Count; i++)
                {
                    if (weeklyList[i].dataKeyArray != null && weeklyList[i].dataKeyArray.Contains(key))
                    {
                        weeklyList[i].GetData(hash["newValue"], key);
                    }
                }
            }


            // Runs once after all lists have seen the key, so several tasks finishing on one event
            // lead to a single broadcast and save.
            if (NewFinishTask)
            {
                // Cleared before broadcasting, so the flag is already down when listeners run.
                NewFinishTask = false;
                Singleton<MessageManager>.Instance.CastEvent("Data", "SetTaskValue");
                Save();
            }
        }

        /// <summary>
        /// Badge count for the daily page: daily tasks plus chest tasks that are completed but not
        /// yet received. Example: two such daily tasks and one such chest give 3.
        /// </summary>
        public int DailyAvailableNum
        {
            get
            {
                int num = 0;
                var completedDaily = CurrentDailyTaskList.FindAll(t => t.IsCompleted && !t.IsReceived);
                num += completedDaily.Count;
                var completedChests = CurrentChestTaskList.FindAll(t => t.IsCompleted && !t.IsReceived);
                num += completedChests.Count;
                return num;
            }
        }

        /// <summary>
        /// The same count for achievements alone.
        /// </summary>
        public int AchievementAvailableNum
        {
            get
            {
                int num = 0;
                var completedAchievement = CurrentAchivementTaskInfo.FindAll(t => t.IsCompleted && !t.IsReceived);
                num += completedAchievement.Count;
                return num;
            }
        }

        /// <summary>
        /// Each assignment pushes the new total to every current chest task through RefreshData,
        /// and that includes each += step in Load and LoadServerSaveData.
        /// </summary>
        public int TotalLiveness
        {
            get { return totalLiveness; }
            set
            {
                totalLiveness = value;
                foreach (var chestTask in CurrentChestTaskList)
                {
                    chestTask.RefreshData(totalLiveness);
                }
            }
        }

        /// <summary>
        /// Sorts the stored list in place with TaskStateComparator and returns it, so the order
        /// changes for every other reader of CurrentDailyTaskList too.
        /// </summary>
        public List<DailyTaskInfo> CurrentSortedDailyTaskList
        {
            get
            {
                CurrentDailyTaskList.Sort(new TaskStateComparator<DailyTaskInfo>());
                return CurrentDailyTaskList;
            }
        }

        /// <summary>
        /// The same in-place sort for achievements.
        /// </summary>
        public List<AchievementTaskInfo> CurrentSortedAchievementTaskList
        {
            get
            {
                CurrentAchivementTaskInfo.Sort(new TaskStateComparator<AchievementTaskInfo>());
                return CurrentAchivementTaskInfo;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Calls GetData on every current achievement with a null value and an empty key;
        /// ReceiveTask calls this after a task is finished.
        /// </summary>
        public void RefreshData()
        {
            foreach (var task in CurrentAchivementTaskInfo)
            {
                task.GetData(null, string.Empty);
            }
        }

        /// <summary>
        /// Finishes the task, refreshes achievements, then broadcasts ReceiveTask on the Data
        /// channel and saves. ReceiveTaskForServer calls this either at once or after the server's
        /// vipValue reply.
        /// </summary>
        public void ReceiveTask(BaseTaskInfo task)
        {
            task.FinishTask();

            RefreshData();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveTask");
            Save();
        }

        /// <summary>
        /// Pending receive, held until OnServerMessage gets the vipValue reply. Only one is held at
        /// a time, so a later deferred call replaces it.
        /// </summary>
        private Action ReceiveTaskCallBack;
        public void ReceiveTaskForServer(BaseTaskInfo task)
        {
            // Sums the VipValue rewards, truncating each value to int. Example: VIP rewards of 10
            // and 5 give 15 and defer the receive; a task with none is received at once.
            var vipValue = 0;
            foreach (var reward in task.RewardList)
            {
                if (reward.RewardType == CommonRewardType.VipValue)
                {
                    vipValue += (int)reward.Value;
                }
            }

            if (vipValue > 0)
            {
                ReceiveTaskCallBack = () => { ReceiveTask(task); };
                var data = new JsonData();
                data["HeroUUID"] = User.Me.CurHero.HeroUUID;
                data["vipValue"] = vipValue;
                // The reply arrives as a vipValue server message, which OnServerMessage handles.
                MonoSingleton<ServerManager>.Instance.Send("vipValue", data, "vipValue");
            }
            else
            {
                ReceiveTask(task);
                // Clears any callback left over from an earlier deferred receive.
                ReceiveTaskCallBack = null;
            }
        }

        /// <summary>
        /// For a new hero, rebuilds all three current lists from the templates' GetCopy results and
        /// discards whatever progress they held.
        /// </summary>
        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            CurrentAchivementTaskInfo.Clear();
            CurrentChestTaskList.Clear();
            CurrentDailyTaskList.Clear();

            foreach (var task in AllAchieveMentTaskInfo)
            {
                CurrentAchivementTaskInfo.Add(task.GetCopy());
            }

            foreach (var task in AllChestTaskInfo)
            {
                CurrentChestTaskList.Add(task.GetCopy());
            }

            foreach (var task in AllDailyTaskInfo)
            {
                CurrentDailyTaskList.Add(task.GetCopy());
            }
        }

        /// <summary>
        /// Sorts any list of tasks in place by completion type, then by ID.
        /// </summary>
        public void SortTaskList(List<BaseTaskInfo> theList)
        {
            theList.Sort(new TaskStateComparator<BaseTaskInfo>());
        }

        /// <summary>
        /// Builds the templates from local config rows, then the current achievement list and the
        /// key sets that DataEventHandler uses.
        /// </summary>
        [SingletonData("Init", new string[] {
            "IxdeZo.Data.ItemManager.InitLocalData",
            "IxdeZo.Data.EquipManager.InitLocalData",
            "IxdeZo.Data.GeniusManager.InitLocalData",
            "IxdeZo.Data.JewelManager.InitLocalData",
            "IxdeZo.Data.PetManager.InitLocalData",
            "IxdeZo.Data.FashionManager.InitLocalData",
        })]
        public override void InitLocalData()
        {
            foreach (var item in MonoSingleton<LocalData>.Instance.DailyTaskDataList)
            {
                // Config rows that share an ID merge into one task: the first row creates it, and
                // each later row only adds its reward. Example: two rows with ID 5 give one task
                // that gets an extra reward from the second row.
                var data = AllDailyTaskInfo.Find(t => t.ID == item.ID);
                if (data == null)
                {
                    AllDailyTaskInfo.Add(new DailyTaskInfo(item));
                }
                else
                {
                    // RewardType is parsed by enum name, so a name that is not in CommonRewardType
                    // makes Enum.Parse throw.
                    data.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), item.RewardType), item.ID, item.RewardNum));
                }

            }
            foreach (var item in MonoSingleton<LocalData>.Instance.ChestTaskDataList)
            {
                var data = AllChestTaskInfo.Find(t => t.ID == item.ID);
                if (data == null)
                {
                    AllChestTaskInfo.Add(new ChestTaskInfo(item));
                }
                else
                {
                    // Chest rows merge by ID the same way as daily rows.
                    data.RewardList.Add(RewardHelper.GetCommonReward((CommonRewardType)Enum.Parse(typeof(CommonRewardType), item.RewardType), item.ID, item.RewardNum));
                }

            }
            foreach (AchievementTaskData item in MonoSingleton<LocalData>.Instance.AchievementTaskDataList)
            {
                // Achievement rows must come in order with 1-based IDs and no gaps. A row whose ID
                // exceeds the count appends a new task; any other row extends the task at index ID
                // - 1. Example: IDs 1, 1, 2 give two tasks, and the second row extends the first
                // task.
                if (AllAchieveMentTaskInfo.Count < item.ID)
                {
                    AllAchieveMentTaskInfo.Add(new AchievementTaskInfo(item));
                }
                else
                {
                    AllAchieveMentTaskInfo[item.ID - 1].AddAchievementTaskInfo(item);
                }
            }

            // Unlike in InitNewHeroData, the current achievements here are the template objects
            // themselves, not GetCopy results.
            CurrentAchivementTaskInfo.Clear();
            foreach (var item in AllAchieveMentTaskInfo)
            {
                CurrentAchivementTaskInfo.Add(item);
            }

            // The key sets are unions across all templates, so a key shared by several tasks
            // appears once.
            foreach (DailyTaskInfo item in AllDailyTaskInfo)
            {
                for (int i = 0; i < item.dataKeyArray.Count; i++)
                {
                    DailyTaskKeys.Add(item.dataKeyArray[i]);
                }
            }

            foreach (AchievementTaskInfo item in AllAchieveMentTaskInfo)
            {
                for (int i = 0; i < item.dataKeyArray.Count; i++)
                {
                    AchievementKeys.Add(item.dataKeyArray[i]);
                }
            }
        }

        /// <summary>
        /// Listens on the Stage, Data and Adventure channels. An account reset may lead to
        /// GoRefreshTaskDaily through RefreshDailyTask, and the server's daily refresh calls it
        /// directly.
        /// </summary>
        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Stage");
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Data");
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Adventure");

            Singleton<AccountManager>.Instance.ResetEvent += RefreshDailyTask;
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += OnServerMessage;
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += GoRefreshTaskDaily;
        }

        /// <summary>
        /// Applies the VIP data first, then runs the deferred receive, then broadcasts vipValue.
        /// </summary>
        private void OnServerMessage(string eventName, JsonData data)
        {
            if (eventName == "vipValue")
            {
                Singleton<PrivilegeManager>.Instance.HandlerVipData(data);
                if (ReceiveTaskCallBack != null)
                {
                    // The callback is taken and cleared before it runs, so it fires at most once
                    // per stored receive.
                    var callBack = ReceiveTaskCallBack;
                    ReceiveTaskCallBack = null;
                    callBack();
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "vipValue");

            }
        }

        /// <summary>
        /// Rebuilds daily tasks only when the reset payload carries needRefreshCommonData set to
        /// true; a missing key does nothing.
        /// </summary>
        public void RefreshDailyTask(JsonData json)
        {
            // JsonData is cast to IDictionary to test for the key without reading it.
            if (((IDictionary)json).Contains("needRefreshCommonData"))
            {
                var ret = (bool)json["needRefreshCommonData"];
                if (ret)
                {
                    GoRefreshTaskDaily();
                }
            }
        }

        /// <summary>
        /// Resets daily and chest progress from the templates and leaves achievements as they are.
        /// </summary>
        private void GoRefreshTaskDaily()
        {
            CurrentChestTaskList.Clear();
            CurrentDailyTaskList.Clear();

            AllChestTaskInfo.ForEach(task => CurrentChestTaskList.Add(task.GetCopy()));
            AllDailyTaskInfo.ForEach(task => CurrentDailyTaskList.Add(task.GetCopy()));
            // Goes through the property, so the new chest tasks are refreshed with zero liveness.
            TotalLiveness = 0;

            Save();
        }

        /// <summary>
        /// Builds save records from all three current lists and writes the same records both
        /// locally under the Task_ keys and to ServerDataManager.
        /// </summary>
        public void Save()
        {
            List<AchievementTaskSaveData> achieveSaveList = new List<AchievementTaskSaveData>();
            CurrentAchivementTaskInfo.ForEach(task => achieveSaveList.Add(task.GetSaveData()));

            List<DailyTaskSaveData> dailySaveList = new List<DailyTaskSaveData>();
            foreach (var task in CurrentDailyTaskList)
            {
                dailySaveList.Add(task.GetDailyTaskSaveData());
            }

            List<ChestTaskSaveData> chestSaveList = new List<ChestTaskSaveData>();
            foreach (var task in CurrentChestTaskList)
            {
                chestSaveList.Add(task.GetChestSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("Task_Achievement", achieveSaveList);
            LocalSaveDataManager.Instance.SaveHeroData("Task_Daily", dailySaveList);
            LocalSaveDataManager.Instance.SaveHeroData("Task_Chest", chestSaveList);

            Singleton<ServerDataManager>.Instance.SaveTaskData(achieveSaveList, dailySaveList, chestSaveList);
        }

        /// <summary>
        /// Rebuilds chest and daily tasks from the server's taskData and updates achievements in
        /// place by ID, so the achievement list must already hold every saved ID.
        /// </summary>
        public void LoadServerSaveData(JsonData data)
        {
            var taskData = data["taskData"];

            var chestTaskList = JsonHelper.JsonToClasses<ChestTaskSaveData>(taskData["Chest"].ToString());
            CurrentChestTaskList.Clear();
            chestTaskList.ForEach(ctData => CurrentChestTaskList.Add(new ChestTaskInfo(ctData)));

            var achievementList = JsonHelper.JsonToClasses<AchievementTaskSaveData>(taskData["Achievement"].ToString());
            achievementList.ForEach(atData => CurrentAchivementTaskInfo.Find(t => t.ID == atData.ID).LoadSaveData(atData));

            var dailyTaskList = JsonHelper.JsonToClasses<DailyTaskSaveData>(taskData["Daily"].ToString());
            CurrentDailyTaskList.Clear();
            dailyTaskList.ForEach(dtData => CurrentDailyTaskList.Add(new DailyTaskInfo(dtData)));

            // Chests are rebuilt before liveness is recomputed, so each refresh step reaches the
            // loaded chests. Liveness is the sum of LivenessNum over received daily tasks.
            // Example: received tasks worth 20 and 30 set it to 20, then to 50.
            totalLiveness = 0;
            foreach (var dailyTask in CurrentDailyTaskList)
            {
                if (dailyTask.IsReceived)
                    TotalLiveness += (int)dailyTask.LivenessNum;
            }
        }

        /// <summary>
        /// Does the same restore as LoadServerSaveData, but reads the Task_Achievement, Task_Daily
        /// and Task_Chest local keys.
        /// </summary>
        [SingletonData("LoadData")]
        public void Load()
        {
            List<AchievementTaskSaveData> achieveSaveList = LocalSaveDataManager.Instance.LoadHeroDataList<AchievementTaskSaveData>("Task_Achievement");
            List<DailyTaskSaveData> dailySaveList = LocalSaveDataManager.Instance.LoadHeroDataList<DailyTaskSaveData>("Task_Daily");
            List<ChestTaskSaveData> chestSaveList = LocalSaveDataManager.Instance.LoadHeroDataList<ChestTaskSaveData>("Task_Chest");

            // Achievements are matched by ID against the current list, so InitLocalData or
            // InitNewHeroData must have filled it first.
            achieveSaveList.ForEach(atData => CurrentAchivementTaskInfo.Find(t => t.ID == atData.ID).LoadSaveData(atData));

            CurrentDailyTaskList.Clear();
            foreach (var dailyTask in dailySaveList)
            {
                var daily = new DailyTaskInfo(dailyTask);
                CurrentDailyTaskList.Add(daily);
            }

            CurrentChestTaskList.Clear();
            foreach (var task in chestSaveList)
            {
                CurrentChestTaskList.Add(new ChestTaskInfo(task));
            }

            // The reset bypasses the property; each += below then refreshes every chest.
            totalLiveness = 0;
            foreach (var dailyTask in CurrentDailyTaskList)
            {
                if (dailyTask.IsReceived)
                    TotalLiveness += (int)dailyTask.LivenessNum;
            }
        }

        #endregion
    }
}
