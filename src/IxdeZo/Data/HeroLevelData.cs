using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the hero level table: the free attribute points that reaching the level gives.
    /// </summary>
    [Serializable]
    public class HeroLevelData
    {
        public int Level;
        public int AttriPoint;
    }
}
