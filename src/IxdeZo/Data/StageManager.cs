namespace IxdeZo.Data
{
    /// <summary>
    /// The stage being fought: the monsters killed in it (ten open the boss), whether the boss is
    /// challenged by itself, and the clear that pays out and opens the next stage.
    /// </summary>
    public class StageManager : Singleton<StageManager>
    {
        public const int KillsForBoss = 10;

        public int mKilledInStage;

        public bool isAutoChallenge = true;

        public int LastClearGold;

        public int LastClearExp;

        /// <summary>
        /// The stage fought now: the hero's farthest stage.
        /// </summary>
        public int CurrentStageID
        {
            get { return (int)User.Me.CurHero.CurMaxStage; }
        }

        public void OnMonsterKilled()
        {
            mKilledInStage++;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "MonsterKilled");
        }

        /// <summary>
        /// The stage's boss is beaten: gold and experience for the stage, the next stage opens and
        /// the kill count starts again. Returns true when the stage is a boss stage (every fifth),
        /// which drops the big chest.
        /// </summary>
        public bool OnStageClear()
        {
            int stage = CurrentStageID;
            LastClearGold = 100 * stage;
            LastClearExp = 50 * stage;
            HeroInfo hero = User.Me.CurHero;
            hero.Gold += LastClearGold;
            hero.AddExp(LastClearExp);
            hero.CurMaxStage = stage + 1;
            mKilledInStage = 0;
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "StageClear");
            return stage % 5 == 0;
        }
    }
}
