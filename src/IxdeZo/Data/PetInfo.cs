using System;
using System.Collections;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A pet of the pet table and the hero's state of it: summoned or not, level and experience,
    /// stars, colour, its skill and the assist attributes its stars unlock.
    /// </summary>
    public class PetInfo : IxdeZo.DataInterface.IPetData
    {
        public const int MaxStar = 5;

        public int PetID;

        public string PetName;

        public int CurrentLevel = 1;

        public int CurExp;

        public int CurrentStar = 1;

        public PetState CurrentPetState = PetState.Unavailable;

        public PetColorType ColorType = PetColorType.Normal;

        public PetMoveType PetMoveType;

        public PetQualityType ThisQuality;

        public List<PetSourceType> PetComeFrom = new List<PetSourceType>();

        public List<PetSkillInfo> PetSkillList = new List<PetSkillInfo>();

        /// <summary>
        /// Slot id (1..MaxStar-1) to its attribute; null while the star that unlocks it is missing.
        /// </summary>
        public Dictionary<int, PetAssistAttriInfo> AssistAttriInfoSlot = new Dictionary<int, PetAssistAttriInfo>();

        public PetBaseData BaseData;

        public PetInfo(PetBaseData data)
        {
            this.BaseData = data;
            this.PetID = data.ID;
            this.PetName = data.Name;
            this.ThisQuality = (PetQualityType)Enum.Parse(typeof(PetQualityType), data.Quality);
            this.PetMoveType = (PetMoveType)Enum.Parse(typeof(PetMoveType), data.MoveType);
            foreach (string source in data.ComeFrom)
            {
                this.PetComeFrom.Add((PetSourceType)Enum.Parse(typeof(PetSourceType), source));
            }
            this.PetSkillList.Add(new PetSkillInfo(data));
            for (int slot = 1; slot < MaxStar; slot++)
            {
                this.AssistAttriInfoSlot[slot] = null;
            }
        }

        /// <summary>
        /// Fragments the next star (or the summon) takes; -1 at full star.
        /// </summary>
        public int NextStarUnlockNum
        {
            get
            {
                if (this.CurrentPetState == PetState.Unavailable)
                {
                    return 10;
                }
                return this.CurrentStar >= MaxStar ? -1 : this.CurrentStar * 10;
            }
        }

        /// <summary>
        /// Total experience of the next level; -1 when the pet has reached the hero's level.
        /// </summary>
        public int NextLevelUpNum
        {
            get
            {
                if (this.CurrentLevel >= User.Me.CurHero.CurLevel)
                {
                    return -1;
                }
                return Singleton<PetManager>.Instance.GetLevelUpNum(this.CurrentLevel + 1);
            }
        }

        public float FinalAttack
        {
            get { return (this.BaseData.Attack + this.BaseData.AttackPerLevel * (this.CurrentLevel - 1)) * (1f + 0.1f * (this.CurrentStar - 1)); }
        }

        public float FinalHp
        {
            get { return (this.BaseData.Hp + this.BaseData.HpPerLevel * (this.CurrentLevel - 1)) * (1f + 0.1f * (this.CurrentStar - 1)); }
        }

        public int FightPower
        {
            get { return (int)(this.FinalAttack * 5f + this.FinalHp * 0.5f); }
        }

        /// <summary>
        /// Some feed item is at hand and the pet is below the hero's level.
        /// </summary>
        public bool IsPetLevelAvailable
        {
            get
            {
                if (this.CurrentPetState == PetState.Unavailable || this.NextLevelUpNum == -1)
                {
                    return false;
                }
                for (int id = PetManager.FirstFeedItemId; id < PetManager.FirstFeedItemId + PetManager.FeedItemCount; id++)
                {
                    if (Singleton<ItemManager>.Instance.GetItemNumById(id) > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsPetStarAvailable
        {
            get
            {
                return this.CurrentPetState != PetState.Unavailable && this.NextStarUnlockNum != -1
                    && Singleton<PetManager>.Instance.GetPetFragNum(this.PetID) >= this.NextStarUnlockNum;
            }
        }

        /// <summary>
        /// The skill may rise up to the pet's own star, paid with skill items.
        /// </summary>
        public bool IsPetSkillAvailable
        {
            get
            {
                if (this.CurrentPetState == PetState.Unavailable || this.PetSkillList[0].CurrentStar >= this.CurrentStar)
                {
                    return false;
                }
                int cost = Singleton<PetManager>.Instance.GetSkillUpNum(this.PetSkillList[0].CurrentStar + 1);
                return cost != -1 && Singleton<ItemManager>.Instance.GetItemNumById(PetManager.SkillItemId) >= cost;
            }
        }

        /// <summary>
        /// Spends the fragments of the next star, raises the star (which unlocks the next assist
        /// attribute) and casts "PetStarUp" with the pet before and after.
        /// </summary>
        public void StarUp()
        {
            int need = this.NextStarUnlockNum;
            if (need == -1 || !Singleton<PetManager>.Instance.UsePetFrag(this, need))
            {
                return;
            }
            PetInfo oldPet = this.GetCopy();
            this.CurrentStar++;
            Singleton<PetManager>.Instance.UnlockAssistAttri(this);
            Singleton<PetManager>.Instance.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", oldPet, this.GetCopy(), "PetStarUp");
        }

        /// <summary>
        /// A copy that keeps its own skill and attribute values, for before/after views.
        /// </summary>
        public PetInfo GetCopy()
        {
            PetInfo copy = (PetInfo)this.MemberwiseClone();
            copy.PetSkillList = new List<PetSkillInfo>();
            foreach (PetSkillInfo skill in this.PetSkillList)
            {
                copy.PetSkillList.Add(skill.GetCopy());
            }
            copy.AssistAttriInfoSlot = new Dictionary<int, PetAssistAttriInfo>();
            foreach (KeyValuePair<int, PetAssistAttriInfo> pair in this.AssistAttriInfoSlot)
            {
                copy.AssistAttriInfoSlot[pair.Key] = pair.Value == null ? null : pair.Value.GetCopy(copy);
            }
            return copy;
        }

        /// <summary>
        /// Takes another player's saved level and stars onto this pet.
        /// </summary>
        public void ResolveData(PetSaveData save)
        {
            this.CurrentLevel = save.CurrentLevel;
            this.CurrentStar = save.CurrentStar;
            this.CurrentPetState = PetState.Available;
        }
    
        // The pet as the fight sees it: it follows its hero with the model named for its ID.
        string IxdeZo.DataInterface.IPetData.PetName { get { return this.PetName; } }

        float IxdeZo.DataInterface.IPetData.MoveSpeed { get { return 3f; } }

        float IxdeZo.DataInterface.IPetData.SkillInterval { get { return 5f; } }

        int IxdeZo.DataInterface.IPetData.PetID { get { return this.PetID; } }

        public string PetModelName { get { return "Pet" + this.PetID; } }

        float IxdeZo.DataInterface.IPetData.ScaleValue { get { return 1f; } }

        List<IxdeZo.DataInterface.ISkillData> IxdeZo.DataInterface.IPetData.MySkillList { get { return new List<IxdeZo.DataInterface.ISkillData>(); } }

        float IxdeZo.DataInterface.IPetData.Height { get { return 1f; } }

        float IxdeZo.DataInterface.IPetData.ColliderRadius { get { return 0.5f; } }

        int IxdeZo.DataInterface.IPetData.MaterialID { get { return 0; } }

        /// <summary>
        /// The pet's description, as its table row gives it.
        /// </summary>
        public string PetDescribe
        {
            get { return this.BaseData.Describe; }
        }

        /// <summary>
        /// Keeps a read level in bounds (1 and up) and gives the pet the experience that level
        /// holds, so the next feed counts from there.
        /// </summary>
        public void FixPetLevel()
        {
            if (this.CurrentLevel < 1)
            {
                this.CurrentLevel = 1;
            }
            int levelExp = Singleton<PetManager>.Instance.GetLevelUpNum(this.CurrentLevel);
            if (this.CurExp < levelExp)
            {
                this.CurExp = levelExp;
            }
        }
    }
}
