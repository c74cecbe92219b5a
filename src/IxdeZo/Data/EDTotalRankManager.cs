/*
 * Keeps client-side copies of several leaderboards fetched from the server, and tracks power-rank
 * reward chests built from local tables. Each Get*Rank method either sends a request or, if its
 * list was refreshed within timeLimit minutes, just casts the "Data" event again so listeners
 * reread the cached list. OnServerMessage routes each reply to a handler that rebuilds the
 * matching list, stamps its refresh time and casts the same event key, so listeners see one path
 * either way. Chest definitions come from LocalData, grouped by ID. Saved progress from disk or
 * server is then applied only to chests that already exist, so the definitions must be built
 * before Load or LoadFromServer runs.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;
using LitJson;
using ClientModelDefine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Networking;
using IxdeZo.Data;
namespace IxdeZo.Data
{
    [XLua.LuaCallCSharp, XLua.Hotfix]
    public class EDTotalRankManager : Singleton<EDTotalRankManager>
    {
        /// <summary>
        /// Cache lifetime in minutes, compared against TimeSpan.TotalMinutes in every Get*Rank
        /// method.
        /// </summary>
        private int timeLimit = 1;

        public List<RankRewardInfo> PowerRankRewardInfo = new List<RankRewardInfo>();
        /// <summary>
        /// Keyed by chest ID; AddDataToDic merges every table row with the same ID into one entry.
        /// </summary>
        public Dictionary<int,RankChestInfo> AllRankChestInfo = new Dictionary<int,RankChestInfo>();
        public List<RankRewardInfo> PvpDamageRewardInfo = new List<RankRewardInfo>();

        /// <summary>
        /// These lists are cleared and refilled by the handlers whenever a valid array arrives, so
        /// references to them stay the same across refreshes.
        /// </summary>
        public List<PvpSimpleInfo> PowerRank = new List<PvpSimpleInfo>();
        public List<ActivityPowerInfo> ActivityPowerRank = new List<ActivityPowerInfo>();
        public List<PvpSimpleInfo> StageRank = new List<PvpSimpleInfo>();
        public List<PvpSimpleInfo> BonusRank = new List<PvpSimpleInfo>();
        public List<PvpDamageAccountInfo> PvpDamageRank = new List<PvpDamageAccountInfo>();
        public List<GuildTotalPowerInfo> GuildTotalPowerRank = new List<GuildTotalPowerInfo>();

        /// <summary>
        /// Filled from the "myRank" object of the guild reply; it stays null until the first guild
        /// reply arrives.
        /// </summary>
        public GuildTotalPowerInfo MyGuild;

        /// <summary>
        /// DateTime.MinValue, also the default, means never fetched, which forces the next Get*Rank
        /// call to contact the server.
        /// </summary>
        public DateTime TotalPowerRefreshTime { get; set; }
        public DateTime TotalStageRefreshTime { get; set; }
        public DateTime TotalBonusRefreshTime { get; set; }
        public DateTime TotalPvpDamageRefreshTime { get; set; }
        public DateTime GuildTotalPowerRefreshTime { get; set; }
        public DateTime ActivityPowerRefreshTime { get; set; }

        /// <summary>
        /// True when at least one chest is completed but not yet received; an empty dictionary
        /// gives false.
        /// </summary>
        public bool HasPowerRankPrice
        {
            get
            {
                foreach (var chest in AllRankChestInfo)
                {
                    if (chest.Value.IsCompleted && chest.Value.IsReceived == false)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// Only "FinalAttriChange" is acted on; it keeps every chest's CurrentValue in step with
        /// the latest MaxFight.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "FinalAttriChange")
            {
                RefreshPowerFight();
            }
        }

        [SingletonData("Init", new string[] { "IxdeZo.Data.ItemManager.InitLocalData", "IxdeZo.Data.EquipManager.InitLocalData", "IxdeZo.Data.GeniusManager.InitLocalData", "IxdeZo.Data.JewelManager.InitLocalData", "IxdeZo.Data.PetManager.InitLocalData", "IxdeZo.Data.FashionManager.InitLocalData" })]
        public override void InitLocalData()
        {
            // Clearing first lets this run again without duplicating rewards or chests.
            this.PowerRankRewardInfo.Clear();
            this.AllRankChestInfo.Clear();
            this.PvpDamageRewardInfo.Clear();
            MonoSingleton<LocalData>.Instance.PowerRankRewardList.ForEach((RankRewardData t) => {
                this.PowerRankRewardInfo.Add(new RankRewardInfo(t));
            });
            MonoSingleton<LocalData>.Instance.PvpDamageRewardList.ForEach((RankRewardData t) => {
                this.PvpDamageRewardInfo.Add(new RankRewardInfo(t));
            });
            // Several rows can share one chest ID; AddDataToDic turns them into a single chest
            // with several rewards.
            MonoSingleton<LocalData>.Instance.RankChestList.ForEach((EDActivityData t) =>{
                this.AddDataToDic(t, this.AllRankChestInfo);
            });
        }

        [SingletonData("InitEventListener", new string[] { })]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnServerMessage;
            this.Register("Data");
        }

        /// <summary>
        /// The keys match the third argument given to Send in the Get*Rank methods, so each reply
        /// reaches its own handler.
        /// </summary>
        public void OnServerMessage(string key, JsonData json)
        {
            if (key == "getPowerRank")
            {
                HandlerPowerRank(json);
            }
            if (key == "getActivityPowerRank")
            {
                HandlerActivityPowerRank(json);
            }
            if (key == "getStageRank")
            {
                HandlerStageRank(json);
            }
            if (key == "getBonusRank")
            {
                HandlerBonusRank(json);
            }
            if (key == "getPvpDamageRank")
            {
                HandlerPvpDamageRank(json);
            }
            if (key == "getGuildTotalPowerRank")
            {
                HandlerGuildTotalPowerRank(json);
            }
        }

        /// <summary>
        /// Only the refresh stamps are reset; the cached lists keep their contents until the next
        /// reply replaces them.
        /// </summary>
        public void ResetRankData()
        {
            this.TotalPowerRefreshTime = DateTime.MinValue;
            this.TotalStageRefreshTime = DateTime.MinValue;
            this.TotalBonusRefreshTime = DateTime.MinValue;
            this.TotalPvpDamageRefreshTime = DateTime.MinValue;
            this.GuildTotalPowerRefreshTime = DateTime.MinValue;
            this.ActivityPowerRefreshTime = DateTime.MinValue;
        }

        public void GetPowerRank()
        {
            // The request is sent if the stamp is before 1900 (never fetched) or at least
            // timeLimit minutes old. Example: refreshed at 10:00:00, a call at 10:00:40 gives 0.67
            // minutes and casts the cached event, while a call at 10:01:00 gives 1.0 and sends a
            // request.
            if ( this.TotalPowerRefreshTime < new DateTime(1900,1,1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.TotalPowerRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                // The request names only the current hero's UUID; the reply's "myRank" is written
                // back onto that same hero.
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getPowerRank", jsonData, "getPowerRank");
            }
            else
            {
                // Casts the same key the reply handler would, so the UI handles cached and fresh
                // data alike.
                Singleton<MessageManager>.Instance.CastEvent("Data", "getPowerRank");
            }
        }

        /// <summary>
        /// Same cache rule as GetPowerRank, using ActivityPowerRefreshTime.
        /// </summary>
        public void GetActivityPowerRank()
        {
            if (this.ActivityPowerRefreshTime < new DateTime(1900, 1, 1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.ActivityPowerRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getActivityPowerRank", jsonData, "getActivityPowerRank");
            }
            else
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "getActivityPowerRank");
            }
        }

        /// <summary>
        /// Same cache rule, using TotalStageRefreshTime.
        /// </summary>
        public void GetStageRank()
        {
            if (this.TotalStageRefreshTime < new DateTime(1900, 1, 1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.TotalStageRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getStageRank", jsonData, "getStageRank");
            }
            else
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "getStageRank");
            }
        }

        /// <summary>
        /// Same cache rule, using TotalBonusRefreshTime.
        /// </summary>
        public void GetBonusRank()
        {
            if (this.TotalBonusRefreshTime < new DateTime(1900, 1, 1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.TotalBonusRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getBonusRank", jsonData, "getBonusRank");
            }
            else
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "getBonusRank");
            }
        }


        /// <summary>
        /// Same cache rule, using TotalPvpDamageRefreshTime.
        /// </summary>
        public void GetPvpDamageRank()
        {
            if (this.TotalPvpDamageRefreshTime < new DateTime(1900, 1, 1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.TotalPvpDamageRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getPvpDamageRank", jsonData, "getPvpDamageRank");
            }
            else
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "getPvpDamageRank");
            }
        }

        /// <summary>
        /// The server key here is "getGuildTotalPowerRank", which differs from the method name.
        /// </summary>
        public void GetGuildPowerRank()
        {
            if (this.GuildTotalPowerRefreshTime < new DateTime(1900, 1, 1) || (MonoSingleton<ServerManager>.Instance.CurrentServerTime - this.GuildTotalPowerRefreshTime).TotalMinutes >= (double)timeLimit)
            {
                JsonData jsonData = new JsonData();
                jsonData["HeroUUID"] = User.Me.CurHero.HeroUUID;
                MonoSingleton<ServerManager>.Instance.Send("getGuildTotalPowerRank", jsonData, "getGuildTotalPowerRank");
            }
            else
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "getGuildTotalPowerRank");
            }
        }

        /// <summary>
        /// "myRank" is parsed and the stamp is set before the array check. If "pvpRank" is not an
        /// array, only an error is logged, and calls within the next minute then cast the event
        /// over the old list.
        /// </summary>
        private void HandlerPowerRank(JsonData data)
        {
            var pvpArray = data["pvpRank"];
            // int.Parse throws if "myRank" is not an integer string, and in that case nothing
            // below runs.
            User.Me.CurHero.PowerRank = int.Parse(data["myRank"].ToString());
            this.TotalPowerRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.PowerRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var pvpinfo = CreateSimplePvpInfo(pvpArray[i], "power");
                    this.PowerRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getPowerRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend power rank request");
            }
        }

        /// <summary>
        /// This reply has no "myRank"; each entry carries only HeroUUID, Name and CurrentRank, so
        /// CreateSimplePvpInfo is not used here.
        /// </summary>
        private void HandlerActivityPowerRank(JsonData data)
        {
            var pvpArray = data["pvpRank"];
            this.ActivityPowerRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.ActivityPowerRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var theID = pvpArray[i]["HeroUUID"].ToString();
                    var theName = pvpArray[i]["Name"].ToString();
                    var rank = int.Parse(pvpArray[i]["CurrentRank"].ToString());
                    var pvpinfo = new ActivityPowerInfo(theID, theName,rank);
                    this.ActivityPowerRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getActivityPowerRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend power rank request");
            }
        }

        /// <summary>
        /// Same pattern as HandlerPowerRank, but writes the hero's StageRank and tags entries
        /// "stage".
        /// </summary>
        private void HandlerStageRank(JsonData data)
        {
            var pvpArray = data["pvpRank"];
            var myRank = int.Parse(data["myRank"].ToString());
            User.Me.CurHero.StageRank = myRank;
            this.TotalStageRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.StageRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var pvpinfo = CreateSimplePvpInfo(pvpArray[i], "stage");
                    this.StageRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getStageRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend friend request");
            }
        }
        /// <summary>
        /// Same pattern, writing the hero's BonusRank and tagging entries "bonus".
        /// </summary>
        private void HandlerBonusRank(JsonData data)
        {
            var pvpArray = data["pvpRank"];

            User.Me.CurHero.BonusRank = int.Parse(data["myRank"].ToString());

            this.TotalBonusRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.BonusRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var pvpinfo = CreateSimplePvpInfo(pvpArray[i], "bonus");
                    this.BonusRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getBonusRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend friend request");
            }
        }
        /// <summary>
        /// The array is read from "guildTotalPowerRank", not "pvpRank". Here "myRank" is a whole
        /// object, not a number, and it and each entry are deserialized straight into
        /// GuildTotalPowerInfo from their JSON text.
        /// </summary>
        private void HandlerGuildTotalPowerRank(JsonData data)
        {
            var pvpArray = data["guildTotalPowerRank"];

            this.MyGuild = JsonHelper.Deserialize<GuildTotalPowerInfo>(data["myRank"].ToJson());

            this.GuildTotalPowerRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.GuildTotalPowerRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var pvpinfo = JsonHelper.Deserialize<GuildTotalPowerInfo>(pvpArray[i].ToJson());
                    this.GuildTotalPowerRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getGuildTotalPowerRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend friend request");
            }
        }
        /// <summary>
        /// Same pattern, but entries hold only id, name, PvpRank and PvpDamage, built by
        /// CreatePvpDamageInfo.
        /// </summary>
        private void HandlerPvpDamageRank(JsonData data)
        {
            var pvpArray = data["pvpRank"];

            User.Me.CurHero.PvpDamageRank = int.Parse(data["myRank"].ToString());

            this.TotalPvpDamageRefreshTime = MonoSingleton<ServerManager>.Instance.CurrentServerTime;
            if (pvpArray.GetJsonType() == JsonType.Array)
            {
                this.PvpDamageRank.Clear();
                for (var i = 0; i < pvpArray.Count; i++)
                {
                    var pvpinfo = CreatePvpDamageInfo(pvpArray[i]);
                    this.PvpDamageRank.Add(pvpinfo);
                }
                Singleton<MessageManager>.Instance.CastEvent("Data", "getPvpDamageRank");
            }
            else
            {
                UnityEngine.Debug.LogError("Invalid jsonArray data when refresh recommend friend request");
            }
        }

        /// <summary>
        /// Builds a full leaderboard entry. The required fields go through int.Parse or Enum.Parse
        /// and throw if malformed. "type" picks which rank field receives CurrentRank: for example,
        /// "stage" with CurrentRank "12" sets StageRank to 12, and any other type leaves all three
        /// unset.
        /// </summary>
        private PvpSimpleInfo CreateSimplePvpInfo(JsonData data, string type)
        {
            var id = data["HeroUUID"].ToString();
            var theName = data["Name"].ToString();
            var level = int.Parse(data["CurLevel"].ToString());
            // Enum.Parse accepts either a HeroType member name or its numeric value as text.
            var typeID = (HeroType)Enum.Parse(typeof(HeroType), data["HeroType"].ToString());
            var power = int.Parse(data["Power"].ToString());
            var playerRank = int.Parse(data["PvpRank"].ToString());
            var upgradeLevel = 0;
            // JsonData is checked as an IDictionary so that a missing optional key defaults to 0
            // instead of failing on the indexer lookup.
            if (((IDictionary)data).Contains("UpgradeLevel"))
                upgradeLevel = int.Parse(data["UpgradeLevel"].ToString());
            var cardID = 0;
            if (((IDictionary)data).Contains("CardType"))
                cardID = int.Parse(data["CardType"].ToString());
            var privilegeLvle = 0;
            if (((IDictionary)data).Contains("Privilege"))
                privilegeLvle = int.Parse(data["Privilege"].ToString());
            // CurMaxStage and BonusScore are required for every list that uses this builder, power
            // and stage included.
            var dungeonID = int.Parse(data["CurMaxStage"].ToString());
            var bonusScore = int.Parse(data["BonusScore"].ToString());
            var pvpInfo = new PvpSimpleInfo(id, power, theName, typeID, level, playerRank, cardID, privilegeLvle, upgradeLevel, dungeonID, bonusScore);
            switch (type)
            {
                case "bonus":
                    pvpInfo.BonusRank = int.Parse(data["CurrentRank"].ToString());
                    break;
                case "power":
                    pvpInfo.PowerRank = int.Parse(data["CurrentRank"].ToString());
                    break;
                case "stage":
                    pvpInfo.StageRank = int.Parse(data["CurrentRank"].ToString());
                    break;
            }
            return pvpInfo;
        }
        /// <summary>
        /// Reads only the four fields the damage leaderboard needs; a bad number in PvpDamage or
        /// PvpRank throws from int.Parse.
        /// </summary>
        private PvpDamageAccountInfo CreatePvpDamageInfo(JsonData data)
        {
            var id = data["HeroUUID"].ToString();
            var theName = data["Name"].ToString();
            var pvpDamage = int.Parse(data["PvpDamage"].ToString());
            var playerRank = int.Parse(data["PvpRank"].ToString());
            return new PvpDamageAccountInfo(id, theName, playerRank, pvpDamage);
        }

        /// <summary>
        /// The first row for an ID creates the chest from that row; later rows with the same ID
        /// only add their reward to its RewardList. Example: rows (ID 3, reward A) and (ID 3,
        /// reward B) give one chest 3, with B appended after whatever the constructor set up from
        /// the first row.
        /// </summary>
        private void AddDataToDic(EDActivityData data, Dictionary<int, RankChestInfo> theDic)
        {
            if (theDic.ContainsKey(data.ID) == true)
            {
                // RewardType must be a CommonRewardType member name or number, otherwise
                // Enum.Parse throws and stops the whole ForEach.
                theDic[data.ID].RewardList.Add(
                    new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), 
                    data.RewardID, 
                    data.RewardNum));
            }
            else
            {
                theDic.Add(data.ID, new RankChestInfo(data));
            }
        }


        /// <summary>
        /// Rebuilds only the chests, dropping any loaded progress; the two reward lists are left as
        /// they are.
        /// </summary>
        [SingletonData("NewHeroData", new string[] { })]
        public override void InitNewHeroData()
        {
            this.AllRankChestInfo.Clear();
            MonoSingleton<LocalData>.Instance.RankChestList.ForEach((EDActivityData t) => {
                this.AddDataToDic(t, this.AllRankChestInfo);
            });
        }

        /// <summary>
        /// Every chest gets the same MaxFight value, so completion is judged against the player's
        /// best fight power.
        /// </summary>
        public void RefreshPowerFight()
        {
            foreach (var bossBox in this.AllRankChestInfo)
            {
                bossBox.Value.CurrentValue = Singleton<GameStatisticsData>.Instance.MaxFight;
            }
        }

        /// <summary>
        /// Clears every received flag and recomputes current values, but does not save; Save must
        /// be called for the reset to persist.
        /// </summary>
        public void ResetPowerRankData()
        {
            foreach (var bossBox in this.AllRankChestInfo)
            {
                bossBox.Value.IsReceived = false;
            }
            RefreshPowerFight();
        }

        /// <summary>
        /// Saving follows the claim so the received state is stored before the event tells
        /// listeners the reward was taken. PetActivityManager is saved here as well.
        /// </summary>
        public void GetChestReward(RankChestInfo chest)
        {
            chest.GetReward();
            this.Save();
            Singleton<PetActivityManager>.Instance.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetRankChestReward");
        }

        /// <summary>
        /// Writes one snapshot per chest, in dictionary order, to local hero data under
        /// "PowerRankReward" and sends the same list to the server.
        /// </summary>
        public void Save()
        {
            List<EDActivitySaveData> activityData = new List<EDActivitySaveData>();
            foreach (var chest in this.AllRankChestInfo)
            {
                activityData.Add(chest.Value.GetSaveData());
            }
            LocalSaveDataManager.Instance.SaveHeroData("PowerRankReward", activityData);
            Singleton<ServerDataManager>.Instance.SavePowerRankReward(activityData);
        }

        [SingletonData("LoadData", new string[] { })]
        public void Load()
        {
            List<EDActivitySaveData> activityData = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("PowerRankReward");
            if (activityData != null)
            {
                foreach (var data in activityData)
                {
                    if (this.AllRankChestInfo.ContainsKey(data.ID))
                    {
                        this.AllRankChestInfo[data.ID].RefreshActivity(data);
                    }
                }
            }
        }

        /// <summary>
        /// Expects the progress nested as powerRankReward.PowerRankReward. The inner value's text
        /// is parsed as a list of save entries and applied like Load, skipping unknown IDs.
        /// </summary>
        public void LoadFromServer(JsonData data)
        {
            var powerRankReward = data["powerRankReward"];
            if (powerRankReward != null && powerRankReward["PowerRankReward"] != null)
            {
                var value = JsonHelper.JsonToClasses<EDActivitySaveData>(powerRankReward["PowerRankReward"].ToString());
                foreach (var data2 in value)
                {
                    if (this.AllRankChestInfo.ContainsKey(data2.ID))
                    {
                        this.AllRankChestInfo[data2.ID].RefreshActivity(data2);
                    }
                }
            }
        }
    }
}
