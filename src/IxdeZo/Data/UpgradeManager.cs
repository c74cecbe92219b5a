/*
 * Keeps the hero's advance-and-rebirth progress as one counter and decides when the next step may
 * be taken. InitLocalData loads the level caps, exchange rates, reward labels and task rows, and
 * InitTasks groups fresh task objects by the level they unlock. Task progress is read through
 * CurrentUpgradeTaskList, which refreshes hero-driven tasks on every read. GoUpgrade checks those
 * tasks, marks them received and raises currentLevel, then either saves and shows the advance
 * popup or resets the hero through WhenRebornSuccess and tells the server. Each save writes
 * locally and queues the same snapshot for the server; at login the server's copy is used only
 * when no local save exists.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The hero's advance and rebirth: currentLevel counts both, an advance on each even level
    /// and a rebirth on each odd one (0 -> advance 1 -> rebirth 1 -> advance 2 ...). Each step has
    /// its tasks; when all are done the step can be taken.
    /// </summary>
    public class UpgradeManager : Singleton<UpgradeManager>
    {
        /// <summary>
        /// currentLevel runs from 0 up to this; with advances on even levels, ten steps are five
        /// advances and five rebirths.
        /// </summary>
        public const int MaxUpgradeLevel = 10;

        /// <summary>
        /// Used both as the key of the local hero save and as the entry name looked for inside the
        /// login response's serverData.
        /// </summary>
        public const string SaveKey = "UpgradeData";

        public ObscuredInt currentLevel;

        /// <summary>
        /// Set by a rebirth until its result has been shown.
        /// </summary>
        public bool OnReborn;

        /// <summary>
        /// The genius reward WhenRebornSuccess picked, or null if the genius list was empty;
        /// ShowRevivalPopup passes it to the window as it is.
        /// </summary>
        public CommonRewardData RebornGenius;

        /// <summary>
        /// Tasks grouped by the level they unlock (UpgradeTaskData.Level) and looked up with
        /// TargetLevel; CurrentUpgradeTaskList may store an empty list for a level with no rows.
        /// </summary>
        public Dictionary<int, List<UpgradeTaskInfo>> AllUpgradeTaskDic = new Dictionary<int, List<UpgradeTaskInfo>>();

        /// <summary>
        /// Each distinct data key found across all task rows, gathered by InitTasks.
        /// </summary>
        public Org.BouncyCastle.Utilities.Collections.HashSet UpgradeTaskKeys = new Org.BouncyCastle.Utilities.Collections.HashSet();

        public Dictionary<int, UpgradeRewardLabelData> UpgradeRewardLabelDic = new Dictionary<int, UpgradeRewardLabelData>();

        public Dictionary<HeroType, List<HeroTypeRewadLabel>> HeroTypeRewardLabelDic = new Dictionary<HeroType, List<HeroTypeRewadLabel>>();

        public bool IsMax
        {
            // True from 10 on, which stops both GoUpgrade and IsUpgradeAvailable.
            get { return this.currentLevel >= MaxUpgradeLevel; }
        }

        public int NeedHeroLevel
        {
            // Ten hero levels per step: currentLevel 0 needs 10, currentLevel 3 needs 40.
            get { return ((int)this.currentLevel + 1) * 10; }
        }

        public bool IsUpgradeAvailable
        {
            get
            {
                if (User.Me.CurHero == null || this.IsMax)
                {
                    return false;
                }
                // Reading CurrentUpgradeTaskList also refreshes hero-driven task values. A level
                // with no task rows gives an empty list, for which TrueForAll returns true.
                return this.CurrentUpgradeTaskList.TrueForAll(t => t.IsCompleted);
            }
        }

        public int MaxLevel
        {
            get { return MaxUpgradeLevel; }
        }

        /// <summary>
        /// The level the next step leads to.
        /// </summary>
        public int TargetLevel
        {
            get { return (int)this.currentLevel + 1; }
        }

        public UpgradeType TargetType
        {
            // An even currentLevel means the next step is an advance: 0 gives Upgrade, 1 gives
            // Reborn, 2 gives Upgrade.
            get { return this.currentLevel % 2 == 0 ? UpgradeType.Upgrade : UpgradeType.Reborn; }
        }

        /// <summary>
        /// Advances taken.
        /// </summary>
        public int UpgradeLevel
        {
            // Advances are the steps taken from even levels, so this halves rounding up:
            // currentLevel 3 gives (3+1)/2 = 2 advances (0->1 and 2->3).
            get { return ((int)this.currentLevel + 1) / 2; }
        }

        /// <summary>
        /// Rebirths taken.
        /// </summary>
        public ObscuredInt ReBornLevel
        {
            // Integer halving: currentLevel 3 gives 1 rebirth (1->2), and currentLevel 4 gives 2.
            get { return (int)this.currentLevel / 2; }
        }

        /// <summary>
        /// The tasks of the next step, those that follow the hero's state read again.
        /// </summary>
        public List<UpgradeTaskInfo> CurrentUpgradeTaskList
        {
            get
            {
                List<UpgradeTaskInfo> list;
                // A missing level gets an empty list stored in the dictionary, so later lookups
                // and GoUpgrade's second read return this same instance.
                if (!this.AllUpgradeTaskDic.TryGetValue(this.TargetLevel, out list))
                {
                    list = new List<UpgradeTaskInfo>();
                    this.AllUpgradeTaskDic[this.TargetLevel] = list;
                }
                // Refreshed before returning, so callers see the current hero level or stage in
                // each refreshable task.
                this.RefreshData(list);
                return list;
            }
        }

        /// <summary>
        /// What the next step gives, one line a reward.
        /// </summary>
        public List<string> RewardLabelList
        {
            get
            {
                List<string> list = new List<string>();
                UpgradeRewardLabelData data;
                if (this.UpgradeRewardLabelDic.TryGetValue(this.TargetLevel, out data))
                {
                    // Five fixed label columns; null or empty ones are skipped, so the list keeps
                    // column order without gaps.
                    foreach (string label in new string[] { data.Label1, data.Label2, data.Label3, data.Label4, data.Label5 })
                    {
                        if (!string.IsNullOrEmpty(label))
                        {
                            list.Add(label);
                        }
                    }
                }
                return list;
            }
        }

        public string CurrentHeroNickName
        {
            get { return this.GetHeroNickName(User.Me.CurHero.HeroType, this.TargetLevel); }
        }

        public string CurrentHeroRewardLabel
        {
            get
            {
                HeroTypeRewadLabel label = this.GetHeroTypeLabel(User.Me.CurHero.HeroType, this.TargetLevel);
                return label == null ? string.Empty : label.Label1;
            }
        }

        public SkillInfo CurrentRewardSkill
        {
            get
            {
                HeroTypeRewadLabel label = this.GetHeroTypeLabel(User.Me.CurHero.HeroType, this.TargetLevel);
                return label == null ? null : label.RewardSkill;
            }
        }

        public string GetHeroNickName(HeroType type, int level)
        {
            HeroTypeRewadLabel label = this.GetHeroTypeLabel(type, level);
            return label == null ? string.Empty : label.NickName;
        }

        private HeroTypeRewadLabel GetHeroTypeLabel(HeroType type, int level)
        {
            List<HeroTypeRewadLabel> list;
            if (!this.HeroTypeRewardLabelDic.TryGetValue(type, out list))
            {
                return null;
            }
            // The first label of the class whose Level equals the requested level, or null when
            // none matches.
            return list.Find(t => t.Level == level);
        }

        [SingletonData("Init", new string[] { "IxdeZo.Data.SkillManager.InitLocalData" })]
        public override void InitLocalData()
        {
            LocalData localData = MonoSingleton<LocalData>.Instance;
            // Both lists are cleared before loading, so a repeated init replaces their rows
            // instead of appending to them.
            localData.UpgradeMaxLevelList.Clear();
            JsonHelper.LoadJson_ListFromAB("UpgradeMaxLevelData", localData.UpgradeMaxLevelList);
            localData.RebornExchangeRateData.Clear();
            JsonHelper.LoadJson_ListFromAB("RebornExchangeRateData", localData.RebornExchangeRateData);

            this.InitLabelDic();
            this.InitTasks();
        }

        private void InitTasks()
        {
            List<UpgradeTaskData> rows = new List<UpgradeTaskData>();
            JsonHelper.LoadJson_ListFromAB("UpgradeTaskData", rows);
            // Clearing the dictionary and replacing the key set means fresh task objects are
            // built, and any progress or received flags held by the old ones are dropped;
            // InitNewHeroData relies on this for a new hero.
            this.AllUpgradeTaskDic.Clear();
            this.UpgradeTaskKeys = new Org.BouncyCastle.Utilities.Collections.HashSet();
            foreach (UpgradeTaskData row in rows)
            {
                UpgradeTaskInfo task = new UpgradeTaskInfo();
                task.ID = row.ID;
                task.TaskName = row.TaskName;
                task.DataString = row.DataString;
                // Enum.Parse throws on a name that is not a DataGetType member, which stops the
                // load at that row.
                task.TheDataGetType = (DataGetType)System.Enum.Parse(typeof(DataGetType), row.DataGetType);
                // The int column goes through uint here and back to int in UpgradeTaskInfo's
                // setter; its getter clamps a negative stored value to 0.
                task.TargetValue = (uint)row.TargetValue;
                task.GetdataKeystring(row.DataString);
                foreach (string key in task.dataKeyArray)
                {
                    // The Contains check keeps each key once, even when several tasks share it.
                    if (!this.UpgradeTaskKeys.Contains(key))
                    {
                        this.UpgradeTaskKeys.Add(key);
                    }
                }
                // Rows are grouped by their Level, and file order is kept within each level.
                if (!this.AllUpgradeTaskDic.ContainsKey(row.Level))
                {
                    this.AllUpgradeTaskDic[row.Level] = new List<UpgradeTaskInfo>();
                }
                this.AllUpgradeTaskDic[row.Level].Add(task);
            }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            // A new hero restarts at step 0, with no rebirth popup pending and unused tasks.
            this.currentLevel = 0;
            this.OnReborn = false;
            this.InitTasks();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            UpgradeSaveData data = LocalSaveDataManager.Instance.LoadHeroData<UpgradeSaveData>(SaveKey);
            // With no local save for this hero, it is treated as a new hero, which also rebuilds
            // the tasks.
            if (data == null)
            {
                this.InitNewHeroData();
                return;
            }
            // Only the counter and the flag are restored; the task objects keep whatever state
            // they already hold.
            this.currentLevel = data.currentLevel;
            this.OnReborn = data.OnReborn;
        }

        public void Save()
        {
            UpgradeSaveData data = new UpgradeSaveData();
            data.currentLevel = this.currentLevel;
            data.OnReborn = this.OnReborn;
            // The same snapshot goes to the local store here and, through AddQueue, to the server
            // queue.
            LocalSaveDataManager.Instance.SaveHeroData(SaveKey, data);
            this.AddQueue();
        }

        /// <summary>
        /// Tasks that follow the hero's state (its level, its farthest stage) read it again.
        /// </summary>
        public void RefreshData(List<UpgradeTaskInfo> list)
        {
            // Without a current hero nothing is refreshed, and task values stay as they were.
            HeroInfo hero = User.Me.CurHero;
            if (hero == null)
            {
                return;
            }
            foreach (UpgradeTaskInfo task in list)
            {
                // Only RefreshValue tasks are refreshed; once received, a task keeps the value it
                // had when its step was taken.
                if (task.TheDataGetType != DataGetType.RefreshValue || task.IsReceived)
                {
                    continue;
                }
                // If both keys are present, HeroLevel wins because of the else-if.
                if (task.dataKeyArray.Contains("HeroLevel"))
                {
                    task.CurrentValue = (uint)(int)hero.CurLevel;
                }
                else if (task.dataKeyArray.Contains("CurMaxStage"))
                {
                    task.CurrentValue = (uint)(int)hero.CurMaxStage;
                }
            }
        }

        /// <summary>
        /// Takes the next step when all its tasks are done: an advance shows its rewards, a
        /// rebirth starts the hero again at level 1 and gives a genius.
        /// </summary>
        public void GoUpgrade()
        {
            if (this.IsMax)
            {
                return;
            }
            // Task state is read again here, so the values checked are current at the moment of
            // the step.
            if (!this.CurrentUpgradeTaskList.TrueForAll(t => t.IsCompleted))
            {
                // The message names the advance tasks or the rebirth tasks, according to
                // TargetType.
                MessageHelper.ShowShortMessage(new string[] { this.TargetType == UpgradeType.Upgrade ? "进阶任务未完成！" : "转生任务未完成！" });
                return;
            }
            // Marked before currentLevel changes, so the getter still returns this step's own
            // list; received tasks are no longer refreshed.
            foreach (UpgradeTaskInfo task in this.CurrentUpgradeTaskList)
            {
                task.SetReceived(true);
            }
            // Captured before the increment because TargetType flips with currentLevel: at 2 it is
            // Upgrade, but after the increment to 3 it would read Reborn.
            UpgradeType type = this.TargetType;
            this.currentLevel = this.currentLevel + 1;
            if (type == UpgradeType.Upgrade)
            {
                // Only the advance branch saves here; the rebirth branch saves inside
                // WhenRebornSuccess.
                this.Save();
                Singleton<MessageManager>.Instance.CastEvent("Data", "Upgrade_hero");
                this.WhenUpgradeSuccess();
            }
            else
            {
                this.WhenRebornSuccess();
                // Sent after the increment, so the count includes this rebirth: going from
                // currentLevel 1 to 2 sends rebornLevel 1.
                this.SendRevivalRequest();
            }
        }

        public void WhenUpgradeSuccess()
        {
            // UpgradeLevel is read after GoUpgrade's increment, so going from 0 to 1 shows advance
            // 1.
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("UpgradeRewardPopup", FensaVel.UI.MMUIHelper.Hash("UpgradeLevel", this.UpgradeLevel.ToString()));
        }

        public void ShowRevivalPopup()
        {
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("RebornPopup", FensaVel.UI.MMUIHelper.Hash("Reward", this.RebornGenius));
        }

        /// <summary>
        /// The reward lines of each step and each class's titles and reward skills.
        /// </summary>
        public void InitLabelDic()
        {
            List<UpgradeRewardLabelData> labels = new List<UpgradeRewardLabelData>();
            JsonHelper.LoadJson_ListFromAB("UpgradeRewardLabelData", labels);
            this.UpgradeRewardLabelDic.Clear();
            foreach (UpgradeRewardLabelData data in labels)
            {
                this.UpgradeRewardLabelDic[data.level] = data;
            }

            List<UpgradeHeroTypeRewardData> heroLabels = new List<UpgradeHeroTypeRewardData>();
            JsonHelper.LoadJson_ListFromAB("UpgradeHeroTypeRewardData", heroLabels);
            this.HeroTypeRewardLabelDic.Clear();
            foreach (UpgradeHeroTypeRewardData data in heroLabels)
            {
                HeroTypeRewadLabel label = new HeroTypeRewadLabel(data);
                if (!this.HeroTypeRewardLabelDic.ContainsKey(label.TheHeroType))
                {
                    this.HeroTypeRewardLabelDic[label.TheHeroType] = new List<HeroTypeRewadLabel>();
                }
                this.HeroTypeRewardLabelDic[label.TheHeroType].Add(label);
            }
        }

        /// <summary>
        /// The tasks of the next step read the hero's state again.
        /// </summary>
        public void RefreshData()
        {
            List<UpgradeTaskInfo> list;
            if (this.AllUpgradeTaskDic.TryGetValue(this.TargetLevel, out list))
            {
                this.RefreshData(list);
            }
        }

        /// <summary>
        /// The kind of the step last taken (an advance before any step).
        /// </summary>
        public UpgradeType CurrentType
        {
            // Odd levels were reached by an advance and even non-zero ones by a rebirth: 1 gives
            // Upgrade, 2 gives Reborn, and 0 also counts as Upgrade.
            get { return this.currentLevel % 2 == 1 || this.currentLevel == 0 ? UpgradeType.Upgrade : UpgradeType.Reborn; }
        }

        /// <summary>
        /// The hero's level cap after the rebirths taken.
        /// </summary>
        public int RebornAsMaxLevel
        {
            get
            {
                List<UpgradeMaxLevel> caps = MonoSingleton<LocalData>.Instance.UpgradeMaxLevelList;
                // With no cap rows loaded, the hero's own MaxLevel stands.
                if (caps.Count == 0)
                {
                    return User.Me.CurHero.MaxLevel;
                }
                // One row per rebirth count, clamped to the last row: with 3 rows and ReBornLevel
                // 5, index 2 is used.
                return caps[System.Math.Min((int)this.ReBornLevel, caps.Count - 1)].MaxLevel;
            }
        }

        /// <summary>
        /// A rebirth taken: the hero starts again at level 1 with one more genius slot and a
        /// genius, and the result shows.
        /// </summary>
        public void WhenRebornSuccess()
        {
            HeroInfo hero = User.Me.CurHero;
            // The hero's level and experience restart, and one more genius slot opens.
            hero.CurLevel = 1;
            hero.CurExp = 0;
            hero.UnlockedGeniusNum = hero.UnlockedGeniusNum + 1;
            this.RebornGenius = null;
            // Only the first genius in AllGeniusList is taken; an empty list leaves RebornGenius
            // null, and then no reward is granted.
            foreach (GeniusInfo genius in Singleton<GeniusManager>.Instance.AllGeniusList)
            {
                this.RebornGenius = new CommonRewardData(CommonRewardType.Genius, genius, 1);
                break;
            }
            if (this.RebornGenius != null)
            {
                RewardHelper.GetReward(this.RebornGenius, RewardSourceType.Other);
            }
            // OnReborn marks the popup as pending; both this manager and the user are saved, so
            // the reset level and the new step persist together.
            this.OnReborn = true;
            this.Save();
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "Reborn_hero");
            this.ShowRevivalPopup();
        }

        /// <summary>
        /// Tells the server of the rebirth taken.
        /// </summary>
        public void SendRevivalRequest()
        {
            JsonData data = new JsonData();
            data["rebornLevel"] = (int)this.ReBornLevel;
            MonoSingleton<ServerManager>.Instance.Send("revival", data);
        }

        /// <summary>
        /// Queues the step reached for the server to keep.
        /// </summary>
        public void AddQueue()
        {
            UpgradeSaveData data = new UpgradeSaveData();
            data.currentLevel = this.currentLevel;
            data.OnReborn = this.OnReborn;
            // Holds the same fields that Save writes locally.
            Singleton<ServerDataManager>.Instance.SaveUpgradeData(data);
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            // The login's data comes after the hero's managers have loaded theirs.
            Singleton<AccountManager>.Instance.ServerDataEvent += data => this.HandlerServerEvent("login", data);
        }

        /// <summary>
        /// At the login, a hero with no step saved here takes the one the server keeps.
        /// </summary>
        public void HandlerServerEvent(string eventName, JsonData response)
        {
            // A local save wins: the server copy is used only when none exists here and the
            // response carries serverData with an entry under SaveKey. The JsonData values are
            // cast to IDictionary to test their keys.
            if (eventName == "login" && LocalSaveDataManager.Instance.LoadHeroData<UpgradeSaveData>(SaveKey) == null
                && ((IDictionary)response).Contains("serverData") && ((IDictionary)response["serverData"]).Contains(SaveKey))
            {
                this.LoadFromServer(response["serverData"]);
            }
        }

        public void LoadFromServer(JsonData root)
        {
            JsonData data = root[SaveKey];
            // A missing or non-object entry leaves the current state untouched.
            if (data == null || !data.IsObject)
            {
                return;
            }
            // These casts expect an int and a bool in the entry; nothing is saved locally and no
            // tasks are rebuilt here.
            this.currentLevel = (int)data["currentLevel"];
            this.OnReborn = (bool)data["OnReborn"];
        }
    }

    /// <summary>
    /// One row of the UpgradeTaskData table; InitTasks turns each row into an UpgradeTaskInfo.
    /// </summary>
    [System.Serializable]
    public class UpgradeTaskData
    {
        public int ID;

        /// <summary>
        /// The level (currentLevel + 1) the task belongs to.
        /// </summary>
        public int Level;

        public string TaskName;

        public string DataString;

        /// <summary>
        /// The name of a DataGetType member, parsed by InitTasks.
        /// </summary>
        public string DataGetType;

        /// <summary>
        /// Passed into UpgradeTaskInfo through a uint cast.
        /// </summary>
        public int TargetValue;
    }
}
