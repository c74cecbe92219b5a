using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// What a time away (or a fast fight) earns at the current stage.
    /// </summary>
    public class OfflineBonusInfo
    {
        public int hour;
        public int min;
        public int Exp;
        public int Gold;
        public List<EquipInfo> EquipList = new List<EquipInfo>();
    }
}
