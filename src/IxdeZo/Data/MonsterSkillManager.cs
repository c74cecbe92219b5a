/*
 * Loads the MonsterSkillData rows through JsonHelper.LoadJson_ListFromAB and keeps them in
 * MSkillDic by skill ID, emptied first so a repeated InitLocalData does not keep stale entries.
 */
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The monster skill table, by skill ID.
    /// </summary>
    public class MonsterSkillManager : Singleton<MonsterSkillManager>
    {
        public Dictionary<int, MonsterSkillInfo> MSkillDic = new Dictionary<int, MonsterSkillInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<MonsterSkillInfo> rows = new List<MonsterSkillInfo>();
            JsonHelper.LoadJson_ListFromAB("MonsterSkillData", rows);
            this.MSkillDic.Clear();
            foreach (MonsterSkillInfo row in rows)
            {
                // Indexer assignment means a repeated ID keeps the last row instead of throwing.
                this.MSkillDic[row.ID] = row;
            }
        }
    }
}
