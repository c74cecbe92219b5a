namespace IxdeZo.Data
{
    /// <summary>
    /// A pet: its level, star and skill level, each raised with fragments and gold.
    /// </summary>
    public class PetInfo
    {
        public int PetID;

        public string PetName;

        public int CurrentLevel;

        public int CurrentStar;

        public int MaxStar;

        public int LevelUpGold;

        public int NextStarUnlockNum;

        public int SkillLevel;

        public int SkillUpNum;

        public int FragItemId;

        public bool IsPetLevelAvailable
        {
            get { return User.Me.CurHero.Gold >= this.LevelUpGold; }
        }

        public bool IsPetStarAvailable
        {
            get { return this.CurrentStar < this.MaxStar && Singleton<ItemManager>.Instance.GetItemNumById(this.FragItemId) >= this.NextStarUnlockNum; }
        }

        public bool IsPetSkillAvailable
        {
            get { return this.SkillLevel < this.CurrentStar && Singleton<ItemManager>.Instance.GetItemNumById(this.FragItemId) >= this.SkillUpNum; }
        }

        public PetInfo GetCopy()
        {
            return (PetInfo)this.MemberwiseClone();
        }
    }
}
