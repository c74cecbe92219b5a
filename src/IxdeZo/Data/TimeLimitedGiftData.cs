using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the gift pack table: a pack sold for diamonds a limited number of times. Rows
    /// that share an ID add one more reward to the same pack.
    /// </summary>
    [Serializable]
    public class TimeLimitedGiftData
    {
        public int ID;

        public string ActivityName;

        public int Price;

        public string Discount;

        public int MaxPurchaseNum;

        public string RewardType;

        public int RewardID;

        public int RewardNum;
    }
}
