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
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            this.PurchaseGoldNum = PlayerPrefsX.GetInt(SaveKey + "_PurchaseGoldNum", 0);
        }
    }
}
