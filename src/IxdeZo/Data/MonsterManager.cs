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
        }
    }
}
