using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A world boss level built from its WorldBossData row: the boss's monster and level, and the
    /// two kill prizes.
    /// </summary>
    public class WorldBossInfo
    {
        public int LevelID;

        public int BossIDInAllList;

        public int BossLevel;

        public string PrizeType1;

        public ObscuredInt PrizeValue1;

        public int PrizeID1;

        public string PrizeType2;

        public ObscuredInt PrizeValue2;

        public int PrizeID2;

        public int UltraID;

        public WorldBossInfo(WorldBossData woldBossData)
        {
            this.LevelID = woldBossData.LevelID;
            this.BossIDInAllList = woldBossData.BossIDInAllList;
            this.BossLevel = woldBossData.BossLevel;
            this.PrizeType1 = woldBossData.PrizeType1;
            this.PrizeValue1 = woldBossData.PrizeValue1;
            this.PrizeID1 = woldBossData.PrizeID1;
            this.PrizeType2 = woldBossData.PrizeType2;
            this.PrizeValue2 = woldBossData.PrizeValue2;
            this.PrizeID2 = woldBossData.PrizeID2;
            this.UltraID = woldBossData.UltraID;
        }

        /// <summary>
        /// A copy of the boss's monster at this level's boss level; null when the monster table
        /// has no such monster.
        /// </summary>
        public MonsterInfo GetWorldBoss()
        {
            MonsterInfo monster = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == this.BossIDInAllList);
            if (monster == null)
            {
                return null;
            }
            MonsterInfo boss = monster.GetCopy();
            boss.SetLevel(this.BossLevel);
            return boss;
        }
    }
}
