/*
 * Mirrors the player's save parts on the server and keeps a local copy, ServerData, of what the
 * server holds. SendServerDataRequest subscribes once to the server manager's messages and sends a
 * login with the device ID. The "login" answer replaces ServerData with its "serverData" object
 * and passes the whole answer to AccountManager. Each Save method packs one or more keyed parts
 * into a JsonData object. The private Save(JsonData) writes every entry into ServerData before
 * sending that object as "saveData", so ServerData holds what the login returned plus everything
 * saved since.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Keeps the player's data on the server: each Save call sends its part under its own key
    /// ("saveData"), and the login ("login") hands back everything the server keeps.
    /// </summary>
    public class ServerDataManager : Singleton<ServerDataManager>
    {
        /// <summary>What the server kept for this account at the last login, by key.</summary>
        public JsonData ServerData = new JsonData();

        /// <summary>
        /// Set on the first request so OnServerMessage is added to OnServerMessageEvent only once,
        /// however often a login is sent.
        /// </summary>
        private bool listening;

        public int TotalKeyNum
        {
            // A new JsonData with no key set is not an object, so this gives 0 before any login
            // answer or save instead of counting it.
            get { return ServerData.IsObject ? ServerData.Count : 0; }
        }

        public void SendServerDataRequest()
        {
            if (!listening)
            {
                listening = true;
                MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += OnServerMessage;
            }
            JsonData data = new JsonData();
            data["deviceId"] = AccountManager.Instance.DeviceId;
            // The answer comes back through OnServerMessage, which reacts only to the "login"
            // event name.
            MonoSingleton<ServerManager>.Instance.Send("login", data, "login");
        }

        private void OnServerMessage(string eventName, JsonData data)
        {
            if (eventName == "login")
            {
                OnGetServerData(data);
            }
        }

        public void OnGetServerData(JsonData data)
        {
            // The server copy is replaced wholesale, dropping keys saved earlier. An answer
            // without "serverData" leaves an empty JsonData, for which ValidateLocalData and
            // TotalKeyNum report nothing kept.
            ServerData = ((IDictionary)data).Contains("serverData") ? data["serverData"] : new JsonData();
            // Runs after ServerData is replaced, so whatever AccountManager does with the full
            // answer already sees the new copy.
            Singleton<AccountManager>.Instance.OnLogin(data);
        }

        /// <summary>
        /// Whether the server keeps data under this key.
        /// </summary>
        public bool ValidateLocalData(string saveKey)
        {
            // IsObject is checked first because ServerData may still be an empty, typeless
            // JsonData.
            return ServerData.IsObject && ((IDictionary)ServerData).Contains(saveKey);
        }

        public void SaveDressStoreData(object normalStoreData, string mark)
        {
            JsonData data = new JsonData();
            // The refresh mark is kept as a plain string value beside the converted store rows.
            data["DressStoreData"] = ToJson(normalStoreData);
            data["DressLastRefreshTime"] = mark;
            Save(data);
        }

        public void SaveTaskData(object achievementData, object dailyData, object chestData)
        {
            JsonData data = new JsonData();
            // The three task parts travel in one message, so the server and ServerData get them
            // together.
            data["AchievementTaskData"] = ToJson(achievementData);
            data["DailyTaskData"] = ToJson(dailyData);
            data["ChestTaskData"] = ToJson(chestData);
            Save(data);
        }

        public void SaveGuildTaskData(object commonData)
        {
            Save("GuildTaskCommonData", commonData);
        }

        public void SaveGuildTaskList(object curTaskList, object hisTaskList)
        {
            JsonData data = new JsonData();
            data["GuildTaskList"] = ToJson(curTaskList);
            data["GuildTaskHistory"] = ToJson(hisTaskList);
            Save(data);
        }

        public void SaveSignUpData(object commonData)
        {
            Save("SignUpData", commonData);
        }

        public void SaveEDActivityData(object commonData, object activityDatas)
        {
            JsonData data = new JsonData();
            data["EDActivityCommonData"] = ToJson(commonData);
            data["EDActivityData"] = ToJson(activityDatas);
            Save(data);
        }

        public void SavePrivilegeData(object curDatas)
        {
            Save("PrivilegeData", curDatas);
        }

        public void SaveTurnPlateData(object datas)
        {
            Save("TurnPlateData", datas);
        }

        public void SavePurchaseActivityData(object data1, object data2)
        {
            JsonData data = new JsonData();
            data["PurchaseSumUpData"] = ToJson(data1);
            data["PurchaseDailyData"] = ToJson(data2);
            Save(data);
        }

        public void SaveSevenDayDiamondData(object data)
        {
            Save("SevenDayDiamondData", data);
        }

        public void SaveDevelopFundData(object data1, object data2)
        {
            JsonData data = new JsonData();
            data["DevelopFundCommonData"] = ToJson(data1);
            data["DevelopFundData"] = ToJson(data2);
            Save(data);
        }

        public void SaveTimeLimitedGiftData(object data, object data1, object data2, object data3, object data4)
        {
            JsonData json = new JsonData();
            json["TimeLimitedCommonData"] = ToJson(data);
            json["TimeLimitedGiftData"] = ToJson(data1);
            json["TimeLimitedLoginData"] = ToJson(data2);
            json["TimeLimitedConsumeData"] = ToJson(data3);
            json["TimeLimitedPurchaseData"] = ToJson(data4);
            Save(json);
        }

        public void SavePowerRankReward(object serverData)
        {
            Save("PowerRankRewardData", serverData);
        }

        public void SaveWeeklyActivityData(object weeklyTasks, object activityData)
        {
            JsonData data = new JsonData();
            data["WeeklyTaskData"] = ToJson(weeklyTasks);
            data["WeeklyActivityData"] = ToJson(activityData);
            Save(data);
        }

        /// <summary>
        /// The entry the server ranks this hero by (HeroUUID, Name, CurLevel, HeroType, Power,
        /// PvpRank, CurMaxStage, BonusScore, PvpDamage...).
        /// </summary>
        public void SaveRankInfo(JsonData rankInfo)
        {
            JsonData data = new JsonData();
            // Stored as given without ToJson, so ServerData holds the caller's own JsonData
            // object.
            data["RankInfo"] = rankInfo;
            Save(data);
        }

        /// <summary>
        /// Shorthand for a save of a single key; the value goes through ToJson like the multi-key
        /// saves.
        /// </summary>
        private void Save(string key, object value)
        {
            JsonData data = new JsonData();
            data[key] = ToJson(value);
            Save(data);
        }

        private void Save(JsonData data)
        {
            // Each key lands in ServerData at once, so ValidateLocalData sees it without another
            // login. Saving a key again overwrites the earlier value.
            foreach (DictionaryEntry entry in (IDictionary)data)
            {
                ServerData[(string)entry.Key] = (JsonData)entry.Value;
            }
            // The whole batch goes out as a single "saveData" message.
            MonoSingleton<ServerManager>.Instance.Send("saveData", data);
        }

        private static JsonData ToJson(object value)
        {
            // A null part stays null.
            if (value == null)
            {
                return null;
            }
            if (value is JsonData)
            {
                // JsonData passes through as the same object, unconverted.
                return (JsonData)value;
            }
            if (value is string)
            {
                // A string becomes a JSON string value and is not parsed. This is why
                // ServerDataHelper accepts a key whose value is text.
                return new JsonData((string)value);
            }
            // Any other object is round-tripped through LitJson. For example, a
            // List<MagicCardSaveData> becomes a JSON array of objects with their fields.
            return JsonMapper.ToObject(JsonMapper.ToJson(value));
        }

        public void SaveMagicCardData(List<MagicCardSaveData> cardDatas)
        {
            Save("MagicCardData", cardDatas);
        }

        public const string HeroDataKey = "HeroData";

        /// <summary>
        /// The saved hero (User.Save's text), which a start without a local save loads back.
        /// </summary>
        public void SaveHeroData(string heroJson)
        {
            // The hero text goes through the string branch of ToJson. The server keeps it as one
            // string value that has to be parsed again when read.
            Save(HeroDataKey, heroJson);
        }

        /// <summary>
        /// The hero's advance and rebirth step (UpgradeManager's save).
        /// </summary>
        public void SaveUpgradeData(object data)
        {
            // Uses UpgradeManager's own key so its save and this entry share one name.
            Save(UpgradeManager.SaveKey, data);
        }

        /// <summary>
        /// The hero's rank fields, which the server ranks the leaderboards by.
        /// </summary>
        public void SaveHeroCommonData(HeroCommonSaveData heroData)
        {
            // Goes through the general object branch of ToJson, so the server receives the hero's
            // fields as a JSON object.
            Save("HeroCommonData", heroData);
        }

        /// <summary>
        /// The seven-day event: its own state and each task's progress and claim.
        /// </summary>
        public void SaveHappySevenDayData(object data, object datas)
        {
            JsonData json = new JsonData();
            json["HappySevenDayData"] = ToJson(data);
            json["HappySevenData"] = ToJson(datas);
            Save(json);
        }

        /// <summary>
        /// The pet event: its chests' claims and its score and free draw.
        /// </summary>
        public void SavePetActivityData(object later, object now)
        {
            // The first argument fills the chest claims and the second the score and free draw,
            // despite their names.
            JsonData data = new JsonData();
            data["PetActivityChestData"] = ToJson(later);
            data["PetActivityData"] = ToJson(now);
            Save(data);
        }

        public void SaveWorldStoreData(object data)
        {
            Save("WorldStoreData", data);
        }

        /// <summary>
        /// The black store: its slots and refresh times (StoreManager's save).
        /// </summary>
        public void SaveCommonStoreData(object data)
        {
            // StoreManager.SaveKey is the same key StoreManager.LoadStoreServerData reads back
            // from the login's "serverData".
            Save(StoreManager.SaveKey, data);
        }
    }
}
