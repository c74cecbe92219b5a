namespace IxdeZo.Data
{
    /// <summary>
    /// A fashion (costume) piece and the slot it is worn in.
    /// </summary>
    public class FashionInfo
    {
        public int FasionId;

        public string FaName;

        public string Des;

        public FashionPos FaPosition;

        public bool IsNew;

        public bool IsEquiped;

        public FashionInfo GetCopy()
        {
            return (FashionInfo)this.MemberwiseClone();
        }

        public int PosId;

        public MatchedHeroType MatchedType;

        public System.Collections.Generic.Dictionary<SLAttri, float> BonusDic = new System.Collections.Generic.Dictionary<SLAttri, float>();

        /// <summary>
        /// True when the current hero may wear it (a costume for all classes or for its class).
        /// </summary>
        public bool MatchCurHero
        {
            get
            {
                return this.MatchedType == MatchedHeroType.All
                    || this.MatchedType.ToString() == User.Me.CurHero.HeroType.ToString();
            }
        }

        public FashionInfo()
        {
        }

        /// <summary>
        /// A costume from its table row.
        /// </summary>
        public FashionInfo(FashionData row)
        {
            this.FasionId = row.ID;
            this.FaName = row.Name;
            this.Des = row.Des;
            this.FaPosition = (FashionPos)System.Enum.Parse(typeof(FashionPos), row.FashionPos);
            this.PosId = row.PosId;
            this.MatchedType = (MatchedHeroType)System.Enum.Parse(typeof(MatchedHeroType), row.MatchedType);
            for (int i = 0; row.BonusAttri != null && i < row.BonusAttri.Length; i++)
            {
                this.BonusDic[(SLAttri)System.Enum.Parse(typeof(SLAttri), row.BonusAttri[i])] = (float)row.BonusValue[i];
            }
            this.Price = row.Price;
            this.Weight = row.Weight;
        }

        /// <summary>
        /// The id a reward names this costume by (its own id).
        /// </summary>
        public int RewardId
        {
            get { return this.FasionId; }
        }

        /// <summary>
        /// Diamonds the costume costs in the store.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Price;

        /// <summary>
        /// How often a random pick of its slot gives it, against the others of the slot.
        /// </summary>
        public int Weight;

        /// <summary>
        /// The damage its bonus raises: magic for a magic attack bonus, physical for a physical one.
        /// </summary>
        public DamageType BonusDamageType
        {
            get
            {
                if (this.BonusDic.ContainsKey(SLAttri.MagAttack))
                {
                    return DamageType.MagicDamage;
                }
                return this.BonusDic.ContainsKey(SLAttri.PhyAttack) ? DamageType.PhysicalDamage : (DamageType)0;
            }
        }

        public FashionSaveData GetSaveData()
        {
            FashionSaveData data = new FashionSaveData();
            data.FashionId = this.FasionId;
            return data;
        }

        /// <summary>
        /// Put on: worn, and no longer new.
        /// </summary>
        public void OnEquiped()
        {
            this.IsEquiped = true;
            this.IsNew = false;
        }

        public void OnGetOff()
        {
            this.IsEquiped = false;
        }
    }
}
