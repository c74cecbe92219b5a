using System;

namespace IxdeZo
{
    /// <summary>
    /// Likability between two friends as the share of the friend's strength that joins a team
    /// fight: half at no likability, one point more for each point of likability, all of it at 50.
    /// </summary>
    public static class LikabilityHelper
    {
        public static float LikabilityToPro(int likability)
        {
            return Math.Min(1f, 0.5f + Math.Max(0, likability) / 100f);
        }
    }
}
