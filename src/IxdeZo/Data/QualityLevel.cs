namespace IxdeZo.Data
{
    /// <summary>
    /// A talent's quality as the guild tasks name it; the same numbers as HeroGeniusQualityType,
    /// and a task's Para2 converts to it.
    /// </summary>
    public struct QualityLevel
    {
        public const int Blue = HeroGeniusQualityType.Blue;

        public const int Purple = HeroGeniusQualityType.Purple;

        public const int Gold = HeroGeniusQualityType.Golden;

        private int value;

        public static explicit operator QualityLevel(int value)
        {
            return new QualityLevel { value = value };
        }

        public static implicit operator int(QualityLevel level)
        {
            return level.value;
        }
    }
}
