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

        /// <summary>
        /// Damage dealt to the guild boss in the fight in hand.
        /// </summary>
        public int FightDamageCount;

        public void EndGuildBossFight()
        {
            Singleton<MessageManager>.Instance.CastEvent("Data", "EndGuildBossFight");
            this.FightDamageCount = 0;
        }
    }
}
