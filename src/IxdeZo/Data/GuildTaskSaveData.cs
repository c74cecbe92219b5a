using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A guild task as saved in the current and finished lists: the task is found again by ID.
    /// </summary>
    [Serializable]
    public class GuildTaskSaveData
    {
        public int ID;
    }
}
