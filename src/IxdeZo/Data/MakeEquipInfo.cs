namespace IxdeZo.Data
{
    /// <summary>
    /// A piece of equipment offered by the forge, with the melt value it costs.
    /// </summary>
    public class MakeEquipInfo
    {
        public EquipInfo EquipToMake;

        public int MeltValueCost;

        public int BasePoint;

        public MakeEquipInfo(EquipInfo equipToMake, int meltValueCost, int basePoint)
        {
            this.EquipToMake = equipToMake;
            this.MeltValueCost = meltValueCost;
            this.BasePoint = basePoint;
        }
    }
}
