using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Every monster of the monster table; stages and bosses look theirs up by ID.
    /// </summary>
    public class MonsterManager : Singleton<MonsterManager>
    {
        public List<MonsterInfo> MonsterList = new List<MonsterInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<MonsterData> rows = new List<MonsterData>();
            JsonHelper.LoadJson_ListFromAB("MonsterData", rows);
            this.MonsterList.Clear();
            foreach (MonsterData row in rows)
            {
                this.MonsterList.Add(new MonsterInfo(row));
            }
            List<MonsterGroupData> groups = new List<MonsterGroupData>();
            JsonHelper.LoadJson_ListFromAB("MonsterGroupData", groups);
            this.MeleeGroup = new List<string[]>();
            this.ShootGroup = new List<string[]>();
            foreach (MonsterGroupData group in groups)
            {
                (group.FightMode == "Shoot" ? this.ShootGroup : this.MeleeGroup).Add(group.Names.ToArray());
            }
        }

        /// <summary>
        /// The wave groups: the model names of the monsters that come together, those that fight
        /// close and those that shoot.
        /// </summary>
        public List<string[]> MeleeGroup = new List<string[]>();
        public List<string[]> ShootGroup = new List<string[]>();

        /// <summary>
        /// A copy of the monster at the monster level of the stage fought now; null when no monster
        /// has that ID.
        /// </summary>
        public MonsterInfo GetMonsterCopyByID(int id)
        {
            MonsterInfo monster = this.MonsterList.Find(m => m.ID == id);
            if (monster == null)
                return null;
            MonsterInfo copy = monster.GetCopy();
            StageInfo stage = Singleton<StageManager>.Instance.CurrentStage;
            copy.SetLevel(stage != null ? stage.MonLevel : Singleton<StageManager>.Instance.CurrentStageID);
            return copy;
        }

        /// <summary>
        /// A copy of the monster at the level of the secret realm's current boss.
        /// </summary>
        public MonsterInfo GetSecretMonsterCopyByID(int id)
        {
            MonsterInfo monster = this.MonsterList.Find(m => m.ID == id);
            if (monster == null)
                return null;
            MonsterInfo copy = monster.GetCopy();
            copy.SetLevel(System.Math.Max(1, (int)Singleton<SecretStageManager>.Instance.CurrentSecretInfo.CurrentBossLevel));
            return copy;
        }

        /// <summary>
        /// The wave group of the stage fought now: the stages take the groups in turn (an index
        /// good for both lists).
        /// </summary>
        public int GetGroupIndex()
        {
            int count = System.Math.Min(this.MeleeGroup.Count, this.ShootGroup.Count);
            if (count == 0)
                return 0;
            return (Singleton<StageManager>.Instance.CurrentStageID - 1) % count;
        }

        [System.Serializable]
        public class MonsterGroupData
        {
            public string FightMode;
            public List<string> Names = new List<string>();
        }
    }
}
