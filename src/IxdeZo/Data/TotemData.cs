using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A totem's table row: its name, the adventure grid it stands on, the attribute it raises
    /// (by BaseBonusAttri a level, as text), the items its level-ups and rank-ups take, and the
    /// growth of each rank.
    /// </summary>
    [Serializable]
    public class TotemData
    {
        public int ID;
        public string Name;
        public string GridType;
        public string BonusAttriType;
        public string BaseBonusAttri;
        public int LevelUpItemId;
        public int RankUpItemId;
        public float[] Growth;
    }
}
