/*
 * Keeps the jewel table built from local data, the hero's bag of jewel counts, the jewels set in
 * the numbered sockets of each equipment position, and a merge list. Reading EquipJewelDic resizes
 * every position's sockets to the worn equipment, and the equip and unload methods reach sockets
 * through that property. Equip, unload and merge methods move counts between the bag, the sockets
 * and the hero's gold, then call AfterChange, which saves everything to PlayerPrefsX as JSON and
 * casts Data events. Load clears the hero state and rebuilds the bag and sockets from that JSON,
 * and it needs the table to be filled first.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The jewel table (by id), the jewels in the hero's bag (id to count), the jewels set in each
    /// equipment position (socket to jewel, null for an empty socket) and the merge list.
    /// </summary>
    public class JewelManager : Singleton<JewelManager>
    {
        /// <summary>
        /// Key under which PlayerPrefsX holds the whole JewelSave JSON.
        /// </summary>
        public const string SaveKey = "JewelData";

        /// <summary>
        /// How many identical jewels one merge takes.
        /// </summary>
        public const int MergeNum = 3;

        public Dictionary<int, JewelBaseInfo> AllJewelList = new Dictionary<int, JewelBaseInfo>();

        /// <summary>
        /// Jewel id to count. Plain int ids convert to ObscuredInt implicitly. Counts that drop to
        /// 0 stay as entries, and Save leaves them out.
        /// </summary>
        public Dictionary<ObscuredInt, ObscuredInt> JewelsBag = new Dictionary<ObscuredInt, ObscuredInt>();

        /// <summary>
        /// Either empty or the same jewel three times, because JewelLevelUp reads only element 0.
        /// </summary>
        public List<JewelBaseInfo> MeltJewelList = new List<JewelBaseInfo>();

        /// <summary>
        /// Per position, socket number (starting at 1) to the set jewel, or null for an empty
        /// socket.
        /// </summary>
        private Dictionary<EquipPos, Dictionary<ObscuredInt, JewelBaseInfo>> equipJewelDic = new Dictionary<EquipPos, Dictionary<ObscuredInt, JewelBaseInfo>>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            this.AllJewelList.Clear();
            foreach (JewelData data in MonoSingleton<LocalData>.Instance.JewelDataList)
            {
                JewelType type = (JewelType)System.Enum.Parse(typeof(JewelType), data.JewelType);
                // Super jewels get a SuperJewelInfo so they carry their skill. Enum.Parse throws
                // on a JewelType name it does not know.
                this.AllJewelList[data.ID] = type == JewelType.Super ? new SuperJewelInfo(data) : new JewelBaseInfo(data);
            }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.JewelsBag.Clear();
            this.MeltJewelList.Clear();
            // With the sockets cleared, the next read of EquipJewelDic builds empty ones sized to
            // the worn equipment.
            this.equipJewelDic.Clear();
        }

        /// <summary>
        /// The sockets of each position, one per socket of the equipment worn there (kept in
        /// place, so a held dictionary sees later changes).
        /// </summary>
        public Dictionary<EquipPos, Dictionary<ObscuredInt, JewelBaseInfo>> EquipJewelDic
        {
            get
            {
                foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
                {
                    // Every read syncs all positions, so reading the property also rewrites each
                    // worn equipment's EmptyJewelSlot.
                    this.SyncSockets(pos);
                }
                return this.equipJewelDic;
            }
        }

        /// <summary>
        /// The set jewels counted by id.
        /// </summary>
        public Dictionary<ObscuredInt, ObscuredInt> EquipedJewelList
        {
            get
            {
                Dictionary<ObscuredInt, ObscuredInt> outList = new Dictionary<ObscuredInt, ObscuredInt>();
                foreach (JewelBaseInfo jewel in this.EquipedJewelRecords)
                {
                    // Two sockets holding the same jewel id give that id a count of 2.
                    int num = outList.ContainsKey(jewel.Id) ? (int)outList[jewel.Id] : 0;
                    outList[jewel.Id] = num + 1;
                }
                return outList;
            }
        }

        /// <summary>
        /// Every set jewel, one entry a socket.
        /// </summary>
        public List<JewelBaseInfo> EquipedJewelRecords
        {
            get
            {
                List<JewelBaseInfo> outList = new List<JewelBaseInfo>();
                // Reads the field directly, without syncing, so it also includes jewels left in
                // sockets beyond the current equipment's count.
                foreach (Dictionary<ObscuredInt, JewelBaseInfo> sockets in this.equipJewelDic.Values)
                {
                    foreach (JewelBaseInfo jewel in sockets.Values)
                    {
                        if (jewel != null)
                        {
                            outList.Add(jewel);
                        }
                    }
                }
                return outList;
            }
        }

        public int GetBagNum(int jewelId)
        {
            ObscuredInt num;
            // An id with no entry reads as 0.
            return this.JewelsBag.TryGetValue(jewelId, out num) ? (int)num : 0;
        }

        public void AddJewel(int jewelId, int num)
        {
            // num may be negative. Entries that reach 0 are kept.
            this.JewelsBag[jewelId] = this.GetBagNum(jewelId) + num;
        }

        /// <summary>
        /// Sets a jewel from the bag into a socket; a jewel already there goes back to the bag.
        /// Only weapons take super jewels.
        /// </summary>
        public bool EquipJewel(JewelBaseInfo jewel, EquipPos pos, int posId)
        {
            Dictionary<ObscuredInt, JewelBaseInfo> sockets = this.EquipJewelDic[pos];
            // posId must be a socket that exists after the sync, and the bag must hold at least
            // one of the jewel.
            if (!sockets.ContainsKey(posId) || this.GetBagNum(jewel.Id) <= 0)
            {
                return false;
            }
            if (jewel.ThisJewelType == JewelType.Super && pos != EquipPos.Weapon)
            {
                return false;
            }
            // The old jewel returns to the bag before the new one leaves it. Re-setting the same
            // id with 1 in the bag goes 1 → 2 → 1, so the bag ends unchanged.
            if (sockets[posId] != null)
            {
                this.AddJewel(sockets[posId].Id, 1);
            }
            this.AddJewel(jewel.Id, -1);
            sockets[posId] = jewel;
            this.AfterChange("EquipJewel");
            return true;
        }

        public void UnEquipJewel(EquipPos pos, int posId)
        {
            Dictionary<ObscuredInt, JewelBaseInfo> sockets = this.EquipJewelDic[pos];
            if (sockets.ContainsKey(posId) && sockets[posId] != null)
            {
                this.AddJewel(sockets[posId].Id, 1);
                sockets[posId] = null;
                this.AfterChange("UnEquipJewel");
            }
        }

        public void UnloadOneEquipJewel(EquipPos pos)
        {
            // AfterChange runs even when no socket held a jewel, so this saves and casts events
            // every time.
            this.Unload(delegate(EquipPos p, JewelBaseInfo j) { return p == pos; });
            this.AfterChange("UnloadOneEquipJewel");
        }

        public void UnloadOneKindJewel(int jewelId)
        {
            this.Unload(delegate(EquipPos p, JewelBaseInfo j) { return j.Id == jewelId; });
            this.AfterChange("UnloadOneKindJewel");
        }

        public void UnloadAllJewel()
        {
            this.Unload(delegate(EquipPos p, JewelBaseInfo j) { return true; });
            this.AfterChange("UnloadAllJewel");
        }

        private void Unload(System.Func<EquipPos, JewelBaseInfo, bool> match)
        {
            foreach (KeyValuePair<EquipPos, Dictionary<ObscuredInt, JewelBaseInfo>> pair in this.EquipJewelDic)
            {
                // The keys are copied so the loop can assign to pair.Value without enumerating a
                // collection it is changing.
                foreach (ObscuredInt posId in new List<ObscuredInt>(pair.Value.Keys))
                {
                    JewelBaseInfo jewel = pair.Value[posId];
                    if (jewel != null && match(pair.Key, jewel))
                    {
                        this.AddJewel(jewel.Id, 1);
                        pair.Value[posId] = null;
                    }
                }
            }
        }

        /// <summary>
        /// The first-level attributes the common jewels of a position add.
        /// </summary>
        public FLAttribute GetJewelPosAttribute(EquipPos pos)
        {
            FLAttribute attri = new FLAttribute();
            foreach (JewelBaseInfo jewel in this.EquipJewelDic[pos].Values)
            {
                if (jewel != null && jewel.ThisJewelType == JewelType.Common)
                {
                    // Values add up per attribute. Two +5 jewels on the same attribute give 10,
                    // and super jewels are skipped.
                    attri.SetAttriValue(jewel.Attri, attri.GetAttriValue(jewel.Attri) + jewel.Value);
                }
            }
            return attri;
        }

        /// <summary>
        /// The first-level attributes all set jewels add.
        /// </summary>
        public FLAttribute GetAllJewelAttribute()
        {
            FLAttribute attri = new FLAttribute();
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                // Each position's common-jewel total is merged in through FLAttribute.Add.
                attri.Add(this.GetJewelPosAttribute(pos));
            }
            return attri;
        }

        public JewelBaseInfo GetSuperJewelPos(EquipPos pos)
        {
            // Returns the first super jewel in dictionary order. EquipJewel only ever puts super
            // jewels into Weapon sockets.
            foreach (JewelBaseInfo jewel in this.EquipJewelDic[pos].Values)
            {
                if (jewel != null && jewel.ThisJewelType == JewelType.Super)
                {
                    return jewel;
                }
            }
            return null;
        }

        /// <summary>
        /// The jewel three of this one merge into: the next id, same kind, one level up.
        /// </summary>
        public JewelBaseInfo GetNextLevelJewel(JewelBaseInfo jewel)
        {
            JewelBaseInfo next;
            // A level 1 jewel with id N merges into N+1 only if N+1 has the same effect and type
            // and is level 2. The top level of a kind has no such successor, so the result is
            // null.
            if (this.AllJewelList.TryGetValue(jewel.Id + 1, out next) && next.JewelEffectlType == jewel.JewelEffectlType
                && next.ThisJewelType == jewel.ThisJewelType && next.Level == jewel.Level + 1)
            {
                return next;
            }
            return null;
        }

        /// <summary>
        /// Chooses the jewel to merge: the merge list holds three of it.
        /// </summary>
        public void AddJewelToMeltList(JewelBaseInfo jewel)
        {
            // A top-level jewel cannot be chosen, and the merge list keeps its current contents.
            if (this.GetNextLevelJewel(jewel) == null)
            {
                MessageHelper.ShowShortMessage(new string[] { "该宝石已是最高等级！" });
                return;
            }
            this.MeltJewelList.Clear();
            // All three entries are the same object.
            for (int i = 0; i < MergeNum; i++)
            {
                this.MeltJewelList.Add(jewel);
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "AddJewelToMeltList");
        }

        public void ClearJewelList()
        {
            this.MeltJewelList.Clear();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ClearJewelList");
        }

        /// <summary>
        /// Merges three jewels of the merge list into one of the next level, for the jewel's price
        /// in gold. Too few jewels or too little gold changes nothing.
        /// </summary>
        public void JewelLevelUp()
        {
            if (this.MeltJewelList.Count == 0)
            {
                MessageHelper.ShowShortMessage(new string[] { "请选择要合成的宝石！" });
                return;
            }
            JewelBaseInfo jewel = this.MeltJewelList[0];
            // Only the bag count is checked, and the merge list's copies are not counted. A bag of
            // 2 shows the shortage message.
            if (this.GetBagNum(jewel.Id) < MergeNum)
            {
                MessageHelper.ShowShortMessage(new string[] { "宝石数量不足" + MergeNum + "个！" });
                return;
            }
            if (User.Me.CurHero.Gold < jewel.Price)
            {
                MessageHelper.ShowShortMessage(new string[] { "金币不足！" });
                return;
            }
            this.MergeOnce(jewel);
            // With 7 in the bag, a merge leaves 4 and the selection stays. With 4, a merge leaves
            // 1 and the list is cleared.
            if (this.GetBagNum(jewel.Id) < MergeNum)
            {
                this.MeltJewelList.Clear();
            }
            this.AfterChange("JewelChange");
            Singleton<MessageManager>.Instance.CastEvent("Data", "JewelLevelUp");
        }

        /// <summary>
        /// Merges every jewel of the bag that has three or more, lowest levels first, while the
        /// gold lasts.
        /// </summary>
        public void AutoJewelLevelUp()
        {
            List<JewelBaseInfo> jewels = new List<JewelBaseInfo>(this.AllJewelList.Values);
            // Sorting by id puts lower levels of a kind first, and their merge results land at
            // id+1, which the same pass reaches later. With enough gold, nine level 1 jewels
            // become three level 2 and then one level 3 in a single call.
            jewels.Sort(delegate(JewelBaseInfo x, JewelBaseInfo y) { return x.Id.CompareTo(y.Id); });
            int merged = 0;
            foreach (JewelBaseInfo jewel in jewels)
            {
                if (this.GetNextLevelJewel(jewel) == null)
                {
                    continue;
                }
                // The loop stops as soon as the bag drops below 3 or the gold is below this
                // jewel's price.
                while (this.GetBagNum(jewel.Id) >= MergeNum && User.Me.CurHero.Gold >= jewel.Price)
                {
                    this.MergeOnce(jewel);
                    merged++;
                }
            }
            // When nothing was merged, nothing is saved and the merge list is kept.
            if (merged == 0)
            {
                MessageHelper.ShowShortMessage(new string[] { "没有可以合成的宝石！" });
                return;
            }
            this.MeltJewelList.Clear();
            this.AfterChange("AutoJewelLevelUp");
        }

        private void MergeOnce(JewelBaseInfo jewel)
        {
            // Performs no checks of its own. Callers confirm the bag count, the gold, and, through
            // GetNextLevelJewel, that a next level exists.
            this.AddJewel(jewel.Id, -MergeNum);
            this.AddJewel(this.GetNextLevelJewel(jewel).Id, 1);
            User.Me.CurHero.Gold -= jewel.Price;
        }

        private void AfterChange(string key)
        {
            this.Save();
            // The Gold event is cast on every change, even when no gold was spent.
            Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            Singleton<MessageManager>.Instance.CastEvent("Data", key);
        }

        /// <summary>
        /// One socket per socket of the worn equipment; sockets past that are dropped when empty.
        /// </summary>
        private void SyncSockets(EquipPos pos)
        {
            Dictionary<ObscuredInt, JewelBaseInfo> sockets;
            if (!this.equipJewelDic.TryGetValue(pos, out sockets))
            {
                sockets = new Dictionary<ObscuredInt, JewelBaseInfo>();
                this.equipJewelDic[pos] = sockets;
            }
            int num = 0;
            // With no user, no hero or nothing worn at the position, num stays 0 and only empty
            // sockets are dropped.
            HeroInfo hero = User.Me == null ? null : User.Me.CurHero;
            if (hero != null && hero.EquipedList != null && hero.EquipedList.ContainsKey(pos) && hero.EquipedList[pos] != null)
            {
                num = hero.EquipedList[pos].JewelNum;
            }
            // Adds any missing sockets numbered 1 to num, and leaves existing ones untouched.
            for (int i = 1; i <= num; i++)
            {
                if (!sockets.ContainsKey(i))
                {
                    sockets[i] = null;
                }
            }
            foreach (ObscuredInt posId in new List<ObscuredInt>(sockets.Keys))
            {
                // A socket past num that still holds a jewel is kept until that jewel is unloaded.
                if (posId > num && sockets[posId] == null)
                {
                    sockets.Remove(posId);
                }
            }
            int filled = 0;
            foreach (JewelBaseInfo jewel in sockets.Values)
            {
                if (jewel != null)
                {
                    filled++;
                }
            }
            // With 3 sockets and 1 filled, EmptyJewelSlot becomes 2. Nothing is written when no
            // equipment is worn.
            if (num > 0)
            {
                hero.EquipedList[pos].EmptyJewelSlot = num - filled;
            }
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            // State is cleared first, so a missing save key leaves an empty bag and no sockets.
            this.InitNewHeroData();
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            JewelSave save = JsonMapper.ToObject<JewelSave>(PlayerPrefsX.GetString(SaveKey));
            for (int i = 0; save.BagIds != null && i < save.BagIds.Length; i++)
            {
                // BagIds and BagNums are parallel arrays that pair up by index.
                this.JewelsBag[save.BagIds[i]] = save.BagNums[i];
            }
            foreach (EquipJewelSaveData item in save.Equiped ?? new List<EquipJewelSaveData>())
            {
                EquipPos pos = (EquipPos)System.Enum.Parse(typeof(EquipPos), item.EquipPos);
                Dictionary<ObscuredInt, JewelBaseInfo> sockets = new Dictionary<ObscuredInt, JewelBaseInfo>();
                // The JSON object maps a socket number string to a jewel id string, with "" for an
                // empty socket.
                JsonData jewelData = JsonMapper.ToObject(item.JewelIDs);
                foreach (string key in jewelData.Keys)
                {
                    string id = jewelData[key].ToString();
                    // Every saved id must be in AllJewelList, so InitLocalData has to run before
                    // Load. Sockets hold the table's own instances.
                    sockets[int.Parse(key)] = string.IsNullOrEmpty(id) ? null : this.AllJewelList[int.Parse(id)];
                }
                this.equipJewelDic[pos] = sockets;
            }
        }

        public void Save()
        {
            JewelSave save = new JewelSave();
            List<int> ids = new List<int>();
            List<int> nums = new List<int>();
            foreach (KeyValuePair<ObscuredInt, ObscuredInt> pair in this.JewelsBag)
            {
                // Zero counts are left out, so they are absent after a reload rather than 0.
                if (pair.Value > 0)
                {
                    ids.Add(pair.Key);
                    nums.Add(pair.Value);
                }
            }
            save.BagIds = ids.ToArray();
            save.BagNums = nums.ToArray();
            save.Equiped = new List<EquipJewelSaveData>();
            foreach (KeyValuePair<EquipPos, Dictionary<ObscuredInt, JewelBaseInfo>> pair in this.equipJewelDic)
            {
                JsonData ids2 = new JsonData();
                ids2.SetJsonType(JsonType.Object);
                foreach (KeyValuePair<ObscuredInt, JewelBaseInfo> socket in pair.Value)
                {
                    // Writes the format Load reads back: an int socket key as a string, and "" for
                    // an empty socket.
                    ids2[((int)socket.Key).ToString()] = socket.Value == null ? "" : socket.Value.Id.ToString();
                }
                EquipJewelSaveData data = new EquipJewelSaveData();
                data.EquipPos = pair.Key.ToString();
                data.JewelIDs = ids2.ToJson();
                save.Equiped.Add(data);
            }
            // Each save overwrites the whole stored state under SaveKey.
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(save));
            PlayerPrefsX.Save();
        }

        /// <summary>
        /// The shape of the saved JSON: the bag as two parallel arrays, plus one entry per
        /// equipment position.
        /// </summary>
        public class JewelSave
        {
            public int[] BagIds;

            public int[] BagNums;

            public List<EquipJewelSaveData> Equiped;
        }
    }
}
