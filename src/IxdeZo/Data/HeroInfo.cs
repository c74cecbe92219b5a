using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's hero: who it is, its currencies, level and what it owns.
    /// </summary>
    public class HeroInfo
    {
        public const int StartBagCapacity = 30;

        public string HeroUUID;

        public int ID;

        public HeroType HeroType;

        public string UserHeroName;

        public int FrameID;

        public ObscuredInt CurLevel;

        public ObscuredInt CurExp;

        public ObscuredInt Gold;

        public ObscuredInt Diamond;

        public ObscuredInt CurrentHonour;

        public ObscuredInt TotalHonour;

        public ObscuredInt CurMaxStage;

        public ObscuredInt TotalPower;

        public int BagCapacity = StartBagCapacity;

        public int UnlockedGeniusNum = 1;

        public int UnlockedSkillSlotNum = 1;

        public ObscuredInt LeftAttribute;

        public ObscuredInt UnSavedAttriNum;

        public int CurrentPvpRank;

        public int BonusScore;

        public int StageRank;

        public int PowerRank;

        public int BonusRank;

        public Dictionary<ItemInfo, ObscuredInt> ItemInfoList = new Dictionary<ItemInfo, ObscuredInt>();

        public List<EquipInfo> BagEquipList = new List<EquipInfo>();

        public Dictionary<EquipPos, EquipInfo> EquipedList = new Dictionary<EquipPos, EquipInfo>();

        public Dictionary<EquipPos, RefineInfo> PosRefineData = new Dictionary<EquipPos, RefineInfo>();

        public Dictionary<EquipPos, EquipInfo> MakeEquipList = new Dictionary<EquipPos, EquipInfo>();

        public Dictionary<int, ObscuredInt> GeniusFragList = new Dictionary<int, ObscuredInt>();

        public List<SkillInfo> SkillList = new List<SkillInfo>();

        public Dictionary<int, SkillInfo> SkillSlotInfo = new Dictionary<int, SkillInfo>();

        public List<ArtifactInfo> ArtifactList = new List<ArtifactInfo>();

        public List<FashionInfo> BagFashionList = new List<FashionInfo>();

        public List<int> StageChestGetList = new List<int>();

        public string RoleName
        {
            get { return this.UserHeroName; }
        }

        /// <summary>
        /// Experience needed for the next level: 100 at level 1, growing by 50 a level.
        /// </summary>
        public int LvlUpNeedExp
        {
            get { return 100 + 50 * ((int)this.CurLevel - 1); }
        }

        public int MaxLevel
        {
            get { return 100; }
        }

        public bool ReachCurMaxLevel
        {
            get { return this.CurLevel >= this.MaxLevel; }
        }

        public bool IsBagFull
        {
            get { return this.BagEquipList.Count >= this.BagCapacity; }
        }

        /// <summary>
        /// A new hero of the given class, with the plain starting values.
        /// </summary>
        public static HeroInfo CreateNew(HeroType heroType, string heroName)
        {
            HeroInfo hero = new HeroInfo();
            hero.HeroUUID = Guid.NewGuid().ToString("N");
            hero.ID = (int)heroType;
            hero.HeroType = heroType;
            hero.UserHeroName = heroName;
            hero.FrameID = 1;
            hero.CurLevel = 1;
            hero.CurExp = 0;
            hero.Gold = 1000;
            hero.Diamond = 100;
            hero.CurMaxStage = 1;
            for (int i = 1; i <= 4; i++)
            {
                hero.SkillSlotInfo[i] = null;
            }
            return hero;
        }

        /// <summary>
        /// Adds experience and levels up while it reaches the need, up to the max level.
        /// </summary>
        public void AddExp(int exp)
        {
            this.CurExp += exp;
            bool levelUp = false;
            while (!this.ReachCurMaxLevel && this.CurExp >= this.LvlUpNeedExp)
            {
                this.CurExp -= this.LvlUpNeedExp;
                this.CurLevel++;
                levelUp = true;
            }
            if (levelUp)
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "LevelUp");
            }
        }

        public bool ContainsSkill(SkillInfo skill)
        {
            return this.SkillList.Exists(s => s.Id == skill.Id);
        }

        public void GainSkill(SkillInfo skill)
        {
            if (this.ContainsSkill(skill) || skill.CurrentLevel <= 0)
            {
                return;
            }
            this.SkillList.Add(skill);
            Singleton<MessageManager>.Instance.CastEvent("Data", "GainSkill");
        }

        /// <summary>
        /// Puts an owned skill into a slot; a skill sits in one slot at most.
        /// </summary>
        public void EquipSkill(int slot, SkillInfo skill)
        {
            foreach (int key in new List<int>(this.SkillSlotInfo.Keys))
            {
                if (this.SkillSlotInfo[key] != null && this.SkillSlotInfo[key].Id == skill.Id)
                {
                    this.SkillSlotInfo[key].IsSelect = false;
                    this.SkillSlotInfo[key] = null;
                }
            }
            SkillInfo owned = this.SkillList.Find(s => s.Id == skill.Id);
            if (owned == null)
            {
                return;
            }
            owned.IsSelect = true;
            this.SkillSlotInfo[slot] = owned;
            Singleton<MessageManager>.Instance.CastEvent("Data", "EquipSkill");
        }

        public const int GeniusSlotCount = 6;

        public List<GeniusInfo> GeniusList = new List<GeniusInfo>();

        /// <summary>
        /// The talent in each slot (slots count from 1; null for an empty slot).
        /// </summary>
        public Dictionary<int, GeniusInfo> GeniusSlotInfo = new Dictionary<int, GeniusInfo>();

        public ObscuredInt FriendCoin;

        public bool ContainsGenius(GeniusInfo genius)
        {
            return this.GeniusList.Exists(g => g.Id == genius.Id);
        }

        public void AddGeniusFrag(int geniusId, int num)
        {
            ObscuredInt have;
            this.GeniusFragList.TryGetValue(geniusId, out have);
            this.GeniusFragList[geniusId] = have + num;
            Singleton<MessageManager>.Instance.CastEvent("Data", "GeFragChange");
        }

        public void ExpendGeniusFrag(int geniusId, int num)
        {
            this.GeniusFragList[geniusId] = this.GeniusFragList[geniusId] - num;
            Singleton<MessageManager>.Instance.CastEvent("Data", "GeFragChange");
        }

        /// <summary>
        /// Creates a talent the hero lacks from its fragments: a copy of the table's talent, which
        /// Unlock raises to its first level. Refused while the fragments are too few.
        /// </summary>
        public bool GainNewGenius(GeniusInfo genius)
        {
            if (this.ContainsGenius(genius) || !genius.IsLevelUpAvailable)
            {
                return false;
            }
            genius.Unlock();
            this.GeniusList.Add(genius);
            Singleton<MessageManager>.Instance.CastEvent("Data", "GainNewGenius");
            this.SaveGeniusData();
            return true;
        }

        /// <summary>
        /// Puts an owned talent into a slot. A slot holds one talent and a talent sits in one
        /// slot: the slot's old talent and the talent's old slot are emptied.
        /// </summary>
        public void EquipGenius(int slotId, GeniusInfo genius)
        {
            GeniusInfo owned = this.GeniusList.Find(g => g.Id == genius.Id);
            if (owned == null || !this.GeniusSlotInfo.ContainsKey(slotId))
            {
                return;
            }
            foreach (int key in new List<int>(this.GeniusSlotInfo.Keys))
            {
                if (this.GeniusSlotInfo[key] != null && this.GeniusSlotInfo[key].Id == owned.Id)
                {
                    this.GeniusSlotInfo[key] = null;
                }
            }
            if (this.GeniusSlotInfo[slotId] != null)
            {
                this.GeniusSlotInfo[slotId].IsEquiped = false;
            }
            owned.IsEquiped = true;
            this.GeniusSlotInfo[slotId] = owned;
            Singleton<MessageManager>.Instance.CastEvent("Data", "EquipGenius");
            Singleton<MessageManager>.Instance.CastEvent("TotalPower", "Genius");
            this.SaveGeniusData();
        }

        public void UnEquipGenius(int slotId)
        {
            GeniusInfo genius;
            if (!this.GeniusSlotInfo.TryGetValue(slotId, out genius) || genius == null)
            {
                return;
            }
            genius.IsEquiped = false;
            this.GeniusSlotInfo[slotId] = null;
            Singleton<MessageManager>.Instance.CastEvent("Data", "UnEquipGenius");
            Singleton<MessageManager>.Instance.CastEvent("TotalPower", "Genius");
            this.SaveGeniusData();
        }

        /// <summary>
        /// A whole talent as a reward: a talent the hero lacks joins at its first level, one
        /// already owned turns into its fragments (ChangeFragNum each).
        /// </summary>
        public void AddGenius(int geniusId, int num)
        {
            GeniusInfo genius = Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusId);
            if (genius == null)
            {
                return;
            }
            if (!this.ContainsGenius(genius))
            {
                GeniusInfo owned = genius.GetCopy();
                owned.SetCurrentLevel(owned.InitLevel);
                this.GeniusList.Add(owned);
                num--;
                Singleton<MessageManager>.Instance.CastEvent("Data", "GainNewGenius");
            }
            if (num > 0)
            {
                this.AddGeniusFrag(geniusId, genius.ChangeFragNum * num);
            }
            this.SaveGeniusData();
        }

        public void SaveGeniusData()
        {
            Singleton<GeniusManager>.Instance.SaveHeroGenius(this);
        }
    }
}
