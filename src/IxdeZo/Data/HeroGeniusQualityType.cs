namespace IxdeZo.Data
{
    /// <summary>
    /// The quality levels a talent's QualityLevel holds; plain numbers so that a switch over the
    /// level can name them.
    /// </summary>
    public static class HeroGeniusQualityType
    {
        public const int Blue = 1;
        public const int Purple = 2;
        public const int Golden = 3;
    }
}
