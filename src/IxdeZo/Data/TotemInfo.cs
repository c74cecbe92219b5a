using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A totem of the hero, with the pets placed in its slots.
    /// </summary>
    public class TotemInfo
    {
        public int TotemId;

        public ObscuredInt CurLevel;

        public ObscuredInt CurRank;

        /// <summary>
        /// The pet in each of the totem's slots (slots count from 1).
        /// </summary>
        public Dictionary<int, PetInfo> InsidePetList = new Dictionary<int, PetInfo>();

        public TotemInfo()
        {
        }

        /// <summary>
        /// A saved totem, with its slots' pets found by id among the hero's pets.
        /// </summary>
        public TotemInfo(TotemSaveData save, List<PetInfo> petList)
        {
            this.TotemId = save.TotemId;
            this.CurLevel = save.CurLevel;
            this.CurRank = save.CurRank;
            if (save.PetIds == null)
            {
                return;
            }
            for (int i = 0; i < save.PetIds.Count; i++)
            {
                int petId = save.PetIds[i];
                this.InsidePetList[i + 1] = petList == null ? null : petList.Find(p => p.PetID == petId);
            }
        }

        /// <summary>
        /// Levels a rank holds: at each tenth level the next step is a rank-up.
        /// </summary>
        public const int LevelsPerRank = 10;

        public const int MaxSlotNum = 3;

        public string TotemName;

        public AdvGridType GridType;

        public SLAttri BonusAttriType;

        /// <summary>
        /// What one level adds of BonusAttriType, as the table writes it.
        /// </summary>
        public string BaseBonusAttri;

        public ItemInfo LevelUpItem;

        public ItemInfo RankUpItem;

        /// <summary>
        /// The bonus's growth at each rank.
        /// </summary>
        public Dictionary<int, float> GrowthDic = new Dictionary<int, float>();

        /// <summary>
        /// A new totem from its row: level 1, rank 0, its pet slots empty.
        /// </summary>
        public TotemInfo(TotemData totemData)
        {
            this.TotemId = totemData.ID;
            this.TotemName = totemData.Name;
            this.GridType = (AdvGridType)Enum.Parse(typeof(AdvGridType), totemData.GridType);
            this.BonusAttriType = (SLAttri)Enum.Parse(typeof(SLAttri), totemData.BonusAttriType);
            this.BaseBonusAttri = totemData.BaseBonusAttri;
            this.LevelUpItem = Singleton<ItemManager>.Instance.GetItemInfo(totemData.LevelUpItemId);
            this.RankUpItem = Singleton<ItemManager>.Instance.GetItemInfo(totemData.RankUpItemId);
            for (int rank = 0; totemData.Growth != null && rank < totemData.Growth.Length; rank++)
            {
                this.GrowthDic[rank] = totemData.Growth[rank];
            }
            this.CurLevel = 1;
            this.CurRank = 0;
            for (int slot = 1; slot <= MaxSlotNum; slot++)
            {
                this.InsidePetList[slot] = null;
            }
        }

        /// <summary>
        /// Pet slots open: one, and one more with each rank.
        /// </summary>
        public int UnlockedSlotNum
        {
            get { return Math.Min(MaxSlotNum, 1 + (int)this.CurRank); }
        }

        /// <summary>
        /// At its rank's last level: the next step is a rank-up.
        /// </summary>
        public bool IsRankLevel
        {
            get { return (int)this.CurLevel >= ((int)this.CurRank + 1) * LevelsPerRank; }
        }

        public TotemSaveData GetSaveData()
        {
            TotemSaveData save = new TotemSaveData();
            save.TotemId = this.TotemId;
            save.CurLevel = this.CurLevel;
            save.CurRank = this.CurRank;
            save.PetIds = new List<int>();
            for (int slot = 1; slot <= MaxSlotNum; slot++)
            {
                PetInfo pet;
                this.InsidePetList.TryGetValue(slot, out pet);
                save.PetIds.Add(pet == null ? 0 : pet.PetID);
            }
            return save;
        }

        public TotemInfo GetCopy()
        {
            TotemInfo copy = (TotemInfo)this.MemberwiseClone();
            copy.InsidePetList = new Dictionary<int, PetInfo>(this.InsidePetList);
            copy.GrowthDic = new Dictionary<int, float>(this.GrowthDic);
            return copy;
        }

        /// <summary>
        /// An attack bonus raises the attack the hero's class deals: magic for a mage.
        /// </summary>
        public void SetBonusAttriBasedOnHero(HeroType heroType)
        {
            if (this.BonusAttriType == SLAttri.PhyAttack || this.BonusAttriType == SLAttri.MagAttack)
            {
                this.BonusAttriType = heroType == HeroType.Mage ? SLAttri.MagAttack : SLAttri.PhyAttack;
            }
        }

        /// <summary>
        /// The bonus at a rank (advLvl) and level: the base a level times the level, times the
        /// rank's growth.
        /// </summary>
        public SLAttribute GetBonusAttri(int advLvl, int totemLvl)
        {
            float growth;
            if (!this.GrowthDic.TryGetValue(advLvl, out growth))
            {
                growth = 1f;
            }
            float perLevel;
            float.TryParse(this.BaseBonusAttri, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out perLevel);
            SLAttribute attri = new SLAttribute();
            attri.SetAttri(this.BonusAttriType, perLevel * totemLvl * growth);
            return attri;
        }

        /// <summary>
        /// The bonus now, raised by the pets inside.
        /// </summary>
        public SLAttribute GetCurBonusAttri()
        {
            SLAttribute attri = this.GetBonusAttri(this.CurRank, this.CurLevel);
            attri.SetAttri(this.BonusAttriType, attri.GetAttri(this.BonusAttriType) * (1f + this.GetPetBonusRate()));
            return attri;
        }

        /// <summary>
        /// Each pet inside adds 5% a star.
        /// </summary>
        public float GetPetBonusRate()
        {
            float rate = 0f;
            foreach (PetInfo pet in this.InsidePetList.Values)
            {
                if (pet != null)
                {
                    rate += 0.05f * pet.CurrentStar;
                }
            }
            return rate;
        }

        /// <summary>
        /// One level for one level-up item; none at the rank's last level (a rank-up is due) or
        /// without the item.
        /// </summary>
        public void LevelUp()
        {
            if (this.IsRankLevel || this.LevelUpItem == null || !Singleton<ItemManager>.Instance.UseItem(this.LevelUpItem, 1))
            {
                return;
            }
            this.CurLevel = this.CurLevel + 1;
        }

        /// <summary>
        /// The next rank for one rank-up item, at the rank's last level only.
        /// </summary>
        public void RankUp()
        {
            if (!this.IsRankLevel || this.RankUpItem == null || !Singleton<ItemManager>.Instance.UseItem(this.RankUpItem, 1))
            {
                return;
            }
            this.CurRank = this.CurRank + 1;
        }

        /// <summary>
        /// Puts the pet in an open slot (null empties it).
        /// </summary>
        public void ChangePet(int index, PetInfo petInfo)
        {
            if (index < 1 || index > this.UnlockedSlotNum)
            {
                return;
            }
            this.InsidePetList[index] = petInfo;
        }
    }
}
