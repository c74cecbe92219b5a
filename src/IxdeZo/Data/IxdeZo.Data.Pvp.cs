/*
 * Holds the PvP-side views of another player's hero. PvpSimpleInfo extends HeroInfo with fight
 * power, rank, card type, privilege and a packed upgrade level, and PvpRecordInfo stores one past
 * PvP match. A PvpSimpleInfo is first built from a JSON summary or from explicit values. Each
 * Refresh method then reads one section of a server JSON reply and rebuilds the matching HeroInfo
 * collection from scratch. Both classes split the stored upgrade level into an upgrade count and a
 * reborn count in the same way.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJSON;
using LitJson;

namespace IxdeZo.Data
{
   public class PvpSimpleInfo : HeroInfo
    {
        public int FightPower { get; set; }

        /// <summary>
        /// Returns null until RefreshPetData has run at least once, because nothing else assigns
        /// the backing dictionary.
        /// </summary>
        public override Dictionary<int, PetInfo> CurrentPetSlot
        {
            get
            {
                return currentPetSlot;
            }
        }

        /// <summary>
        /// Takes half the stored level and rounds it up: a stored 5 gives 5/2 + 5%2 = 2 + 1 = 3,
        /// while RebornLevel gives 2, so an odd stored value means one more upgrade than rebirths.
        /// </summary>
        public override int UpgradeLevel
        {
            get
            {
                return upgradeLevel/2 + upgradeLevel%2;
            }
        }

        public int RebornLevel
        {
            get
            {
                return upgradeLevel / 2;
            }
        }

        public int TotalLevel
        {
            get
            {
                return upgradeLevel;
            }
        }

        public int CardType;

        public int Privilege;

        private Dictionary<int, PetInfo> currentPetSlot;

        //不一定有意义，给请求时带入用
        protected int upgradeLevel;

        /// <summary>
        /// Every value is read through ToString and then parsed, so a non-numeric value makes
        /// int.Parse throw and the object is not built; HeroType accepts an enum name or its number
        /// as text, as Enum.Parse does.
        /// </summary>
        public PvpSimpleInfo(JsonData data)
        {
            HeroUUID = data["HeroUUID"].ToString();
            FightPower = int.Parse(data["Power"].ToString());
            UserHeroName = data["Name"].ToString();
            this.HeroType = (HeroType)Enum.Parse(typeof(HeroType), data["HeroType"].ToString());
            CurLevel = (ObscuredInt)int.Parse(data["CurLevel"].ToString());
            CurrentPvpRank = int.Parse(data["PvpRank"].ToString());
            CardType = int.Parse(data["CardType"].ToString());
            Privilege = int.Parse(data["Privilege"].ToString());
            upgradeLevel = int.Parse(data["UpgradeLevel"].ToString());
            CurMaxStage = (ObscuredInt)int.Parse(data["CurMaxStage"].ToString());
            BonusScore = int.Parse(data["BonusScore"].ToString());
        }

        public PvpSimpleInfo(string uuId, int fightPower, string name, HeroType heroType, int curLevel, int pvpRank, int cardType, int privilege, int upgradeLevel, int curMaxStage, int bonusScore)
        {
            HeroUUID = uuId;
            FightPower = fightPower;
            UserHeroName = name;
            this.HeroType = heroType;
            CurLevel = (ObscuredInt)curLevel;
            CurrentPvpRank = pvpRank;
            CardType = cardType;
            Privilege = privilege;
            this.upgradeLevel = upgradeLevel;
            CurMaxStage = (ObscuredInt)curMaxStage;
            BonusScore = bonusScore;
        }

        public PvpSimpleInfo()
        {

        }

        /// <summary>
        /// Reads and writes the inherited curMaxStage field with no extra logic, so assignments
        /// from the constructors and RefreshDetail land there.
        /// </summary>
        public override ObscuredInt CurMaxStage
        {
            get
            {
                return curMaxStage;
            }

            set
            {
                curMaxStage = value;
            }
        }

        public void RefreshDetail(int curStage, int pvpRank, int Bonus)
        {
            CurMaxStage = (ObscuredInt)curStage;
            CurrentPvpRank = pvpRank;
            BonusScore = Bonus;
        }

        /// <summary>
        /// 刷新gensiu
        /// </summary>
        public void RefreshGeniusSlot(JsonData data)
        {
            // The genius list is rebuilt before the slots, because each slot below is resolved by
            // searching it.
            GeniusList.Clear();
            List<GeniusSaveData> geniusData = ServerDataHelper.LoadServerDataList<GeniusSaveData>(data, "GeniusData");
            if (geniusData != null && geniusData.Count > 0)
            {
                geniusData.ForEach(geSaveData => GeniusList.Add(new GeniusInfo(geSaveData)));
            }

            GeniusSlotInfo.Clear();
            // Slots 1 to 6 always exist afterwards and are empty by default, so readers can index
            // any of them.
            for (int i = 1; i <= 6; i++)
            {
                GeniusSlotInfo.Add(i, null);
            }
            List<GeniusSlotSaveData> geniusSlotData = ServerDataHelper.LoadServerDataList<GeniusSlotSaveData>(data, "GeniusSlotData");
            if (geniusSlotData != null && geniusSlotData.Count > 0)
            {
                foreach (var item in geniusSlotData)
                {
                    // Save entries with a SlotID outside 1 to 6 are dropped; a GeniusID with no
                    // matching genius leaves its slot null, because Find returns null.
                    if (GeniusSlotInfo.ContainsKey(item.SlotID))
                    {
                        GeniusSlotInfo[item.SlotID] = GeniusList.Find(t => t.Id == item.GeniusID);
                    }
                }
            }

        }

        public void RefreshFashionData(JsonData data)
        {
            // Seeds the six body positions with null, so a position the server data leaves out
            // still exists as an empty entry.
            BodyFashionList.Clear();
            BodyFashionList.Add(FashionPos.Belt, null);
            BodyFashionList.Add(FashionPos.Bracer, null);
            BodyFashionList.Add(FashionPos.Helmet, null);
            BodyFashionList.Add(FashionPos.Mask, null);
            BodyFashionList.Add(FashionPos.Weapon, null);
            BodyFashionList.Add(FashionPos.Wing, null);

            List<FashionSaveData> fashionData = ServerDataHelper.LoadServerDataList<FashionSaveData>(data, "FashionData");
            LoadFashionData(null, fashionData);
        }

        public void RefreshPetData(JsonData data)
        {
            var petslot = data["HeroPetSlotData"];
            var tempList = new List<PetInfo>();
            List<PetSaveData> currentPetList = JsonHelper.JsonToClasses<PetSaveData>(petslot.ToString());

            // Builds a fresh PetInfo for every pet in the local pet table; this pool is what the
            // server's slot entries are matched against, and ResolveData then applies each entry's
            // state to its match.
            MonoSingleton<LocalData>.Instance.AllPetData.ForEach(t => tempList.Add(new PetInfo(t)));
            if (currentPetSlot == null)
            {
                currentPetSlot = new Dictionary<int, PetInfo>();
            }
            // Clearing rather than replacing keeps the same dictionary instance that
            // CurrentPetSlot may already have handed out.
            currentPetSlot.Clear();
            // Slot keys are assigned 1, 2, 3 and so on in the order of the server list, not taken
            // from the data.
            int petSlotIndex = 1;
            foreach (var item in currentPetList)
            {
                var abc = tempList.Find(t => { return t.PetID == item.PetId; });
                abc.ResolveData(item);
                currentPetSlot.Add(petSlotIndex, abc);
                petSlotIndex++;
            }
        }

        public void RefreshGuildData(JsonData data)
        {
            var guildData = data["GuildData"];
            // Created on the first call and reused on later calls.
            if (MySimpleGuildData == null)
            {
                MySimpleGuildData = new SimpleGuildData();
            }
            MySimpleGuildData.IsInGuild = bool.Parse(guildData["IsInGuild"].ToString());
            // When the player is not in a guild, the icon, level and name keep whatever values an
            // earlier call left.
            if (MySimpleGuildData.IsInGuild)
            {
                MySimpleGuildData.GuildIconID = (ObscuredInt)int.Parse(guildData["GuildIconID"].ToString());
                MySimpleGuildData.GuildLevel = (ObscuredInt)int.Parse(guildData["GuildLevel"].ToString());
                MySimpleGuildData.GuildName = guildData["GuildName"].ToString();
                MySimpleGuildData.IsInGuild = bool.Parse(guildData["IsInGuild"].ToString());
            }
        }
    }

    /// <summary>
    /// Describes one past PvP match against another hero: who the opponent was, when the match
    /// happened, whether it was won and how far the rank moved. FrameId, the time, result, rank
    /// delta, card type and privilege can change after construction; the other values cannot.
    /// </summary>
    public class PvpRecordInfo
    {
        public string UUID { get; private set; }

        public int FightPower { get; private set; }

        public string Name { get; private set; }

        public HeroType HeroType { get; private set; }

        public int FrameId { get; set; }

        public int CurLevel { get; private set; }

        public DateTime PvpMeetTime;

        public bool IsWin;

        public int RankDelta;

        public int CardType;

        public int Privilege;

        private int upgradeLevel;

        /// <summary>
        /// Uses the same split as PvpSimpleInfo: a stored 4 gives an UpgradeLevel of 2 and a
        /// RebornLevel of 2.
        /// </summary>
        public int UpgradeLevel
        {
            get
            {
                return upgradeLevel / 2 + upgradeLevel % 2;
            }
        }

        public int RebornLevel
        {
            get
            {
                return upgradeLevel / 2;
            }
        }

        public PvpRecordInfo(string uuId, int fightPower, string name, HeroType heroType, int curLevel, DateTime pvpMeetTime, bool isWin, int rankDelta, int cardType, int privilege, int upgradeLevel)
        {
            UUID = uuId;
            FightPower = fightPower;
            Name = name;
            this.HeroType = heroType;
            CurLevel = curLevel;
            PvpMeetTime = pvpMeetTime;
            IsWin = isWin;
            RankDelta = rankDelta;
            CardType = cardType;
            Privilege = privilege;
            this.upgradeLevel = upgradeLevel;
        }
    }
}
