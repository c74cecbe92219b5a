using System;

namespace IxdeZo
{
    /// <summary>
    /// Likability between two friends as the share of the friend's strength that joins a team
    /// fight: 80% for a new friend, one point more for every 5 of likability, all of it at 100.
    /// </summary>
    public static class LikabilityHelper
    {
        public static float LikabilityToPro(int likability)
        {
            return Math.Min(1f, 0.8f + Math.Max(0, likability) / 500f);
        }
    }
}
