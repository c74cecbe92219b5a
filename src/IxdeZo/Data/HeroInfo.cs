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

        protected ObscuredInt curMaxStage;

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

        public Dictionary<int, EquipInfo> MakeEquipList = new Dictionary<int, EquipInfo>();

        public Dictionary<int, ObscuredInt> GeniusFragList = new Dictionary<int, ObscuredInt>();

        public List<SkillInfo> SkillList = new List<SkillInfo>();

        public Dictionary<int, SkillInfo> SkillSlotInfo = new Dictionary<int, SkillInfo>();

        public List<ArtifactInfo> ArtifactList = new List<ArtifactInfo>();

        public List<FashionInfo> BagFashionList = new List<FashionInfo>();

        public List<int> StageChestGetList = new List<int>();

        public virtual string RoleName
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
            hero.HeroName = IxdeZo.UI.HeroUIUtil.GetHeroTypeDes(heroType);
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
            hero.InitGearSlots();
            return hero;
        }

        /// <summary>
        /// Adds experience and levels up while it reaches the need, up to the max level; each
        /// level reached gives its free attribute points (the hero level table).
        /// </summary>
        public void AddExp(int exp)
        {
            this.CurExp += exp;
            bool levelUp = false;
            while (!this.ReachCurMaxLevel && this.CurExp >= this.LvlUpNeedExp)
            {
                this.CurExp -= this.LvlUpNeedExp;
                this.CurLevel++;
                int level = this.CurLevel;
                this.LeftAttribute += MonoSingleton<LocalData>.Instance.HeroLevelDataList.Find(d => d.Level == level).AttriPoint;
                levelUp = true;
            }
            if (levelUp)
            {
                Singleton<MessageManager>.Instance.CastEvent("TotalPower", "Attri");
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

        public const int EnlargeBagStep = 10;

        public ObscuredInt MeltValue;

        public int TopPvpRank;

        public Dictionary<int, int> MakeEquipMeltCost = new Dictionary<int, int>();

        public Dictionary<FashionPos, FashionInfo> BodyFashionList = new Dictionary<FashionPos, FashionInfo>();

        /// <summary>
        /// The attribute points the player has put in and saved.
        /// </summary>
        public FLAttribute AddedAttribute = new FLAttribute();

        /// <summary>
        /// The attribute points put in but not saved yet.
        /// </summary>
        public FLAttribute UnSavedAttribute = new FLAttribute();

        /// <summary>
        /// Every equip and costume slot present (empty ones hold null), every slot with its refine.
        /// </summary>
        public void InitGearSlots()
        {
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                if (!this.EquipedList.ContainsKey(pos))
                {
                    this.EquipedList[pos] = null;
                }
                if (!this.PosRefineData.ContainsKey(pos))
                {
                    RefineInfo refine = new RefineInfo();
                    refine.EquipPosition = pos;
                    this.PosRefineData[pos] = refine;
                }
                Singleton<EquipRefineManager>.Instance.RefreshRefineInfo(this.PosRefineData[pos]);
            }
            foreach (FashionPos pos in System.Enum.GetValues(typeof(FashionPos)))
            {
                if (!this.BodyFashionList.ContainsKey(pos))
                {
                    this.BodyFashionList[pos] = null;
                }
            }
            // The forge's three slots start empty; the forge fills an empty one with an offer.
            for (int id = 1; id <= 3; id++)
            {
                if (!this.MakeEquipList.ContainsKey(id))
                {
                    this.MakeEquipList[id] = null;
                    this.MakeEquipMeltCost[id] = 0;
                }
            }
        }

        /// <summary>
        /// Level points plus what the player added and saved plus the worn pieces' colour
        /// attributes.
        /// </summary>
        private FLAttribute UniversalFLAttribute
        {
            get
            {
                FLAttribute attri = new FLAttribute();
                foreach (FLAttri key in System.Enum.GetValues(typeof(FLAttri)))
                {
                    attri.SetAttriValue(key, 5f + this.attriGrowth.GetAttriValue(key) * (int)this.CurLevel);
                }
                attri.Add(this.userBaseFLAttribute);
                attri.Add(this.AddedAttribute);
                foreach (EquipInfo equip in this.EquipedList.Values)
                {
                    if (equip != null)
                    {
                        attri.Add(equip.ColorAttribute);
                    }
                }
                if (User.Me != null && User.Me.CurHero == this)
                {
                    attri.Add(Singleton<JewelManager>.Instance.GetAllJewelAttribute());
                }
                return attri;
            }
        }

        /// <summary>
        /// Combat attributes from the first-level ones, the worn pieces, their slots' refines and
        /// the costumes' bonuses (a share of the total).
        /// </summary>
        private SLAttribute UniversalAttribute
        {
            get
            {
                FLAttribute fl = this.FinalFLAttribute;
                SLAttribute attri = new SLAttribute();
                attri.HP = 100f + 20f * fl.Stamina + 10f * (int)this.CurLevel;
                attri.PhyAttack = 2f * fl.Strength;
                attri.MagAttack = 2f * fl.Intelligence;
                attri.Armour = fl.Stamina + fl.Strength * 0.5f;
                attri.MagicRes = fl.Spirit;
                attri.Critical = fl.Luck;
                attri.Dodge = fl.Agility * 0.5f;
                attri.Hit = fl.Agility;
                attri.Tenacity = fl.Spirit * 0.5f;
                foreach (KeyValuePair<EquipPos, EquipInfo> pair in this.EquipedList)
                {
                    if (pair.Value != null)
                    {
                        attri.Add(pair.Value.BaseAttribute);
                        attri.Add(this.PosRefineData[pair.Key].GetCurFinalRefineAttri(this.HeroType));
                    }
                }
                foreach (FashionInfo fashion in this.BodyFashionList.Values)
                {
                    if (fashion == null)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<SLAttri, float> bonus in fashion.BonusDic)
                    {
                        attri.SetAttri(bonus.Key, attri.GetAttri(bonus.Key) * (1f + bonus.Value));
                    }
                }
                return attri;
            }
        }

        /// <summary>
        /// Seconds between attacks: agility shortens it.
        /// </summary>
        public float AttackInterval
        {
            get { return 1.5f / (1f + this.FinalFLAttribute.Agility / 200f); }
        }

        /// <summary>
        /// Sets TotalPower from the final attributes.
        /// </summary>
        public void RefreshPower()
        {
            this.TotalPower = Singleton<EquipManager>.Instance.GetPoint(this.FinalAttribute);
        }

        private void OnGearChange(string key)
        {
            this.RefreshPower();
            Singleton<MessageManager>.Instance.CastEvent("Data", "FinalAttriChange");
            Singleton<MessageManager>.Instance.CastEvent("Data", key);
            User.Me.Save();
        }

        /// <summary>
        /// Puts a piece from the bag on; the piece worn in its slot goes back to the bag.
        /// </summary>
        public void WearEquip(EquipInfo equip)
        {
            if (!this.BagEquipList.Contains(equip))
            {
                return;
            }
            EquipInfo worn = this.EquipedList[equip.EquipPosition];
            this.BagEquipList.Remove(equip);
            if (worn != null)
            {
                worn.IsEquiped = false;
                this.BagEquipList.Add(worn);
            }
            equip.IsEquiped = true;
            equip.IsNew = false;
            this.EquipedList[equip.EquipPosition] = equip;
            this.OnGearChange("ChangeEquip");
        }

        /// <summary>
        /// Takes the piece off a slot into the bag; refused while the bag is full.
        /// </summary>
        public void GetOffEquip(EquipPos pos)
        {
            EquipInfo worn = this.EquipedList[pos];
            if (worn == null || this.IsBagFull)
            {
                return;
            }
            worn.IsEquiped = false;
            this.EquipedList[pos] = null;
            this.BagEquipList.Add(worn);
            this.OnGearChange("ChangeEquip");
        }

        public void WearFashion(FashionInfo fashion)
        {
            if (!this.BagFashionList.Contains(fashion))
            {
                return;
            }
            FashionInfo worn = this.BodyFashionList[fashion.FaPosition];
            if (worn != null)
            {
                worn.IsEquiped = false;
            }
            fashion.IsEquiped = true;
            fashion.IsNew = false;
            this.BodyFashionList[fashion.FaPosition] = fashion;
            this.OnGearChange("ChangeFashion");
        }

        public void GetOffFashion(FashionPos pos)
        {
            FashionInfo worn = this.BodyFashionList[pos];
            if (worn == null)
            {
                return;
            }
            worn.IsEquiped = false;
            this.BodyFashionList[pos] = null;
            this.OnGearChange("ChangeFashion");
        }

        /// <summary>
        /// Adds a piece to the bag even past its capacity (made or rewarded pieces are not lost).
        /// </summary>
        public void ForceAddEquipToBag(EquipInfo equip, bool isNew)
        {
            equip.IsNew = isNew;
            equip.IsEquiped = false;
            this.BagEquipList.Add(equip);
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetEquip");
            User.Me.Save();
        }

        /// <summary>
        /// Adds a costume to the hero's costumes, marked new.
        /// </summary>
        public void AddFashionToBag(FashionInfo fashion)
        {
            fashion.IsNew = true;
            fashion.IsEquiped = false;
            this.BagFashionList.Add(fashion);
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetFashion");
            User.Me.Save();
        }

        /// <summary>
        /// Ten more bag places for the diamonds the current capacity's step costs (the caller
        /// checks the diamonds).
        /// </summary>
        public void EnlargeBagCap()
        {
            this.AddDiamond(-(Singleton<CommonData>.Instance.EnlargeBagCost[this.BagCapacity]));
            this.BagCapacity += EnlargeBagStep;
            Singleton<MessageManager>.Instance.CastEvent("Data", "EnlargeBagCap");
            User.Me.Save();
        }

        public void AddNewItem(ItemInfo item, int num)
        {
            Singleton<ItemManager>.Instance.AddItem(item.ID, num);
            User.Me.Save();
        }

        public void RemoveItem(ItemInfo item, int num)
        {
            if (Singleton<ItemManager>.Instance.UseItem(item.ID, num))
            {
                User.Me.Save();
            }
        }

        /// <summary>
        /// Moves num points from the free points into the unsaved attribute.
        /// </summary>
        public void AddAttri(FLAttri attri, int num)
        {
            num = System.Math.Min(num, (int)this.LeftAttribute);
            if (num <= 0)
            {
                return;
            }
            this.LeftAttribute -= num;
            this.UnSavedAttriNum += num;
            this.UnSavedAttribute.SetAttriValue(attri, this.UnSavedAttribute.GetAttriValue(attri) + num);
            Singleton<MessageManager>.Instance.CastEvent("Data", "AddAttri");
        }

        /// <summary>
        /// Gives back num unsaved points of the attribute.
        /// </summary>
        public void MinusAttri(FLAttri attri, int num)
        {
            num = System.Math.Min(num, (int)this.UnSavedAttribute.GetAttriValue(attri));
            if (num <= 0)
            {
                return;
            }
            this.LeftAttribute += num;
            this.UnSavedAttriNum -= num;
            this.UnSavedAttribute.SetAttriValue(attri, this.UnSavedAttribute.GetAttriValue(attri) - num);
            Singleton<MessageManager>.Instance.CastEvent("Data", "AddAttri");
        }

        /// <summary>
        /// Keeps the unsaved points.
        /// </summary>
        public void SaveAttri()
        {
            this.AddedAttribute.Add(this.UnSavedAttribute);
            this.UnSavedAttribute = new FLAttribute();
            this.UnSavedAttriNum = 0;
            this.OnGearChange("ConfirmUnsavedAttri");
        }

        /// <summary>
        /// One refine level on a slot for its gold; refused at the rank's cap, over the hero's
        /// level or without the gold.
        /// </summary>
        public bool RefineLevelUp(EquipPos pos)
        {
            RefineInfo refine = this.PosRefineData[pos];
            EquipRefineManager manager = Singleton<EquipRefineManager>.Instance;
            int cost = manager.RefineGoldCostDic[refine.CurLevel];
            if (refine.ReachMaxLevel || refine.IsOverHeroLevel || this.Gold < cost)
            {
                return false;
            }
            this.Gold -= cost;
            refine.CurLevel++;
            manager.RefreshRefineInfo(refine);
            Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            this.OnGearChange("Refine");
            return true;
        }

        /// <summary>
        /// Raises a slot's rank at its cap, for the rank's gold and items.
        /// </summary>
        public bool RefineRankUp(EquipPos pos)
        {
            RefineInfo refine = this.PosRefineData[pos];
            EquipRefineManager manager = Singleton<EquipRefineManager>.Instance;
            if (!refine.ReachMaxLevel || !manager.CanPay(refine))
            {
                return false;
            }
            RefineRankUpInfo rankUp = manager.RefineRankUpDic[refine.CurRank + 1];
            this.Gold -= rankUp.GoldCost;
            foreach (KeyValuePair<ItemInfo, int> pair in rankUp.ExtraCostList)
            {
                Singleton<ItemManager>.Instance.UseItem(pair.Key.ID, pair.Value);
            }
            refine.CurRank++;
            manager.RefreshRefineInfo(refine);
            Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            this.OnGearChange("Refine");
            return true;
        }

        /// <summary>
        /// True when a worn slot can take a refine level now.
        /// </summary>
        public bool HaveAnyNormalRefine()
        {
            foreach (KeyValuePair<EquipPos, RefineInfo> pair in this.PosRefineData)
            {
                RefineInfo refine = pair.Value;
                if (this.EquipedList[pair.Key] != null && !refine.ReachMaxLevel && !refine.IsOverHeroLevel
                    && this.Gold >= Singleton<EquipRefineManager>.Instance.RefineGoldCostDic[refine.CurLevel])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refines the worn slots one level at a time, lowest first, while gold lasts.
        /// </summary>
        public void QuickRefine()
        {
            bool any = true;
            while (any)
            {
                any = false;
                RefineInfo lowest = null;
                foreach (KeyValuePair<EquipPos, RefineInfo> pair in this.PosRefineData)
                {
                    RefineInfo refine = pair.Value;
                    if (this.EquipedList[pair.Key] != null && !refine.ReachMaxLevel && !refine.IsOverHeroLevel
                        && (lowest == null || refine.CurLevel < lowest.CurLevel))
                    {
                        lowest = refine;
                    }
                }
                if (lowest != null)
                {
                    any = this.RefineLevelUp(lowest.EquipPosition);
                }
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "QuickRefine");
        }

        public const string GearSaveKey = "User_CurHeroGear";

        /// <summary>
        /// Saves the gear: pieces in the bag and worn, costumes, refines, attribute points, melt value.
        /// </summary>
        public void SaveGear()
        {
            HeroGearSaveData data = new HeroGearSaveData();
            data.MeltValue = this.MeltValue;
            // Unsaved points are not kept: they go back to the free points.
            data.LeftAttribute = this.LeftAttribute + this.UnSavedAttriNum;
            data.AddedAttribute = new double[6];
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                data.AddedAttribute[(int)attri] = this.AddedAttribute.GetAttriValue(attri);
            }
            data.Equips = new List<EquipSaveData>();
            foreach (EquipInfo equip in this.BagEquipList)
            {
                data.Equips.Add(EquipSaveData.From(equip));
            }
            foreach (EquipInfo equip in this.EquipedList.Values)
            {
                if (equip != null)
                {
                    data.Equips.Add(EquipSaveData.From(equip));
                }
            }
            data.Fashions = new List<int>();
            data.WornFashions = new List<int>();
            foreach (FashionInfo fashion in this.BagFashionList)
            {
                data.Fashions.Add(fashion.FasionId);
                if (fashion.IsEquiped)
                {
                    data.WornFashions.Add(fashion.FasionId);
                }
            }
            data.RefineLevels = new List<int>();
            data.RefineRanks = new List<int>();
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                data.RefineLevels.Add(this.PosRefineData[pos].CurLevel);
                data.RefineRanks.Add(this.PosRefineData[pos].CurRank);
            }
            global::PlayerPrefsX.SetString(GearSaveKey, LitJson.JsonMapper.ToJson(data));
        }

        public void LoadGear()
        {
            this.InitGearSlots();
            if (!global::PlayerPrefsX.HasKey(GearSaveKey))
            {
                return;
            }
            HeroGearSaveData data = LitJson.JsonMapper.ToObject<HeroGearSaveData>(global::PlayerPrefsX.GetString(GearSaveKey));
            this.MeltValue = data.MeltValue;
            this.LeftAttribute = data.LeftAttribute;
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                this.AddedAttribute.SetAttriValue(attri, (float)data.AddedAttribute[(int)attri]);
            }
            foreach (EquipSaveData saved in data.Equips)
            {
                EquipInfo equip = saved.ToEquip();
                if (equip == null)
                {
                    continue;
                }
                if (equip.IsEquiped)
                {
                    this.EquipedList[equip.EquipPosition] = equip;
                }
                else
                {
                    this.BagEquipList.Add(equip);
                }
            }
            foreach (int id in data.Fashions)
            {
                FashionInfo fashion = Singleton<FashionManager>.Instance.GetFashionCopy(id);
                if (fashion == null)
                {
                    continue;
                }
                fashion.IsNew = false;
                this.BagFashionList.Add(fashion);
                if (data.WornFashions.Contains(id))
                {
                    fashion.IsEquiped = true;
                    this.BodyFashionList[fashion.FaPosition] = fashion;
                }
            }
            int i = 0;
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                this.PosRefineData[pos].CurLevel = data.RefineLevels[i];
                this.PosRefineData[pos].CurRank = data.RefineRanks[i];
                Singleton<EquipRefineManager>.Instance.RefreshRefineInfo(this.PosRefineData[pos]);
                i++;
            }
            this.RefreshPower();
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

        /// <summary>
        /// The hero's place on the arena damage board, as the server last said.
        /// </summary>
        public int PvpDamageRank;

        /// <summary>
        /// The farthest stage reached; an opponent's profile keeps its own.
        /// </summary>
        public virtual ObscuredInt CurMaxStage
        {
            get { return this.curMaxStage; }
            set { this.curMaxStage = value; }
        }

        /// <summary>
        /// The pets that follow the hero, by slot.
        /// </summary>
        public virtual Dictionary<int, PetInfo> CurrentPetSlot
        {
            get { return Singleton<PetManager>.Instance.CurrentPetSlot; }
        }

        /// <summary>
        /// Advances the hero has taken.
        /// </summary>
        public virtual int UpgradeLevel
        {
            get { return Singleton<UpgradeManager>.Instance.UpgradeLevel; }
        }

        /// <summary>
        /// The guild shown on the hero's profile.
        /// </summary>
        public SimpleGuildData MySimpleGuildData;

        /// <summary>
        /// Puts on the saved costumes: each piece found by id goes to its position.
        /// </summary>
        public void LoadFashionData(List<FashionSaveData> bagFashionList, List<FashionSaveData> wornFashionList)
        {
            if (bagFashionList != null)
            {
                this.BagFashionList.Clear();
                foreach (FashionSaveData save in bagFashionList)
                {
                    FashionInfo fashion = Singleton<FashionManager>.Instance.GetFashionCopy(save.FashionId);
                    if (fashion != null)
                    {
                        this.BagFashionList.Add(fashion);
                    }
                }
            }
            if (wornFashionList != null)
            {
                foreach (FashionSaveData save in wornFashionList)
                {
                    FashionInfo fashion = Singleton<FashionManager>.Instance.GetFashionCopy(save.FashionId);
                    if (fashion != null)
                    {
                        fashion.IsEquiped = true;
                        this.BodyFashionList[fashion.FaPosition] = fashion;
                    }
                }
            }
        }

        /// <summary>
        /// Fragments of a genius won in play (a boss's drop).
        /// </summary>
        public void GainGeniusFrag(int geniusId, int num)
        {
            this.AddGeniusFrag(geniusId, num);
        }

        /// <summary>
        /// Saves the hero's common state (claimed chests and the like) with the player.
        /// </summary>
        public void SaveCommonData()
        {
            User.Me.Save();
        }

        /// <summary>
        /// The class's name (the table's, not the player's).
        /// </summary>
        public string HeroName;

        /// <summary>
        /// First-level attributes gained a level (one of each by default).
        /// </summary>
        protected FLAttribute attriGrowth = new FLAttribute { Strength = 1f, Agility = 1f, Intelligence = 1f, Spirit = 1f, Stamina = 1f, Luck = 1f };

        public FLAttribute AttriGrowth
        {
            get { return this.attriGrowth; }
        }

        /// <summary>
        /// Points another player's hero put in, as its server record says (the own hero keeps them
        /// in AddedAttribute).
        /// </summary>
        protected FLAttribute userBaseFLAttribute = new FLAttribute();

        protected FLAttribute finalFLAttribute = new FLAttribute();

        protected SLAttribute finalAttribute = new SLAttribute();

        protected List<IxdeZo.DataInterface.ISkillData> _mySkillList = new List<IxdeZo.DataInterface.ISkillData>();

        private List<TotemInfo> _myOwnTotemInfo = new List<TotemInfo>();

        /// <summary>
        /// The stage reached in each dungeon, by dungeon id.
        /// </summary>
        public Dictionary<int, int> DungeonPassList = new Dictionary<int, int>();

        public int WinCount;

        public int LoseCount;

        /// <summary>
        /// Every equip, costume, skill and talent slot present (empty ones hold null).
        /// </summary>
        public virtual void InitClassData()
        {
            this.InitGearSlots();
            for (int i = 1; i <= 4; i++)
            {
                if (!this.SkillSlotInfo.ContainsKey(i))
                {
                    this.SkillSlotInfo[i] = null;
                }
            }
            for (int i = 1; i <= GeniusSlotCount; i++)
            {
                if (!this.GeniusSlotInfo.ContainsKey(i))
                {
                    this.GeniusSlotInfo[i] = null;
                }
            }
        }

        public virtual RoleTypeEnum RoleType
        {
            get { return RoleTypeEnum.Hero; }
        }

        /// <summary>
        /// The skills in the slots, in slot order.
        /// </summary>
        public virtual List<IxdeZo.DataInterface.ISkillData> MySkillList
        {
            get
            {
                this._mySkillList.Clear();
                List<int> slots = new List<int>(this.SkillSlotInfo.Keys);
                slots.Sort();
                foreach (int slot in slots)
                {
                    if (this.SkillSlotInfo[slot] != null)
                    {
                        this._mySkillList.Add(this.SkillSlotInfo[slot]);
                    }
                }
                return this._mySkillList;
            }
        }

        /// <summary>
        /// The pets that follow the hero into a fight.
        /// </summary>
        public virtual List<IxdeZo.DataInterface.IPetData> MyPetList
        {
            get
            {
                List<IxdeZo.DataInterface.IPetData> list = new List<IxdeZo.DataInterface.IPetData>();
                foreach (PetInfo pet in this.CurrentPetSlot.Values)
                {
                    if (pet != null)
                    {
                        list.Add(pet);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// The set jewels counted by id.
        /// </summary>
        public virtual Dictionary<ObscuredInt, ObscuredInt> MyJewelList
        {
            get { return Singleton<JewelManager>.Instance.EquipedJewelList; }
        }

        public virtual List<TotemInfo> MyTotemInfo
        {
            get { return this._myOwnTotemInfo; }
        }

        /// <summary>
        /// The pets the hero owns.
        /// </summary>
        public virtual List<PetInfo> MyPetInfoList
        {
            get { return Singleton<PetManager>.Instance.CurrentPetList; }
        }

        /// <summary>
        /// The skills of the set super jewels, each a copy.
        /// </summary>
        public virtual List<JewelSkillInfo> MyJewelSkillList
        {
            get
            {
                List<JewelSkillInfo> list = new List<JewelSkillInfo>();
                foreach (JewelBaseInfo jewel in Singleton<JewelManager>.Instance.EquipedJewelRecords)
                {
                    if (jewel.ThisJewelType == JewelType.Super)
                    {
                        list.Add(((SuperJewelInfo)jewel).ThisSkill.GetCopy());
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Level points with the class's growth, the points put in, worn colours and jewels.
        /// </summary>
        public virtual FLAttribute FinalFLAttribute
        {
            get { return this.UniversalFLAttribute; }
        }

        /// <summary>
        /// The combat attributes, worked out afresh on each read.
        /// </summary>
        public SLAttribute FinalAttribute
        {
            get
            {
                this.UpdateFinalAttribute();
                return this.finalAttribute;
            }
        }

        /// <summary>
        /// Works out the first-level and combat attributes every hero shares.
        /// </summary>
        protected void UpdateUniversalData()
        {
            this.finalFLAttribute = this.UniversalFLAttribute;
            this.finalAttribute = this.UniversalAttribute;
        }

        public virtual void UpdateFinalAttribute()
        {
            this.UpdateUniversalData();
        }

        /// <summary>
        /// Rebuilds the skills and slots from their saved forms; a slot whose skill is not among
        /// them is emptied.
        /// </summary>
        public void LoadSkillData(List<SkillSaveData> skillSaveDataList, List<SkillSlotSaveData> ssDataList)
        {
            this.SkillList.Clear();
            if (skillSaveDataList != null)
            {
                foreach (SkillSaveData save in skillSaveDataList)
                {
                    this.SkillList.Add(new SkillInfo(save));
                }
            }
            if (ssDataList != null)
            {
                foreach (SkillSlotSaveData ssData in ssDataList)
                {
                    this.SkillSlotInfo[ssData.SlotID] = this.SkillList.Find(s => s.Id == ssData.SkillID);
                }
            }
        }

        /// <summary>
        /// Adds delta diamonds (a cost is negative) and announces the count before and after.
        /// </summary>
        public void AddDiamond(int delta)
        {
            int oldDiamond = this.Diamond;
            this.Diamond += delta;
            Singleton<MessageManager>.Instance.CastEvent("Data", oldDiamond, (int)this.Diamond, "Diamond");
        }
    }
}

namespace IxdeZo.Data
{
    /// <summary>
    /// What is saved of the hero's gear.
    /// </summary>
    public class HeroGearSaveData
    {
        public int MeltValue;
        public int LeftAttribute;
        public double[] AddedAttribute;
        public List<EquipSaveData> Equips;
        public List<int> Fashions;
        public List<int> WornFashions;
        public List<int> RefineLevels;
        public List<int> RefineRanks;
    }

    /// <summary>
    /// A saved piece: its table row, colour, whether it is worn, and its attributes.
    /// </summary>
    public class EquipSaveData
    {
        public int ID;
        public string EquipColor;
        public bool IsEquiped;
        public bool IsNew;
        public int JewelNum;
        public double[] Base;
        public double[] Color;

        public static EquipSaveData From(EquipInfo equip)
        {
            EquipSaveData data = new EquipSaveData();
            data.ID = equip.ID;
            data.EquipColor = equip.EquipColor.ToString();
            data.IsEquiped = equip.IsEquiped;
            data.IsNew = equip.IsNew;
            data.JewelNum = equip.JewelNum;
            data.Base = new double[12];
            foreach (SLAttri attri in System.Enum.GetValues(typeof(SLAttri)))
            {
                data.Base[(int)attri] = equip.BaseAttribute.GetAttri(attri);
            }
            data.Color = new double[6];
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                data.Color[(int)attri] = equip.ColorAttribute.GetAttriValue(attri);
            }
            return data;
        }

        public EquipInfo ToEquip()
        {
            EquipInfo row = Singleton<EquipManager>.Instance.EquipList.Find(e => e.ID == this.ID);
            if (row == null)
            {
                return null;
            }
            EquipInfo equip = row.GetCopy();
            equip.EquipColor = (EquipColor)System.Enum.Parse(typeof(EquipColor), this.EquipColor);
            equip.IsEquiped = this.IsEquiped;
            equip.IsNew = this.IsNew;
            equip.JewelNum = this.JewelNum;
            equip.EmptyJewelSlot = this.JewelNum;
            equip.BaseAttribute = new SLAttribute();
            foreach (SLAttri attri in System.Enum.GetValues(typeof(SLAttri)))
            {
                equip.BaseAttribute.SetAttri(attri, (float)this.Base[(int)attri]);
            }
            equip.ColorAttribute = new FLAttribute();
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                equip.ColorAttribute.SetAttriValue(attri, (float)this.Color[(int)attri]);
            }
            return equip;
        }
    }
}
