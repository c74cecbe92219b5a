/*
 * Holds the single player object and its current hero, and moves that hero between memory, the
 * player prefs and the server. Save flattens the hero into a HeroSaveData, writes it as JSON under
 * SaveKey and passes that text to ServerDataManager; Load reads it back and rebuilds the hero.
 * LoadFromServer copies the server's hero text into the prefs and then runs Load, and
 * LoadSavesFromServer afterwards lets each manager read and re-save its own part of the login
 * answer. Items are stored as parallel ID and count arrays.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using LitJson;
using UnityEngine;

namespace IxdeZo
{
    /// <summary>
    /// The player (Me) and the hero they play. The hero is saved in the player prefs and loaded
    /// back on the next start.
    /// </summary>
    public class User
    {
        public const string SaveKey = "User_CurHero";

        /// <summary>
        /// The static initializer creates this object, so Me is never null. CurHero stays null
        /// until CreateHero or a successful Load.
        /// </summary>
        private static User me = new User();

        public static User Me
        {
            get { return me; }
        }

        public HeroInfo CurHero;

        public static bool HasSavedHero
        {
            get { return PlayerPrefsX.HasKey(SaveKey); }
        }

        public void CreateHero(HeroType heroType, string heroName)
        {
            this.CurHero = HeroInfo.CreateNew(heroType, heroName);
            // Every known item gets a zero count before the first save, so lookups for any item in
            // AllItemDic find an entry.
            foreach (ItemInfo item in Singleton<ItemManager>.Instance.AllItemDic.Values)
            {
                this.CurHero.ItemInfoList[item] = 0;
            }
            this.Save();
        }

        public void Save()
        {
            // Without a hero there is nothing to write, so before CreateHero or Load this call
            // does nothing.
            if (this.CurHero == null)
            {
                return;
            }
            HeroSaveData data = new HeroSaveData();
            HeroInfo hero = this.CurHero;
            data.HeroUUID = hero.HeroUUID;
            data.HeroType = hero.HeroType.ToString();
            data.UserHeroName = hero.UserHeroName;
            data.FrameID = hero.FrameID;
            data.CurLevel = hero.CurLevel;
            data.CurExp = hero.CurExp;
            data.Gold = hero.Gold;
            data.Diamond = hero.Diamond;
            data.CurrentHonour = hero.CurrentHonour;
            data.TotalHonour = hero.TotalHonour;
            data.CurMaxStage = hero.CurMaxStage;
            data.BagCapacity = hero.BagCapacity;
            data.StageChestGetList = hero.StageChestGetList.ToArray();
            List<int> itemIds = new List<int>();
            List<int> itemNums = new List<int>();
            // Only counts above zero are written, as two arrays in step where ItemIds[i] goes with
            // ItemNums[i]. For example, 2 of item 101 and 5 of item 204 give [101, 204] and [2,
            // 5].
            foreach (KeyValuePair<ItemInfo, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> pair in hero.ItemInfoList)
            {
                if (pair.Value > 0)
                {
                    itemIds.Add(pair.Key.ID);
                    itemNums.Add(pair.Value);
                }
            }
            data.ItemIds = itemIds.ToArray();
            data.ItemNums = itemNums.ToArray();
            // HeroSaveData has no equipment fields; gear goes through the hero's own SaveGear.
            hero.SaveGear();
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
            // The server is sent the text just written to the prefs, so both copies hold the same
            // JSON.
            Singleton<ServerDataManager>.Instance.SaveHeroData(PlayerPrefsX.GetString(SaveKey));
            // A hero made before its managers hold their data has no power counted yet: it is
            // ranked from its next save (GameManager saves it once its power is counted).
            if (hero.TotalPower > 0)
            {
                // HeroCommonSaveData is built from the hero only when its TotalPower is above
                // zero.
                Singleton<ServerDataManager>.Instance.SaveHeroCommonData(new HeroCommonSaveData(hero));
            }
        }

        /// <summary>
        /// Loads the saved hero; false when there is none or it cannot be read.
        /// </summary>
        public bool Load()
        {
            if (!HasSavedHero)
            {
                return false;
            }
            HeroSaveData data;
            try
            {
                // A save that cannot be parsed is logged and reported as false instead of
                // throwing.
                data = JsonMapper.ToObject<HeroSaveData>(PlayerPrefsX.GetString(SaveKey));
            }
            catch (JsonException e)
            {
                Debug.LogError("User: the saved hero cannot be read: " + e.Message);
                return false;
            }
            // CreateNew builds a fresh hero of the saved type and name, and the saved fields are
            // then laid over it. A HeroType text that names no enum member makes Enum.Parse throw,
            // and that is not caught here.
            HeroInfo hero = HeroInfo.CreateNew((HeroType)System.Enum.Parse(typeof(HeroType), data.HeroType), data.UserHeroName);
            hero.HeroUUID = data.HeroUUID;
            hero.FrameID = data.FrameID;
            hero.CurLevel = data.CurLevel;
            hero.CurExp = data.CurExp;
            hero.Gold = data.Gold;
            hero.Diamond = data.Diamond;
            hero.CurrentHonour = data.CurrentHonour;
            hero.TotalHonour = data.TotalHonour;
            hero.CurMaxStage = data.CurMaxStage;
            hero.BagCapacity = data.BagCapacity;
            if (data.StageChestGetList != null)
            {
                hero.StageChestGetList.AddRange(data.StageChestGetList);
            }
            // As in CreateHero, every item is zeroed first, so items absent from the save still
            // have entries.
            foreach (ItemInfo item in Singleton<ItemManager>.Instance.AllItemDic.Values)
            {
                hero.ItemInfoList[item] = 0;
            }
            for (int i = 0; data.ItemIds != null && i < data.ItemIds.Length; i++)
            {
                // IDs that ItemManager no longer knows are skipped. ItemNums must be at least as
                // long as ItemIds, or the index throws.
                ItemInfo item = Singleton<ItemManager>.Instance.GetItemInfo(data.ItemIds[i]);
                if (item != null)
                {
                    hero.ItemInfoList[item] = data.ItemNums[i];
                }
            }
            this.CurHero = hero;
            hero.LoadGear();
            return true;
        }

        /// <summary>
        /// Loads the hero the server keeps for this account (the login answer's "serverData"),
        /// when there is none saved here; false when the server keeps none.
        /// </summary>
        public bool LoadFromServer(JsonData loginAnswer)
        {
            // The answer must be a JSON object holding a serverData key; null or anything else
            // means there is no server hero.
            if (loginAnswer == null || !loginAnswer.IsObject || !((System.Collections.IDictionary)loginAnswer).Contains("serverData"))
            {
                return false;
            }
            JsonData kept = loginAnswer["serverData"];
            if (!kept.IsObject || !((System.Collections.IDictionary)kept).Contains(ServerDataManager.HeroDataKey) || kept[ServerDataManager.HeroDataKey] == null)
            {
                return false;
            }
            // The server's hero text overwrites the prefs entry under SaveKey, and Load then
            // parses it just as it parses a local save.
            PlayerPrefsX.SetString(SaveKey, kept[ServerDataManager.HeroDataKey].ToString());
            PlayerPrefsX.Save();
            return this.Load();
        }

        /// <summary>
        /// After a hero loaded from the server, each manager reads its own save from the login
        /// answer (the part under its reader's key, which the server leaves out when it keeps
        /// none) and keeps it here as well.
        /// </summary>
        public void LoadSavesFromServer(JsonData loginAnswer)
        {
            // Each entry pairs a key of the login answer with a manager's reader and saver. The
            // reader gets the whole answer, not only the part under its key.
            LoadSave(loginAnswer, "dressStoreData", Singleton<DressStoreManager>.Instance.LoadDressStoreDataFromServer, Singleton<DressStoreManager>.Instance.Save);
            LoadSave(loginAnswer, "signUpSaveData", Singleton<SignUpManager>.Instance.LoadServerSignUpManagerData, Singleton<SignUpManager>.Instance.SaveSignUpManagerData);
            LoadSave(loginAnswer, "taskData", Singleton<EDTaskManager>.Instance.LoadServerSaveData, Singleton<EDTaskManager>.Instance.Save);
            LoadSave(loginAnswer, "guildTaskCommonData", Singleton<GuildTaskManager>.Instance.LoadServer, Singleton<GuildTaskManager>.Instance.Save);
            // GuildTaskManager appears twice, with separate keys for its common data and its task
            // list.
            LoadSave(loginAnswer, "guildTaskListData", Singleton<GuildTaskManager>.Instance.LoadListFromServer, Singleton<GuildTaskManager>.Instance.SaveTaskList);
            LoadSave(loginAnswer, "purchaseActivityData", Singleton<PurchaseActivityManager>.Instance.LoadServerData, Singleton<PurchaseActivityManager>.Instance.Save);
            // PurchaseActivityManager likewise has two keys: its activity data and its seven-day
            // data.
            LoadSave(loginAnswer, "purchaseSevenDaily", Singleton<PurchaseActivityManager>.Instance.LoadSevenDayData, Singleton<PurchaseActivityManager>.Instance.SaveSevenDayData);
            LoadSave(loginAnswer, "activityData", Singleton<EDActivityManager>.Instance.LoadServerData, Singleton<EDActivityManager>.Instance.Save);
            LoadSave(loginAnswer, "timeLimitedGift", Singleton<TimeLimitedGiftManager>.Instance.LoadFromServer, Singleton<TimeLimitedGiftManager>.Instance.Save);
            LoadSave(loginAnswer, "developFund", Singleton<DevelopFundManager>.Instance.LoadFromServer, Singleton<DevelopFundManager>.Instance.Save);
            LoadSave(loginAnswer, "privilegeRewardData", Singleton<PrivilegeManager>.Instance.LoadFromServer, Singleton<PrivilegeManager>.Instance.Save);
            LoadSave(loginAnswer, "weeklyActivityData", Singleton<WeeklyActivityManager>.Instance.LoadFromServer, Singleton<WeeklyActivityManager>.Instance.Save);
            LoadSave(loginAnswer, "plateData", Singleton<TurnPlateManager>.Instance.LoadFromServer, Singleton<TurnPlateManager>.Instance.Save);
            LoadSave(loginAnswer, "powerRankReward", Singleton<EDTotalRankManager>.Instance.LoadFromServer, Singleton<EDTotalRankManager>.Instance.Save);
        }

        private static void LoadSave(JsonData loginAnswer, string key, System.Action<JsonData> load, System.Action save)
        {
            // An absent key leaves that manager untouched. When the key is present, the manager
            // loads and then saves at once.
            if (((System.Collections.IDictionary)loginAnswer).Contains(key))
            {
                load(loginAnswer);
                save();
            }
        }

        /// <summary>
        /// The hero slots open on this account; a banner past them shows locked.
        /// </summary>
        public int HeroSlotNum = 1;

        /// <summary>
        /// Returns the field as it stands; nothing in this class raises it above its initial 1.
        /// </summary>
        public int GetUnlockedSlotNum()
        {
            return this.HeroSlotNum;
        }
    }

    /// <summary>
    /// What is saved of the hero.
    /// </summary>
    public class HeroSaveData
    {
        public string HeroUUID;
        /// <summary>
        /// The hero type is kept as the enum member's name, which Load turns back into the enum
        /// with Enum.Parse.
        /// </summary>
        public string HeroType;
        public string UserHeroName;
        public int FrameID;
        public int CurLevel;
        public int CurExp;
        public int Gold;
        public int Diamond;
        public int CurrentHonour;
        public int TotalHonour;
        public int CurMaxStage;
        public int BagCapacity;
        /// <summary>
        /// Load accepts a null StageChestGetList or ItemIds and treats either one as empty.
        /// </summary>
        public int[] StageChestGetList;
        public int[] ItemIds;
        public int[] ItemNums;
    }
}
