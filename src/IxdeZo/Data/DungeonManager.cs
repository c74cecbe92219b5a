using System.Collections.Generic;
using IxdeZo.Stage;

namespace IxdeZo.Data
{
    /// <summary>
    /// The dungeons: each one opens once its unlock stage is reached; clearing one's boss gives its
    /// rewards and marks it passed for the hero.
    /// </summary>
    public class DungeonManager : Singleton<DungeonManager>
    {
        public Dictionary<int, DungeonData> AllDungeonList = new Dictionary<int, DungeonData>();

        /// <summary>
        /// The dungeon being fought (0 for none).
        /// </summary>
        public int CurrentDungeonId;

        public List<int> PassedDungeonList = new List<int>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<DungeonData> rows = new List<DungeonData>();
            JsonHelper.LoadJson_ListFromAB("DungeonData", rows);
            this.AllDungeonList.Clear();
            foreach (DungeonData row in rows)
            {
                this.AllDungeonList[row.DungeonId] = row;
            }
        }

        /// <summary>
        /// A dungeon's drops, from its DropData in the stage chest's form ("Item#26#1,Diamond#10").
        /// </summary>
        public List<CommonRewardData> GetDropList(DungeonData data)
        {
            StageChestData drops = new StageChestData();
            drops.RewardData = data.DropData;
            return new StageChestInfo(drops).RewardList;
        }

        /// <summary>
        /// The dungeon's boss comes once the room in hand is cleared.
        /// </summary>
        public void ChallengeDungeon(int dungeonId)
        {
            if (!IxdeZo.Utils.Singleton<StageShell>.Instance.GetChallengeAvailable())
            {
                return;
            }
            this.CurrentDungeonId = dungeonId;
            DataAnalysisManager.SharedInstance.OnDungeonBegin(dungeonId.ToString());
            IxdeZo.Utils.Singleton<StageShell>.Instance.StartDungeonBossFight();
        }

        /// <summary>
        /// The hero fell before the dungeon's boss.
        /// </summary>
        public void OnDungeonFailed()
        {
            DataAnalysisManager.SharedInstance.OnDungeonFailed(this.CurrentDungeonId.ToString());
            this.CurrentDungeonId = 0;
        }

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
            DungeonData data;
            if (this.AllDungeonList.TryGetValue(this.CurrentDungeonId, out data))
            {
                // The clear gives its gold, experience and drops, twice over while the dungeon
                // double activity runs.
                int times = Singleton<EDActivityManager>.Instance.IsDungeonRewardDouble ? 2 : 1;
                List<CommonRewardData> rewards = new List<CommonRewardData>();
                rewards.Add(new CommonRewardData(CommonRewardType.Gold, (int)data.ClearGold * times));
                foreach (CommonRewardData drop in this.GetDropList(data))
                {
                    rewards.Add(new CommonRewardData(drop.RewardType, drop.RewardID, drop.Value * times));
                }
                User.Me.CurHero.AddExp((int)data.ClearExp * times);
                Singleton<MessageManager>.Instance.CastEvent("Data", "GainExp");
                RewardHelper.GetReward(rewards, RewardSourceType.DungeonStage);
                RewardHelper.ShowCommonRewardPopup(rewards);
                DataAnalysisManager.SharedInstance.OnDungeonCompleted(this.CurrentDungeonId.ToString());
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
