using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The counters the guild tasks read, saved on the device and on the server.
    /// </summary>
    [Serializable]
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
