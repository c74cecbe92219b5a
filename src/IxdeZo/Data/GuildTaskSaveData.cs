namespace IxdeZo.Data
{
    /// <summary>
    /// What is saved of a current or finished guild task: its ID (its progress comes back from
    /// the guild task counters).
    /// </summary>
    public class GuildTaskSaveData
    {
        public int ID;
    }
}
