namespace IxdeZo.Data
{
    /// <summary>
    /// A guild in the guild boss damage ranking, as the server sends it.
    /// </summary>
    public class GuildBossGuildRankShowData
    {
        public int Rank;

        public string GuildName = string.Empty;

        public int GuildIconID;

        public long TotalDamage;
    }
}
