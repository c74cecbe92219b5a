using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The saved form of a TotemInfo, as the save and the server keep it.
    /// </summary>
    [Serializable]
    public class TotemSaveData
    {
        public int TotemId;
        public int CurLevel;
        public int CurRank;

        /// <summary>
        /// The pet id in each slot, slot 1 first (0 for an empty slot).
        /// </summary>
        public System.Collections.Generic.List<int> PetIds;
    }
}
