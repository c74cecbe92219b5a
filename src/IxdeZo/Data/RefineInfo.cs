namespace IxdeZo.Data
{
    /// <summary>
    /// The refine level of one equip slot. A level costs gold and may not pass the hero's level.
    /// </summary>
    public class RefineInfo
    {
        public EquipPos EquipPosition;

        public int CurLevel;

        public int MaxLevel;

        public int LevelUpGold;

        public bool ReachMaxLevel
        {
            get { return this.CurLevel >= this.MaxLevel; }
        }

        public bool IsOverHeroLevel
        {
            get { return this.CurLevel >= (int)User.Me.CurHero.CurLevel; }
        }

        public bool CanLevelUp
        {
            get { return Singleton<EquipRefineManager>.Instance.CanPay(this); }
        }

        public int CurRank;

        /// <summary>
        /// True at the last rank's cap: nothing more to refine.
        /// </summary>
        public bool ReachFullMaxLevel
        {
            get { return this.CurLevel >= EquipRefineManager.FullMaxLevel; }
        }

        public SLAttribute GetCurFinalRefineAttri(HeroType heroType)
        {
            return this.GetFinalRefineAttri(this.CurLevel, this.CurRank, this.EquipPosition, heroType);
        }

        /// <summary>
        /// What a refine level and rank add to the hero in this slot: weapons add attack (the
        /// mage's magic attack), the others health and armour; each rank adds a tenth more.
        /// </summary>
        public SLAttribute GetFinalRefineAttri(int level, int rank, EquipPos pos, HeroType heroType)
        {
            SLAttribute attri = new SLAttribute();
            float scale = level * (1f + rank * 0.1f);
            if (pos == EquipPos.Weapon || pos == EquipPos.OHWeapon || pos == EquipPos.Ring || pos == EquipPos.Necklace)
            {
                if (heroType == HeroType.Mage)
                {
                    attri.MagAttack = 5f * scale;
                }
                else
                {
                    attri.PhyAttack = 5f * scale;
                }
            }
            else
            {
                attri.HP = 20f * scale;
                attri.Armour = 2f * scale;
            }
            return attri;
        }
    
        public RefineInfo()
        {
        }

        /// <summary>
        /// A slot's refine from its saved form, with the level cap of its rank.
        /// </summary>
        public RefineInfo(RefineAttriSaveData save)
        {
            this.EquipPosition = (EquipPos)System.Enum.Parse(typeof(EquipPos), save.Position);
            this.CurLevel = save.CurrentLevel;
            this.CurRank = save.CurrentRank;
            Singleton<EquipRefineManager>.Instance.RefreshRefineInfo(this);
        }
}
}
