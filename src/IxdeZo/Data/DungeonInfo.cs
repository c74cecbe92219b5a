using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A dungeon as the Lua side hands it back: its levels come from DungeonData, its progress from DungeonSaveData.
    /// </summary>
    public class DungeonInfo
    {
        public DungeonData Data;

        public DungeonInfo(DungeonData data)
        {
            this.Data = data;
        }

        /// <summary>
        /// The dungeon's boss from the monster table, at the dungeon's boss level (null when the
        /// table lacks it).
        /// </summary>
        public MonsterInfo GetDungeonBoss()
        {
            MonsterInfo row = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == this.Data.BossId);
            if (row == null)
            {
                return null;
            }
            MonsterInfo boss = row.GetCopy();
            boss.SetLevel(this.Data.BossLevel);
            return boss;
        }
    }
}
