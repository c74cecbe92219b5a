using System.Collections.Generic;
using IxdeZo.Stage;

namespace IxdeZo.Data
{
    /// <summary>
    /// The dungeons: each one opens once its unlock stage is reached; clearing one's boss marks it
    /// passed for the hero.
    /// </summary>
    public class DungeonManager : Singleton<DungeonManager>
    {
        public Dictionary<int, DungeonData> AllDungeonList = new Dictionary<int, DungeonData>();

        /// <summary>
        /// The dungeon being fought (0 for none).
        /// </summary>
        public int CurrentDungeonId;

        public List<int> PassedDungeonList = new List<int>();

        public bool IsDungeonUnlocked(int dungeonId)
        {
            DungeonData data;
            return this.AllDungeonList.TryGetValue(dungeonId, out data) && User.Me.CurHero.CurMaxStage >= data.UnlockStageId;
        }

        /// <summary>
        /// The name of the farthest dungeon passed, or "无" when none was.
        /// </summary>
        public string GetFarthestDungeonName()
        {
            DungeonData farthest = null;
            foreach (int id in this.PassedDungeonList)
            {
                DungeonData data;
                if (this.AllDungeonList.TryGetValue(id, out data) && (farthest == null || data.LevelId > farthest.LevelId))
                {
                    farthest = data;
                }
            }
            return farthest == null ? "无" : farthest.Name;
        }

        /// <summary>
        /// The dungeon's boss is down.
        /// </summary>
        public void OnDungeonStageClear()
        {
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            shell.m_PendingDungeonBoss = false;
            shell.m_FightingDungeonBoss = false;
            if (this.CurrentDungeonId != 0 && !this.PassedDungeonList.Contains(this.CurrentDungeonId))
            {
                this.PassedDungeonList.Add(this.CurrentDungeonId);
            }
            this.CurrentDungeonId = 0;
            Singleton<MessageManager>.Instance.CastEvent("Data", "DungeonClear");
        }
    
        /// <summary>
        /// The dungeon being fought (null when none).
        /// </summary>
        public DungeonInfo CurSelect
        {
            get
            {
                DungeonData data;
                return this.AllDungeonList.TryGetValue(this.CurrentDungeonId, out data) ? new DungeonInfo(data) : null;
            }
        }
}
}
