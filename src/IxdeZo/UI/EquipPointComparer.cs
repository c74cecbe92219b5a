using System.Collections.Generic;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// Orders equipment from the lowest score up, so the weakest pieces come first.
    /// </summary>
    public class EquipPointComparer : IComparer<EquipInfo>
    {
        public int Compare(EquipInfo a, EquipInfo b)
        {
            return a.Point.CompareTo(b.Point);
        }
    }
}
