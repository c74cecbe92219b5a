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
    }
}
