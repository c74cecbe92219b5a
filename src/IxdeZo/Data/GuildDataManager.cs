using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's guild and which guild boss prizes they have taken (one flag per prize, in order).
    /// </summary>
    public class GuildDataManager : Singleton<GuildDataManager>
    {
        public GuildStatusInfo MyCurrentGuildStatus = new GuildStatusInfo();

        public List<bool> BossKillPrizeRecordList = new List<bool>();

        public List<bool> BossTotalDamagePrizeRecordList = new List<bool>();
    }
}
