using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the shop table: a diamond pack or a card, its price and what it gives.
    /// </summary>
    [Serializable]
    public class PurchaseData
    {
        public int PurchaseID;

        public string PurchaseType;

        public string ProductID;

        public string ProductName;

        public string ProductDescribe;

        public int Price;

        public int RewardDiamond;

        public int FirstDiamond;

        public int BonusDiamond;

        public int TotalValue;

        public int DailyReward;
    }
}
