using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A pet as another player's profile carries it.
    /// </summary>
    [Serializable]
    public class PetSaveData
    {
        public int PetId;

        public int CurrentLevel = 1;

        public int CurrentStar = 1;
    }
}
