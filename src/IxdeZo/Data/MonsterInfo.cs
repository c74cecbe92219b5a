namespace IxdeZo.Data
{
    /// <summary>
    /// A monster of the monster table, at a level: a stage makes a copy and sets its level.
    /// </summary>
    public class MonsterInfo
    {
        public int ID;
        public string Name;
        public string ShowName;
        public string ModelName;
        public bool IsBoss;
        public int Level = 1;

        public MonsterInfo()
        {
        }

        public MonsterInfo(MonsterData data)
        {
            this.ID = data.ID;
            this.Name = data.Name;
            this.ShowName = data.Name;
            this.ModelName = data.ModelName;
            this.IsBoss = data.IsBoss;
        }

        public MonsterInfo GetCopy()
        {
            return (MonsterInfo)this.MemberwiseClone();
        }

        public void SetLevel(int level)
        {
            this.Level = level;
        }
    }
}
