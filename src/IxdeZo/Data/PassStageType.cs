namespace IxdeZo.Data
{
    /// <summary>
    /// How far a dungeon is passed.
    /// </summary>
    public enum PassStageType
    {
        None = 0,
        Pass = 1
    }
}
