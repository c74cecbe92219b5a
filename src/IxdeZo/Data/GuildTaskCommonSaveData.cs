namespace IxdeZo.Data
{
    /// <summary>
    /// The guild task counters, saved together.
    /// </summary>
    public class GuildTaskCommonSaveData
    {
        public int monsterKillNum;

        public int guildBossChallengeTimes;

        public int blueGeniusTimes;

        public int purpleGeniusTimes;

        public int goldGeniusTimes;

        public int fastFightTimes;

        public int meltenTimes;
    }
}
