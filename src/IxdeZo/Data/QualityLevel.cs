namespace IxdeZo.Data
{
    /// <summary>
    /// The quality of a talent, as the guild tasks count talents sent by it; the numbers match a
    /// talent's QualityLevel.
    /// </summary>
    public enum QualityLevel
    {
        Blue = 1,
        Purple = 2,
        Gold = 3
    }
}
