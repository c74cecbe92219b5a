namespace IxdeZo.Data
{
    /// <summary>
    /// What the server keeps of the hero to rank it among the other players: the fields of the
    /// leaderboards' rows (EDTotalRankManager reads them back from the rank answers).
    /// </summary>
    public class HeroCommonSaveData
    {
        public string HeroUUID;
        public string Name;
        public int CurLevel;
        public string HeroType;
        public int Power;
        public int PvpRank;
        public int UpgradeLevel;
        public int Privilege;
        public int CurMaxStage;
        public int BonusScore;

        public HeroCommonSaveData()
        {
        }

        public HeroCommonSaveData(HeroInfo hero)
        {
            this.HeroUUID = hero.HeroUUID;
            this.Name = hero.UserHeroName;
            this.CurLevel = hero.CurLevel;
            this.HeroType = hero.HeroType.ToString();
            this.Power = hero.TotalPower;
            this.PvpRank = hero.CurrentPvpRank;
            this.UpgradeLevel = hero.UpgradeLevel;
            this.Privilege = (int)Singleton<PrivilegeManager>.Instance.UserPrivilege;
            this.CurMaxStage = hero.CurMaxStage;
            this.BonusScore = hero.BonusScore;
        }
    }
}
