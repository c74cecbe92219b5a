using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// What is kept of one owned talent: its id, level and whether it sits in a slot.
    /// </summary>
    [Serializable]
    public class GeniusSaveData
    {
        public int ID;
        public int CurLevel;
        public bool IsEquiped;
        public bool IsUnlocked;

        public GeniusSaveData()
        {
        }
    }

    /// <summary>
    /// Which talent sits in which slot (slots count from 1).
    /// </summary>
    [Serializable]
    public class GeniusSlotSaveData
    {
        public int SlotID;
        public int GeniusID;
    }

    /// <summary>
    /// How many fragments of one talent the hero holds.
    /// </summary>
    [Serializable]
    public class GeniusFragSaveData
    {
        public int GeniusID;
        public int FragNum;
    }
}
