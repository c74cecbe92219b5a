using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The world boss in play and which kill prizes the player has taken (one flag per level).
    /// </summary>
    public class WorldBossManager : Singleton<WorldBossManager>
    {
        public WorldBossSimpleData CurWorldBossData = new WorldBossSimpleData();

        public List<bool> BossKillPrizeRecordList = new List<bool>();

        /// <summary>
        /// Damage dealt to the world boss in the last fight.
        /// </summary>
        public int LastFightDamageCount;

        public void EndWorldBossFight()
        {
            Singleton<MessageManager>.Instance.CastEvent("Data", "EndWorldBossFight");
        }
    }
}
