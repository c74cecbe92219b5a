/*
 * Plain serializable counterpart of CachedAdvEvent, which stores the grid type as its enum name so
 * it can be read back with Enum.Parse on load.
 */
using System;

namespace IxdeZo.Data
{
    [Serializable]
    public class CachedAdvEventSaveData
    {
        public string GridType;
        public bool NeedDiamond;
        public int Price;
        public AdvQuestionInfo CachedQuestionInfo;
    }
}
