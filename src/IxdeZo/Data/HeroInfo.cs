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
            if (this.ContainsSkill(skill))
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
    }
}
