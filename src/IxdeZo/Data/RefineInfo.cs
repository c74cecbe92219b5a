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
            get { return !this.ReachMaxLevel && User.Me.CurHero.Gold >= this.LevelUpGold; }
        }
    }
}
