namespace IxdeZo.Data
{
    /// <summary>
    /// One row of GuildBossRankRewardData: the prize of a guild rank band (Rank is its text, e.g.
    /// "第1名"), two rewards each with a type ("gold", "diamond", "guildGold", "item", "jewel"), an
    /// id and a number.
    /// </summary>
    public class GuildBossRankRewardData
    {
        public string Rank;

        public string RewardType1;

        public int RewardID1;

        public int RewardNum1;

        public string RewardType2;

        public int RewardID2;

        public int RewardNum2;
    }
}
