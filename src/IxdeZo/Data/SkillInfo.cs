namespace IxdeZo.Data
{
    /// <summary>
    /// A hero skill: unlocked with honour once the upgrade level allows it, then levelled up.
    /// </summary>
    public class SkillInfo
    {
        public int Id;

        public string SkillName;

        public HeroType HeroType;

        public int CurrentLevel;

        public int MaxLevel;

        public int NeedUpgradeLevel;

        public int UnlockHonourNum;

        public int LevelUpHonourNum;

        public bool IsSelect;

        public SkillInfo(SkillData data)
        {
            this.Id = data.ID;
            this.SkillName = data.SkillName;
            this.HeroType = (HeroType)System.Enum.Parse(typeof(HeroType), data.HeroType);
            this.NeedUpgradeLevel = data.NeedUpgradeLevel;
            this.UnlockHonourNum = data.UnlockHonour;
            this.CurrentLevel = 1;
            this.MaxLevel = 10;
        }

        public bool IsOverHeroLevel
        {
            get { return this.CurrentLevel >= (int)User.Me.CurHero.CurLevel; }
        }

        public bool CanUnlock
        {
            get
            {
                return (int)Singleton<UpgradeManager>.Instance.currentLevel >= this.NeedUpgradeLevel
                    && User.Me.CurHero.CurrentHonour >= this.UnlockHonourNum;
            }
        }

        public bool CanLevelUp
        {
            get { return this.CurrentLevel < this.MaxLevel && User.Me.CurHero.CurrentHonour >= this.LevelUpHonourNum; }
        }

        public SkillInfo GetCopy()
        {
            return (SkillInfo)this.MemberwiseClone();
        }
    }
}
