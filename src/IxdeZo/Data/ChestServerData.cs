namespace IxdeZo.Data
{
    /// <summary>
    /// A leaderboard chest as the server sends it: Reward is a JSON array of {"Type","ID","Value"}.
    /// </summary>
    public class ChestServerData
    {
        public int ChestId;

        public string ActivityName;

        public string Reward;
    }
}
