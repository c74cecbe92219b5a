/*
 * Serializable draw counters and free-draw flags for one-time and ten-time gold draws.
 */
using System;
using LitJson;

namespace IxdeZo.Data
{
    [Serializable]
    public class GeniusStoreSaveData
    {
        public int goldOnceTimes;
        public bool IsTodayFree;
        public bool IsTenFreeGet;
        public int GoldTenceTimes;
        public int GoldTenceLuckWeight;
    }
}
