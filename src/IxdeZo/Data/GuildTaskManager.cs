/*
 * Tracks a player's guild tasks: three active task slots drawn at random from a template list, a
 * list of tasks finished today, and seven counters of in-game actions that feed task progress.
 * Game events arrive through DataEventHandler, raise the counters and pass the event key on to
 * matching active tasks, while GetTaskData maps each task type to the counter or other manager
 * state that measures it. Counter setters persist through Save and slot changes through
 * SaveTaskList, and both write local save data and the server. State is built by InitLocalData,
 * restored by Load/LoadTaskList or LoadServer/LoadListFromServer, and wiped daily by
 * ResetGuildTask. Every member first checks its static XLua bridge and, when one is set, runs it
 * instead of the C# body.
 */
namespace IxdeZo.Data
{
    using LitJson;
    using FensaVel;
    using FensaVel.UI;
    using Org.BouncyCastle.Utilities.Collections;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    /// <summary>
    /// The XLua attributes expose the class to Lua and enable hotfixing, which the static
    /// DelegateBridge fields and the bridge check at the top of every member rely on.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class GuildTaskManager : Singleton<GuildTaskManager>
    {
        /// <summary>
        /// Union of every dataKeyArray entry across all templates, filled once in InitLocalData;
        /// DataEventHandler uses it to skip the per-task scan for keys that no task listens to.
        /// </summary>
        public HashSet GuildTaskKeys = new HashSet();
        /// <summary>
        /// Daily action counters. Their property setters persist after each change, while Load,
        /// LoadServer and ResetGuildTask write these fields directly so that restoring or clearing
        /// them does not trigger a save per field.
        /// </summary>
        private int monsterKillNum;
        private int guildBossChallengeTimes;
        private int blueGeniusTimes;
        private int purpleGeniusTimes;
        private int goldGeniusTimes;
        private int fastFightTimes;
        private int meltenTimes;
        /// <summary>
        /// Task templates built from LocalData in InitLocalData; every random draw picks from here,
        /// and loaded save data is matched back to it by ID.
        /// </summary>
        private List<GuildTaskInfo> AllGuildTaskList = new List<GuildTaskInfo>();
        /// <summary>
        /// Active tasks keyed by slot number 1 to 3; AutoRefreshTask indexes slots 1, 2 and 3
        /// directly, so every refill keeps those keys.
        /// </summary>
        public Dictionary<int, GuildTaskInfo> CurrentGuildTaskDic = new Dictionary<int, GuildTaskInfo>();
        /// <summary>
        /// Tasks finished since the last reset; its length is checked against GuildDailyTimes in
        /// FinishTask and its IDs are excluded from random draws.
        /// </summary>
        public List<GuildTaskInfo> FinishedGuildTaskList = new List<GuildTaskInfo>();
        /// <summary>
        /// One bridge per member, with two for the GetRandomTask overloads; when a Lua replacement
        /// is registered here, the matching member calls it and skips its own body.
        /// </summary>
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        private static XLua.DelegateBridge __Hotfix0_DataEventHandler;
        private static XLua.DelegateBridge __Hotfix0_HandleOnServerMessageEvent;
        private static XLua.DelegateBridge __Hotfix0_HandlerRefreshTask;
        private static XLua.DelegateBridge __Hotfix0_ResetGuildTask;
        private static XLua.DelegateBridge __Hotfix0_GetTaskData;
        private static XLua.DelegateBridge __Hotfix0_get_MonsterKillNum;
        private static XLua.DelegateBridge __Hotfix0_set_MonsterKillNum;
        private static XLua.DelegateBridge __Hotfix0_get_GuildBossChallengeTimes;
        private static XLua.DelegateBridge __Hotfix0_set_GuildBossChallengeTimes;
        private static XLua.DelegateBridge __Hotfix0_get_BlueGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_set_BlueGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_get_PurpleGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_set_PurpleGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_get_GoldGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_set_GoldGeniusTimes;
        private static XLua.DelegateBridge __Hotfix0_get_GoldDonateTimes;
        private static XLua.DelegateBridge __Hotfix0_get_DiamondDonateTimes;
        private static XLua.DelegateBridge __Hotfix0_get_UltraDonateTimes;
        private static XLua.DelegateBridge __Hotfix0_get_FastFightTimes;
        private static XLua.DelegateBridge __Hotfix0_set_FastFightTimes;
        private static XLua.DelegateBridge __Hotfix0_get_MeltenTimes;
        private static XLua.DelegateBridge __Hotfix0_set_MeltenTimes;
        private static XLua.DelegateBridge __Hotfix0_InitLocalData;
        private static XLua.DelegateBridge __Hotfix0_get_GuildRefreshPrice;
        private static XLua.DelegateBridge __Hotfix0_get_GuildDailyTimes;
        private static XLua.DelegateBridge __Hotfix0_InitEventListener;
        private static XLua.DelegateBridge __Hotfix0_FinishTask;
        private static XLua.DelegateBridge __Hotfix0_InitNewHeroData;
        private static XLua.DelegateBridge __Hotfix0_RefreshAllTask;
        private static XLua.DelegateBridge __Hotfix0_AutoRefreshTask;
        private static XLua.DelegateBridge __Hotfix0_IsAllThreeStars;
        private static XLua.DelegateBridge __Hotfix0_GetRandomTask;
        private static XLua.DelegateBridge __Hotfix1_GetRandomTask;
        private static XLua.DelegateBridge __Hotfix0_RefreshData;
        private static XLua.DelegateBridge __Hotfix0_Save;
        private static XLua.DelegateBridge __Hotfix0_SaveTaskList;
        private static XLua.DelegateBridge __Hotfix0_Load;
        private static XLua.DelegateBridge __Hotfix0_LoadTaskList;
        private static XLua.DelegateBridge __Hotfix0_LoadServer;
        private static XLua.DelegateBridge __Hotfix0_LoadListFromServer;

        public GuildTaskManager()
        {
            XLua.DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                // Field initializers have already run before this point, so the lists and
                // dictionary exist whether or not a Lua constructor body is called.
                bridge.__Gen_Delegate_Imp9(this);
            }
        }

        /// <summary>
        /// Listens on the "Stage" and "Data" message channels. Named counter events are counted
        /// first; then the key is forwarded, together with hash["newValue"], to each active task
        /// whose dataKeyArray contains it.
        /// </summary>
        public void DataEventHandler(string key, Hashtable hash)
        {
            GeniusInfo info;
            XLua.DelegateBridge bridge = __Hotfix0_DataEventHandler;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp12(this, key, hash);
            }
            else
            {
                // "SetTaskValue" events stop here, so they reach neither the counters nor the
                // active tasks.
                if (key == "SetTaskValue")
                {
                    return;
                }
                if (key == "NormalMonsterKill")
                {
                    // Going through the property rather than the field makes the setter call Save,
                    // so each kill is persisted at once.
                    int monsterKillNum = this.MonsterKillNum;
                    this.MonsterKillNum = monsterKillNum + 1;
                }
                if (key == "FastFight")
                {
                    int fastFightTimes = this.FastFightTimes;
                    this.FastFightTimes = fastFightTimes + 1;
                }
                if (key == "Melt_EquipNum")
                {
                    int meltenTimes = this.MeltenTimes;
                    // Melt events add the hash value instead of 1: melting 4 items with 10 already
                    // recorded moves the counter from 10 to 14.
                    this.MeltenTimes = meltenTimes + ((int) hash["newValue"]);
                }
                if (key == "successfulGuildGift")
                {
                    // The hash value is a genius ID; its QualityLevel in GeniusManager picks which
                    // of the three quality counters goes up, and other qualities are counted
                    // nowhere.
                    int geniusId = (int) hash["newValue"];
                    info = Singleton<GeniusManager>.Instance.AllGeniusList.Find(t => t.Id == geniusId);
                    if (info.QualityLevel == (int)QualityLevel.Blue)
                    {
                        int blueGeniusTimes = this.BlueGeniusTimes;
                        this.BlueGeniusTimes = blueGeniusTimes + 1;
                    }
                    if (info.QualityLevel == (int)QualityLevel.Purple)
                    {
                        int purpleGeniusTimes = this.PurpleGeniusTimes;
                        this.PurpleGeniusTimes = purpleGeniusTimes + 1;
                    }
                    if (info.QualityLevel == (int)QualityLevel.Gold)
                    {
                        int goldGeniusTimes = this.GoldGeniusTimes;
                        this.GoldGeniusTimes = goldGeniusTimes + 1;
                    }
                }
                // Keys unknown to every template skip the loop over the slots; each matching task
                // receives the raw newValue object together with the key.
                if (this.GuildTaskKeys.Contains(key))
                {
                    foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
                    {
                        if (pair.Value.dataKeyArray.Contains(key))
                        {
                            pair.Value.GetData(hash["newValue"], key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a Lua replacement this handler has no effect; it is subscribed to
        /// ServerManager.OnServerMessageEvent in InitEventListener.
        /// </summary>
        private void HandleOnServerMessageEvent(string eventName, JsonData data)
        {
            XLua.DelegateBridge bridge = __Hotfix0_HandleOnServerMessageEvent;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp12(this, eventName, data);
            }
        }

        /// <summary>
        /// Subscribed to AccountManager.ResetEvent. Only a payload whose needRefreshCommonData is
        /// true triggers ResetGuildTask; a missing key or a false value leaves everything
        /// unchanged.
        /// </summary>
        public void HandlerRefreshTask(JsonData json)
        {
            XLua.DelegateBridge bridge = __Hotfix0_HandlerRefreshTask;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp10(this, json);
            }
            else if (((IDictionary) json).Contains("needRefreshCommonData"))
            {
                bool flag = (bool) json["needRefreshCommonData"];
                if (flag)
                {
                    this.ResetGuildTask();
                }
            }
        }

        /// <summary>
        /// Daily reset, also wired to DailyCommonRefreshServer. Counters and both task lists are
        /// cleared before drawing, so tasks finished before the reset become eligible again;
        /// counters and slots are then saved once each.
        /// </summary>
        public void ResetGuildTask()
        {
            XLua.DelegateBridge bridge = __Hotfix0_ResetGuildTask;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                this.monsterKillNum = 0;
                this.guildBossChallengeTimes = 0;
                this.blueGeniusTimes = 0;
                this.purpleGeniusTimes = 0;
                this.goldGeniusTimes = 0;
                this.fastFightTimes = 0;
                this.meltenTimes = 0;
                this.CurrentGuildTaskDic.Clear();
                this.FinishedGuildTaskList.Clear();
                // Each draw excludes the slots already refilled in this loop, so the three slots
                // end up holding three different task IDs.
                for (int i = 1; i <= 3; i++)
                {
                    this.CurrentGuildTaskDic.Add(i, this.GetRandomTask());
                }
                this.Save();
                this.SaveTaskList();
            }
        }

        /// <summary>
        /// Hands a task its current progress through task.RefreshData, choosing the source by
        /// TheTaskType; Para2 selects the sub-kind for genius, secret-stage and donate tasks. Types
        /// not listed here leave the task untouched.
        /// </summary>
        public void GetTaskData(GuildTaskInfo task)
        {
            TeamSecretInfo info;
            XLua.DelegateBridge bridge = __Hotfix0_GetTaskData;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp10(this, task);
            }
            else
            {
                switch (task.TheTaskType)
                {
                    case GuildTaskType.ChallengeGuildBoss:
                        task.RefreshData(this.GuildBossChallengeTimes);
                        break;

                    case GuildTaskType.KillMonster:
                        task.RefreshData(this.MonsterKillNum);
                        break;

                    case GuildTaskType.GeniusSend:
                    {
                        // Para2 read as QualityLevel: Blue and Purple use their own counters, and
                        // any other value falls through to the gold counter.
                        QualityLevel para2 = (QualityLevel) task.Para2;
                        if (para2 == QualityLevel.Blue)
                        {
                            task.RefreshData(this.BlueGeniusTimes);
                        }
                        else if (para2 == QualityLevel.Purple)
                        {
                            task.RefreshData(this.PurpleGeniusTimes);
                        }
                        else
                        {
                            task.RefreshData(this.goldGeniusTimes);
                        }
                        break;
                    }
                    case GuildTaskType.TeamSecret:
                        // Para2 is the secret-stage ID looked up in SecretStageManager's list.
                        info = Singleton<SecretStageManager>.Instance.AllSecretInfoList.Find(t => t.ID == (int) task.Para2);
                        if (info.HasAllPass)
                        {
                            task.RefreshData(info.TotalLayer);
                            break;
                        }
                        // An unfinished stage reports the layers below the current one, never less
                        // than 0: CurrentLayer 4 gives 3, and CurrentLayer 1 gives 0.
                        task.RefreshData(((((int) info.CurrentLayer) - 1) <= 0) ? 0 : (((int) info.CurrentLayer) - 1));
                        break;

                    case GuildTaskType.FastFight:
                        task.RefreshData(this.FastFightTimes);
                        break;

                    case GuildTaskType.Melten:
                        task.RefreshData(this.MeltenTimes);
                        break;

                    case GuildTaskType.Donate:
                    {
                        // Para2 read as GuildDonateType; anything other than Gold or Diamond uses
                        // the ultra count.
                        GuildDonateType type = (GuildDonateType) task.Para2;
                        if (type == GuildDonateType.Gold)
                        {
                            task.RefreshData(this.GoldDonateTimes);
                        }
                        else if (type == GuildDonateType.Diamond)
                        {
                            task.RefreshData(this.DiamondDonateTimes);
                        }
                        else
                        {
                            task.RefreshData(this.UltraDonateTimes);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every set made without a bridge also calls Save, which pushes all seven counters to
        /// local storage and the server, not only this one.
        /// </summary>
        public int MonsterKillNum
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_MonsterKillNum;
                return ((bridge == null) ? this.monsterKillNum : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_MonsterKillNum;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.monsterKillNum = value;
                    this.Save();
                }
            }
        }

        public int GuildBossChallengeTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_GuildBossChallengeTimes;
                return ((bridge == null) ? this.guildBossChallengeTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_GuildBossChallengeTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.guildBossChallengeTimes = value;
                    this.Save();
                }
            }
        }

        public int BlueGeniusTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_BlueGeniusTimes;
                return ((bridge == null) ? this.blueGeniusTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_BlueGeniusTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.blueGeniusTimes = value;
                    this.Save();
                }
            }
        }

        public int PurpleGeniusTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_PurpleGeniusTimes;
                return ((bridge == null) ? this.purpleGeniusTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_PurpleGeniusTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.purpleGeniusTimes = value;
                    this.Save();
                }
            }
        }

        public int GoldGeniusTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_GoldGeniusTimes;
                return ((bridge == null) ? this.goldGeniusTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_GoldGeniusTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.goldGeniusTimes = value;
                    this.Save();
                }
            }
        }

        /// <summary>
        /// Derived from GuildDataManager rather than stored here: 1 when today's donate level is 1,
        /// otherwise 0, so it never exceeds 1. The Diamond and Ultra properties below check levels
        /// 2 and 3 the same way.
        /// </summary>
        public int GoldDonateTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_GoldDonateTimes;
                if (bridge != null)
                {
                    return bridge.__Gen_Delegate_Imp16(this);
                }
                return ((Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.MyDonateLevelToday == 1) ? 1 : 0);
            }
        }

        public int DiamondDonateTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_DiamondDonateTimes;
                if (bridge != null)
                {
                    return bridge.__Gen_Delegate_Imp16(this);
                }
                return ((Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.MyDonateLevelToday == 2) ? 1 : 0);
            }
        }

        public int UltraDonateTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_UltraDonateTimes;
                if (bridge != null)
                {
                    return bridge.__Gen_Delegate_Imp16(this);
                }
                return ((Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.MyDonateLevelToday == 3) ? 1 : 0);
            }
        }

        public int FastFightTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_FastFightTimes;
                return ((bridge == null) ? this.fastFightTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_FastFightTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.fastFightTimes = value;
                    this.Save();
                }
            }
        }

        public int MeltenTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_MeltenTimes;
                return ((bridge == null) ? this.meltenTimes : bridge.__Gen_Delegate_Imp16(this));
            }
            set
            {
                XLua.DelegateBridge bridge = __Hotfix0_set_MeltenTimes;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp11(this, value);
                }
                else
                {
                    this.meltenTimes = value;
                    this.Save();
                }
            }
        }

        /// <summary>
        /// The attribute names other managers' InitLocalData methods alongside this one.
        /// </summary>
        [SingletonData("Init", new string[] { "IxdeZo.Data.ItemManager.InitLocalData", "IxdeZo.Data.EquipManager.InitLocalData", "IxdeZo.Data.GeniusManager.InitLocalData", "IxdeZo.Data.JewelManager.InitLocalData", "IxdeZo.Data.PetManager.InitLocalData" })]
        public override void InitLocalData()
        {
            XLua.DelegateBridge bridge = __Hotfix0_InitLocalData;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                // Templates must be loaded before any draw, since GetRandomTask picks only from
                // AllGuildTaskList and InitNewHeroData below draws at once.
                MonoSingleton<LocalData>.Instance.GuildTaskDataList.ForEach(t => this.AllGuildTaskList.Add(new GuildTaskInfo(t)));
                foreach (GuildTaskInfo info in this.AllGuildTaskList)
                {
                    // Keys are gathered from every template; a key shared by several templates is
                    // stored once in the set.
                    for (int i = 0; i < info.dataKeyArray.Count; i++)
                    {
                        this.GuildTaskKeys.Add(info.dataKeyArray[i]);
                    }
                }
                this.InitNewHeroData();
            }
        }

        /// <summary>
        /// Diamond cost of the next manual or automatic refresh, looked up by today's
        /// GuildTaskRefreshTimes, so each refresh that increments that count can change the next
        /// price.
        /// </summary>
        public int GuildRefreshPrice
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_GuildRefreshPrice;
                return ((bridge == null) ? ((int) Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.GuildTask, (int) Singleton<DailyDataManager>.Instance.GuildTaskRefreshTimes)) : bridge.__Gen_Delegate_Imp16(this));
            }
        }

        /// <summary>
        /// Maximum number of tasks finishable per day, fixed at 5 unless a Lua replacement returns
        /// another value.
        /// </summary>
        public int GuildDailyTimes
        {
            get
            {
                XLua.DelegateBridge bridge = __Hotfix0_get_GuildDailyTimes;
                return ((bridge == null) ? 5 : bridge.__Gen_Delegate_Imp16(this));
            }
        }

        /// <summary>
        /// Wires DataEventHandler to the "Stage" and "Data" channels, the account reset to
        /// HandlerRefreshTask, server messages to HandleOnServerMessageEvent, and the daily server
        /// refresh straight to ResetGuildTask.
        /// </summary>
        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            XLua.DelegateBridge bridge = __Hotfix0_InitEventListener;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.DataEventHandler), "Stage");
                Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.DataEventHandler), "Data");
                Singleton<AccountManager>.Instance.ResetEvent += new AccountManager.ResetEventHandler(this.HandlerRefreshTask);
                MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandleOnServerMessageEvent);
                MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += new Action(this.ResetGuildTask);
            }
        }

        /// <summary>
        /// Refuses with a short message once FinishedGuildTaskList holds GuildDailyTimes entries;
        /// with the default of 5, the sixth call in a day changes nothing.
        /// </summary>
        public void FinishTask(GuildTaskInfo task)
        {
            int key;
            XLua.DelegateBridge bridge = __Hotfix0_FinishTask;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp10(this, task);
            }
            else
            {
                if (this.FinishedGuildTaskList.Count >= this.GuildDailyTimes)
                {
                    MessageHelper.ShowShortMessage(new string[] { "今日已达上限！" });
                }
                else
                {
                    // The task joins the finished list before the draw below and still sits in its
                    // slot, so the replacement cannot be the same task.
                    task.FinishTask();
                    this.FinishedGuildTaskList.Add(task);
                    // Finds the slot holding task.ID; if none does, key stays 1 and slot 1 is the
                    // one replaced.
                    key = 1;
                    foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
                    {
                        if (pair.Value.ID == task.ID)
                        {
                            key = pair.Key;
                        }
                    }
                    this.CurrentGuildTaskDic[key] = this.GetRandomTask();
                    // Listeners receive the refilled slot number as newValue.
                    Singleton<MessageManager>.Instance.CastEvent("Data", "ReceiveGuildTask", MMUIHelper.Hash(new object[] { "newValue", key }));
                    this.SaveTaskList();
                }
            }
        }

        [SingletonData("NewHeroData", new string[0])]
        public override void InitNewHeroData()
        {
            XLua.DelegateBridge bridge = __Hotfix0_InitNewHeroData;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                this.CurrentGuildTaskDic.Clear();
                for (int i = 1; i <= 3; i++)
                {
                    this.CurrentGuildTaskDic.Add(i, this.GetRandomTask());
                }
            }
        }

        /// <summary>
        /// Paid reroll of all three slots, done only when RewardHelper.IsCostAvailable accepts the
        /// current diamond price. Because the dictionary is cleared first, a new draw can return a
        /// task the old slots held.
        /// </summary>
        public void RefreshAllTask()
        {
            XLua.DelegateBridge bridge = __Hotfix0_RefreshAllTask;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.GuildRefreshPrice, "刷新公会任务", IxviVexDataLog.ConsumeChangeType.RefreshGuildTask))
            {
                this.CurrentGuildTaskDic.Clear();
                for (int i = 1; i <= 3; i++)
                {
                    this.CurrentGuildTaskDic.Add(i, this.GetRandomTask());
                }
                // Incrementing the daily count makes GuildRefreshPrice look up the next price
                // step.
                Singleton<DailyDataManager>.Instance.GuildTaskRefreshTimes++;
                this.SaveTaskList();
                this.RefreshData();
                Singleton<MessageManager>.Instance.CastEvent("Data", (object) null, (object) null, "RefreshGuildTask");
            }
        }

        /// <summary>
        /// Keeps paying for rerolls of the slots whose Level is below 3 until all three reach level
        /// 3 or the price can no longer be paid, and returns the number of paid rerolls; it returns
        /// 0 after a short message when all were level 3 at the start.
        /// </summary>
        public int AutoRefreshTask()
        {
            XLua.DelegateBridge bridge = __Hotfix0_AutoRefreshTask;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp16(this);
            }
            int num = 0;
            if (this.IsAllThreeStars())
            {
                MessageHelper.ShowShortMessage(new string[] { "已经全部三星！" });
                return num;
            }
            while (!this.IsAllThreeStars())
            {
                if (!RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.GuildRefreshPrice, "刷新公会任务", IxviVexDataLog.ConsumeChangeType.RefreshGuildTask))
                {
                    break;
                }
                // Each below-3 slot is redrawn while its old task still sits in it, so the old ID
                // is excluded and the new task differs.
                int key = 1;
                while (key <= 3)
                {
                    if (this.CurrentGuildTaskDic[key].Level < 3)
                    {
                        this.CurrentGuildTaskDic[key] = this.GetRandomTask();
                    }
                    key++;
                }
                Singleton<DailyDataManager>.Instance.GuildTaskRefreshTimes++;
                num++;
                // On the seventh paid reroll, remaining below-3 slots are filled from level-3
                // templates only, which ends the loop; so at most seven refreshes are charged.
                // Example: slots at levels 3, 2, 1 after seven rounds become 3, 3, 3 and 7 is
                // returned.
                if (num == 7)
                {
                    int num3 = 1;
                    while (true)
                    {
                        if (num3 > 3)
                        {
                            break;
                        }
                        if (this.CurrentGuildTaskDic[num3].Level < 3)
                        {
                            this.CurrentGuildTaskDic[num3] = this.GetRandomTask(3);
                        }
                        num3++;
                    }
                }
            }
            // Saving, RefreshData and the event run once after the loop, also when the first
            // payment check fails and nothing changed.
            this.SaveTaskList();
            this.RefreshData();
            Singleton<MessageManager>.Instance.CastEvent("Data", "AutoRefreshGuildTask");
            return num;
        }

        /// <summary>
        /// True when no active slot has a Level below 3; an empty dictionary counts as true.
        /// </summary>
        private bool IsAllThreeStars()
        {
            XLua.DelegateBridge bridge = __Hotfix0_IsAllThreeStars;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp15(this);
            }
            foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
            {
                if (pair.Value.Level < 3)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Excludes the IDs of every active slot and every finished task, keeps templates with
        /// positive Weight, passes them with their weights to RandomHelper.GetRandomList for one
        /// pick, and returns GetCopy() of the chosen template. At least one candidate must remain,
        /// since the first element of the result is read.
        /// </summary>
        private GuildTaskInfo GetRandomTask()
        {
            XLua.DelegateBridge bridge = __Hotfix0_GetRandomTask;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp127(this);
            }
            List<int> exceptIdList = new List<int>();
            List<RandomObject> itemList = new List<RandomObject>();
            foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
            {
                exceptIdList.Add(pair.Value.ID);
            }
            foreach (GuildTaskInfo info in this.FinishedGuildTaskList)
            {
                exceptIdList.Add(info.ID);
            }
            foreach (GuildTaskInfo info2 in this.AllGuildTaskList)
            {
                if (!exceptIdList.Contains(info2.ID))
                {
                    RandomObject item = new RandomObject {
                        Id = info2.ID,
                        Weight = info2.Weight
                    };
                    if (item.Weight > 0)
                    {
                        itemList.Add(item);
                    }
                }
            }
            int id = RandomHelper.GetRandomList<RandomObject>(itemList, 1)[0].Id;
            return this.AllGuildTaskList.Find(t => t.ID == id).GetCopy();
        }

        /// <summary>
        /// Same exclusions as the parameterless overload, further limited to templates whose Level
        /// equals level; AutoRefreshTask calls it with 3.
        /// </summary>
        private GuildTaskInfo GetRandomTask(int level)
        {
            XLua.DelegateBridge bridge = __Hotfix1_GetRandomTask;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp128(this, level);
            }
            List<int> exceptIdList = new List<int>();
            List<RandomObject> itemList = new List<RandomObject>();
            foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
            {
                exceptIdList.Add(pair.Value.ID);
            }
            foreach (GuildTaskInfo info in this.FinishedGuildTaskList)
            {
                exceptIdList.Add(info.ID);
            }
            foreach (GuildTaskInfo info2 in this.AllGuildTaskList)
            {
                // Candidates must be unused, at the requested level and of positive weight; the
                // weight check sits in the same condition here instead of after building the item.
                if ((!exceptIdList.Contains(info2.ID) && (info2.Level == level)) && (info2.Weight > 0))
                {
                    RandomObject item = new RandomObject {
                        Id = info2.ID,
                        Weight = info2.Weight
                    };
                    itemList.Add(item);
                }
            }
            int id = RandomHelper.GetRandomList<RandomObject>(itemList, 1)[0].Id;
            return this.AllGuildTaskList.Find(t => t.ID == id).GetCopy();
        }

        /// <summary>
        /// Calls GetData with a null value and an empty key on every active task; the refresh and
        /// load paths call this after the slots change.
        /// </summary>
        public void RefreshData()
        {
            XLua.DelegateBridge bridge = __Hotfix0_RefreshData;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
                {
                    pair.Value.GetData(null, string.Empty);
                }
            }
        }

        /// <summary>
        /// Snapshots all seven counters into one GuildTaskCommonSaveData and writes it under
        /// "GuildCommonData" locally and through ServerDataManager; called by every counter setter
        /// and by ResetGuildTask.
        /// </summary>
        public void Save()
        {
            XLua.DelegateBridge bridge = __Hotfix0_Save;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                GuildTaskCommonSaveData objData = new GuildTaskCommonSaveData {
                    monsterKillNum = this.monsterKillNum,
                    guildBossChallengeTimes = this.guildBossChallengeTimes,
                    blueGeniusTimes = this.blueGeniusTimes,
                    purpleGeniusTimes = this.purpleGeniusTimes,
                    goldGeniusTimes = this.goldGeniusTimes,
                    fastFightTimes = this.fastFightTimes,
                    meltenTimes = this.meltenTimes
                };
                LocalSaveDataManager.Instance.SaveHeroData("GuildCommonData", objData);
                Singleton<ServerDataManager>.Instance.SaveGuildTaskData(objData);
            }
        }

        /// <summary>
        /// Writes the active slots in dictionary enumeration order as "CurrentData" and the
        /// finished tasks as "FinishData"; loading numbers the slots from that list order starting
        /// at 1.
        /// </summary>
        public void SaveTaskList()
        {
            XLua.DelegateBridge bridge = __Hotfix0_SaveTaskList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                List<GuildTaskSaveData> list = new List<GuildTaskSaveData>();
                foreach (KeyValuePair<int, GuildTaskInfo> pair in this.CurrentGuildTaskDic)
                {
                    list.Add(pair.Value.GetSaveData());
                }
                List<GuildTaskSaveData> list2 = new List<GuildTaskSaveData>();
                foreach (GuildTaskInfo info in this.FinishedGuildTaskList)
                {
                    list2.Add(info.GetSaveData());
                }
                LocalSaveDataManager.Instance.SaveHeroData("CurrentData", list);
                LocalSaveDataManager.Instance.SaveHeroData("FinishData", list2);
                Singleton<ServerDataManager>.Instance.SaveGuildTaskList(list, list2);
            }
        }

        /// <summary>
        /// Restores the counters from local "GuildCommonData" straight into the fields, so no Save
        /// is triggered while loading.
        /// </summary>
        [SingletonData("LoadData", new string[0])]
        public void Load()
        {
            XLua.DelegateBridge bridge = __Hotfix0_Load;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                GuildTaskCommonSaveData data = LocalSaveDataManager.Instance.LoadHeroData<GuildTaskCommonSaveData>("GuildCommonData");
                this.monsterKillNum = data.monsterKillNum;
                this.guildBossChallengeTimes = data.guildBossChallengeTimes;
                this.blueGeniusTimes = data.blueGeniusTimes;
                this.purpleGeniusTimes = data.purpleGeniusTimes;
                this.goldGeniusTimes = data.goldGeniusTimes;
                this.fastFightTimes = data.fastFightTimes;
                this.meltenTimes = data.meltenTimes;
            }
        }

        /// <summary>
        /// Rebuilds both lists from local save data by matching saved IDs against the templates;
        /// saved IDs with no template are dropped.
        /// </summary>
        [SingletonData("LoadData", new string[0])]
        public void LoadTaskList()
        {
            XLua.DelegateBridge bridge = __Hotfix0_LoadTaskList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp9(this);
            }
            else
            {
                this.CurrentGuildTaskDic.Clear();
                this.FinishedGuildTaskList.Clear();
                List<GuildTaskSaveData> curList = LocalSaveDataManager.Instance.LoadHeroDataList<GuildTaskSaveData>("CurrentData");
                // Both lists are read before the possible SaveTaskList below, so that save cannot
                // change what finList holds.
                List<GuildTaskSaveData> finList = LocalSaveDataManager.Instance.LoadHeroDataList<GuildTaskSaveData>("FinishData");
                if (curList != null)
                {
                    // Slot numbers follow list position from 1; an ID with no template leaves its
                    // number unused.
                    for (int i = 1; i <= curList.Count; i++)
                    {
                        GuildTaskInfo info = this.AllGuildTaskList.Find(t => t.ID == curList[i - 1].ID);
                        if (info != null)
                        {
                            this.CurrentGuildTaskDic.Add(i, info.GetCopy());
                        }
                    }
                }
                // If fewer than three saved tasks resolve, all three slots are redrawn and saved:
                // two of three IDs found gives a Count of 2 and a full redraw. The finished list
                // is still empty at this point, so the redraw does not exclude earlier finished
                // tasks.
                if (this.CurrentGuildTaskDic.Count < 3)
                {
                    this.CurrentGuildTaskDic.Clear();
                    for (int i = 1; i <= 3; i++)
                    {
                        this.CurrentGuildTaskDic.Add(i, this.GetRandomTask());
                    }
                    this.SaveTaskList();
                }
                if (finList != null)
                {
                    for (int i = 0; i < finList.Count; i++)
                    {
                        // Finished tasks are rebuilt from templates in saved order; an unknown ID
                        // is skipped, which lowers the count FinishTask compares with the daily
                        // limit.
                        GuildTaskInfo info2 = this.AllGuildTaskList.Find(t => t.ID == finList[i].ID);
                        if (info2 != null)
                        {
                            this.FinishedGuildTaskList.Add(info2.GetCopy());
                        }
                    }
                }
                this.RefreshData();
            }
        }

        /// <summary>
        /// Reads the counters from the server payload, where GuildCommonData under
        /// guildTaskCommonData holds serialized JSON text; a missing entry leaves the counters as
        /// they were, and the fields are written directly so nothing is saved again.
        /// </summary>
        public void LoadServer(JsonData data)
        {
            XLua.DelegateBridge bridge = __Hotfix0_LoadServer;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp10(this, data);
            }
            else
            {
                JsonData data2 = data["guildTaskCommonData"];
                if ((data2 != null) && (data2["GuildCommonData"] != null))
                {
                    GuildTaskCommonSaveData data3 = JsonHelper.Deserialize<GuildTaskCommonSaveData>(data2["GuildCommonData"].ToString());
                    this.monsterKillNum = data3.monsterKillNum;
                    this.guildBossChallengeTimes = data3.guildBossChallengeTimes;
                    this.blueGeniusTimes = data3.blueGeniusTimes;
                    this.purpleGeniusTimes = data3.purpleGeniusTimes;
                    this.goldGeniusTimes = data3.goldGeniusTimes;
                    this.fastFightTimes = data3.fastFightTimes;
                    this.meltenTimes = data3.meltenTimes;
                }
            }
        }

        /// <summary>
        /// Server counterpart of LoadTaskList: runs the same resolve, redraw-if-under-three and
        /// finished-list steps on guildTaskListData. When that entry is null, both lists keep their
        /// contents, though RefreshData still runs.
        /// </summary>
        public void LoadListFromServer(JsonData data)
        {
            XLua.DelegateBridge bridge = __Hotfix0_LoadListFromServer;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp10(this, data);
            }
            else
            {
                JsonData data2 = data["guildTaskListData"];
                if (data2 != null)
                {
                    this.CurrentGuildTaskDic.Clear();
                    this.FinishedGuildTaskList.Clear();
                    // CurrentData is serialized back to text and parsed into save records; the
                    // slot numbering and the under-three check then work as in LoadTaskList.
                    List<GuildTaskSaveData> curList = JsonHelper.JsonToClasses<GuildTaskSaveData>(data2["CurrentData"].ToString());
                    if (curList != null)
                    {
                        for (int i = 1; i <= curList.Count; i++)
                        {
                            GuildTaskInfo info = this.AllGuildTaskList.Find(t => t.ID == curList[i - 1].ID);
                            if (info != null)
                            {
                                this.CurrentGuildTaskDic.Add(i, info.GetCopy());
                            }
                        }
                    }
                    if (this.CurrentGuildTaskDic.Count < 3)
                    {
                        this.CurrentGuildTaskDic.Clear();
                        for (int i = 1; i <= 3; i++)
                        {
                            this.CurrentGuildTaskDic.Add(i, this.GetRandomTask());
                        }
                        this.SaveTaskList();
                    }
                    List<GuildTaskSaveData> finList = JsonHelper.JsonToClasses<GuildTaskSaveData>(data2["FinishData"].ToString());
                    if (finList != null)
                    {
                        for (int i = 0; i < finList.Count; i++)
                        {
                            GuildTaskInfo info2 = this.AllGuildTaskList.Find(t => t.ID == finList[i].ID);
                            if (info2 != null)
                            {
                                this.FinishedGuildTaskList.Add(info2.GetCopy());
                            }
                        }
                    }
                }
                this.RefreshData();
            }
        }
    }
}
