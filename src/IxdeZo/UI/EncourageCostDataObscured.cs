using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.UI
{
    /// <summary>
    /// A row of the guild boss encourage price table: the diamonds the Count-th boost of the day
    /// costs.
    /// </summary>
    [Serializable]
    public class EncourageCostData
    {
        public int Count;

        public int CurCost;
    }

    /// <summary>
    /// An encourage price held as an obscured value.
    /// </summary>
    public class EncourageCostDataObscured
    {
        public ObscuredInt CurCost;

        public EncourageCostDataObscured(EncourageCostData data)
        {
            this.CurCost = data.CurCost;
        }
    }
}
