/*
 * Tracks spin counts for the reward plate: stage clears feed BossKillTimes, every tenth one grants
 * a spin, and GetPlateReward spends one by drawing from AllRewardInfo. AllRewardInfo is rebuilt
 * from account reset data, and a daily server refresh or a flagged reset calls ResetPlate. Each
 * change to the three counters goes through Save, which writes them locally and to
 * ServerDataManager; Load and LoadFromServer restore the same three values.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    using System.Collections;
    using System.Collections.Generic;
    using IxdeZo.Utils;
    using Utils;
    using Network;
    using LitJson;

    public class PlateRewardSaveData
    {
        public int TurnPlateAvailableTimes;
        public int TurnPlateTimes;
        public int BossKillTimes;
    }

    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TurnPlateManager : Singleton<TurnPlateManager>
    {
        private int m_turnPlateAvailableTimes;

        public int TurnPlateTimes;

        public int TurnPlateAvailableTimes
        {
            get { return m_turnPlateAvailableTimes; }
            set { m_turnPlateAvailableTimes = value; }
        }

        /// <summary>
        /// Granted minus used spins; with 2 granted and 1 spun this is 1.
        /// </summary>
        public int AvailableTimes
        {
            get { return TurnPlateAvailableTimes - TurnPlateTimes; }
        } 

        private int m_bossKillTimes;

        public int BossKillTimes
        {
            get { return m_bossKillTimes; }
            set { m_bossKillTimes = value; }
        }

        public bool IsActivityOpen;

        public List<PlateRewardInfo> AllRewardInfo = new List<PlateRewardInfo>();

        public void DataEventHandler(string key, Hashtable hash)
        {
            if (key == "StageClear" || key == "RushStage")
            {
                // Kills are only counted while fewer than 3 spins have been granted in total, so
                // spending spins does not reopen counting until ResetPlate.
                if (TurnPlateAvailableTimes < 3)
                {
                    BossKillTimes++;

                    // The tenth counted kill clears the counter and grants one more spin; at 2
                    // granted, ten more clears raise it to 3 and counting then stops.
                    if (BossKillTimes == 10)
                    {
                        BossKillTimes = 0;
                        TurnPlateAvailableTimes++;
                    }

                    Save();
                }

            }
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Stage");
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Data");
            Singleton<AccountManager>.Instance.ResetEvent +=HandleTimeRelateEvent;
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += OnServerMessage;
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += ResetPlate;
        }

        /// <summary>
        /// AllRewardInfo is cleared first so repeated reset events replace the table rather than
        /// append to it; the table arrives as a JSON string nested under plateReward.plateReward.
        /// </summary>
        private void HandleTimeRelateEvent(JsonData data)
        {
            AllRewardInfo.Clear();
            JsonData rewardtData = data["plateReward"];
            string plateRewatdStr = rewardtData["plateReward"].ToString();
            List<PlateRewardData> activityRewardData = JsonHelper.JsonToClasses<PlateRewardData>(plateRewatdStr);
            foreach (PlateRewardData rewardtInfo in activityRewardData)
            {
                AllRewardInfo.Add(new PlateRewardInfo(rewardtInfo));
            }

            // The flag is optional; only a present and true value resets the counters.
            if (((IDictionary)data).Contains("needRefreshCommonData"))
            {
                bool needRefreshActivity = (bool) data["needRefreshCommonData"];
                if (needRefreshActivity)
                {
                    ResetPlate();
                }
            }
        }

        private void OnServerMessage(string eventName, JsonData data)
        {
        }

        /// <summary>
        /// A new hero starts with no granted spins, while ResetPlate grants one.
        /// </summary>
        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            TurnPlateAvailableTimes = 0;
            BossKillTimes = 0;
            TurnPlateTimes = 0;
        }

        public void ResetPlate()
        {
            TurnPlateAvailableTimes = 1;
            TurnPlateTimes = 0;
            BossKillTimes = 0;
            Save();
        }

        /// <summary>
        /// Draws one entry, grants its reward, logs it and counts the spin, then broadcasts and
        /// saves; it does not check AvailableTimes itself.
        /// </summary>
        public PlateRewardInfo GetPlateReward()
        {
            var rewardResult = RandomHelper.GetRandomList(AllRewardInfo, 1);
            var result = rewardResult[0];
            RewardHelper.GetReward(rewardResult[0].Reward, RewardSourceType.Activity);
            RewardHelper.RewardFigureOut("幸运转盘", IxviVexDataLog.ChangeType.DiamondPlate, new CommonRewardData[] { result.Reward }); 
            TurnPlateTimes++;
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetPlateReward");
            Save();
            return result;
        }

        /// <summary>
        /// Draws from the caller's list without granting, counting or saving anything.
        /// </summary>
        public PlateRewardInfo GetPlateReward(List<PlateRewardInfo> theList)
        {
            var rewardResult = RandomHelper.GetRandomList(theList, 1);
            var result = rewardResult[0];
            return result;
        }

        /// <summary>
        /// Snapshots the counters into one record written under the _PlateData local key and sent
        /// to the server.
        /// </summary>
        public void Save()
        {
            PlateRewardSaveData data = new PlateRewardSaveData();
            data.BossKillTimes = BossKillTimes;
            data.TurnPlateAvailableTimes = TurnPlateAvailableTimes;
            data.TurnPlateTimes = TurnPlateTimes;

            LocalSaveDataManager.Instance.SaveHeroData("_PlateData", data);

            ServerDataManager.Instance.SaveTurnPlateData(data);
        }

        /// <summary>
        /// Without a local save the counters keep their current values.
        /// </summary>
        [SingletonData("LoadData")]
        public void Load()
        {

            var data = LocalSaveDataManager.Instance.LoadHeroData<PlateRewardSaveData>("_PlateData");

            if (data != null)
            {
                BossKillTimes = data.BossKillTimes;
                TurnPlateAvailableTimes = data.TurnPlateAvailableTimes;
                TurnPlateTimes = data.TurnPlateTimes;
            }

        }

        /// <summary>
        /// The server payload holds the record as a JSON string under plateData.plateReward and
        /// overwrites all three counters.
        /// </summary>
        public void LoadFromServer(JsonData data)
        {
            JsonData plateData = data["plateData"];
            PlateRewardSaveData m_data = JsonHelper.Deserialize<PlateRewardSaveData>(plateData["plateReward"].ToString());
            
            BossKillTimes = m_data.BossKillTimes;
            TurnPlateAvailableTimes = m_data.TurnPlateAvailableTimes;
            TurnPlateTimes = m_data.TurnPlateTimes;

        }

    }

}
