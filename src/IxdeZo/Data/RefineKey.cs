namespace IxdeZo.Data
{
    /// <summary>
    /// A row of the refine attribute table: an equipment position at a refine level.
    /// </summary>
    public struct RefineKey
    {
        public EquipPos EquipPosition;

        public int Level;

        public RefineKey(EquipPos pos, int level)
        {
            this.EquipPosition = pos;
            this.Level = level;
        }
    }
}
