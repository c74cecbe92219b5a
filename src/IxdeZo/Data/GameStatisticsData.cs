using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's records over the whole game.
    /// </summary>
    public class GameStatisticsData : Singleton<GameStatisticsData>
    {
        /// <summary>
        /// The furthest stage the hero has reached.
        /// </summary>
        public int MaxStage
        {
            get { return User.Me.CurHero == null ? 0 : (int)User.Me.CurHero.CurMaxStage; }
        }

        public const string SaveKey = "GameStatistics";

        /// <summary>
        /// Gold buys made over the whole game.
        /// </summary>
        public ObscuredInt PurchaseGoldNum;

        /// <summary>
        /// The hero's fight power, which the power rank and its chests count.
        /// </summary>
        public ObscuredInt MaxFight
        {
            get { return User.Me.CurHero == null ? 0 : (int)User.Me.CurHero.TotalPower; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.PurchaseGoldNum = 0;
        }

        public void Save()
        {
            PlayerPrefsX.SetInt(SaveKey + "_PurchaseGoldNum", this.PurchaseGoldNum);
            this.SaveFastFight();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            this.PurchaseGoldNum = PlayerPrefsX.GetInt(SaveKey + "_PurchaseGoldNum", 0);
        }
        /// <summary>
        /// 1 while the free first fast fight is still there, 2 once it is taken.
        /// </summary>
        public int FastFightState = 1;

        /// <summary>
        /// Fast fights taken so far; each adds a minute to the next one's bonus.
        /// </summary>
        public ObscuredInt TotalFastFightNum;

        [SingletonData("NewHeroData")]
        public void InitFastFight()
        {
            this.FastFightState = 1;
            this.TotalFastFightNum = 0;
        }

        public void SaveFastFight()
        {
            PlayerPrefsX.SetInt(SaveKey + "_FastFightState", this.FastFightState);
            PlayerPrefsX.SetInt(SaveKey + "_TotalFastFightNum", this.TotalFastFightNum);
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void LoadFastFight()
        {
            this.FastFightState = PlayerPrefsX.GetInt(SaveKey + "_FastFightState", 1);
            this.TotalFastFightNum = PlayerPrefsX.GetInt(SaveKey + "_TotalFastFightNum", 0);
        }
    }
}
