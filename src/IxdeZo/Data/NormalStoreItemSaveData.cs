using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A store slot as saved: what it sells (kind, id, number), its price and currency, and
    /// whether it is sold.
    /// </summary>
    [Serializable]
    public class NormalStoreItemSaveData
    {
        public int ID;
        public string RewardType;
        public int RewardId;
        public int Value;
        public int Price;
        public string UsedItemType;
        public bool IsSoldOut;
    }
}
