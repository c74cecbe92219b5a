using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Prices: changing the name, enlarging the bag (by current capacity) and the diamond price of
    /// the n-th purchase of the day of each purchase kind.
    /// </summary>
    public class CommonData : Singleton<CommonData>
    {
        public int ChangeNamePrice;

        public Dictionary<int, int> EnlargeBagCost = new Dictionary<int, int>();

        public Dictionary<PurchaseTimesType, List<int>> TimesDiamondPrice = new Dictionary<PurchaseTimesType, List<int>>();

        public void LoadData()
        {
            JsonData data = DataTableLoader.LoadObject("CommonData");
            if (data == null)
            {
                return;
            }
            this.ChangeNamePrice = (int)data["ChangeNamePrice"];
            this.DevelopFundPrice = (int)data["DevelopFundPrice"];
            this.EnlargeBagCost.Clear();
            foreach (string capacity in data["EnlargeBagCost"].Keys)
            {
                this.EnlargeBagCost[int.Parse(capacity)] = (int)data["EnlargeBagCost"][capacity];
            }
            this.TimesDiamondPrice.Clear();
            foreach (string kind in data["TimesDiamondPrice"].Keys)
            {
                List<int> prices = new List<int>();
                JsonData row = data["TimesDiamondPrice"][kind];
                for (int i = 0; i < row.Count; i++)
                {
                    prices.Add((int)row[i]);
                }
                this.TimesDiamondPrice[(PurchaseTimesType)System.Enum.Parse(typeof(PurchaseTimesType), kind)] = prices;
            }
            this.SkillLevelUpDic.Clear();
            foreach (string level in data["SkillLevelUpDic"].Keys)
            {
                this.SkillLevelUpDic[int.Parse(level)] = (int)data["SkillLevelUpDic"][level];
            }
            this.GoldOncePrice = (int)data["GoldOncePrice"];
            this.SendFriendCoinNumOnce = (int)data["SendFriendCoinNumOnce"];
        }

        /// <summary>
        /// The price of the purchase after the given number made today; past the table's end the
        /// last price holds.
        /// </summary>
        public int GetTimesDiamondPrice(PurchaseTimesType kind, int timesToday)
        {
            List<int> prices;
            if (!this.TimesDiamondPrice.TryGetValue(kind, out prices) || prices.Count == 0)
            {
                return 0;
            }
            return prices[System.Math.Min(timesToday, prices.Count - 1)];
        }

        /// <summary>
        /// The diamonds that buying the growth fund costs.
        /// </summary>
        public int DevelopFundPrice;
        /// Honour that takes a skill from the level (the key) to the next.
        /// </summary>
        public Dictionary<int, int> SkillLevelUpDic = new Dictionary<int, int>();

        /// <summary>
        /// Diamonds one paid talent draw costs.
        /// </summary>
        public int GoldOncePrice;
    

        /// <summary>
        /// Friend coins one received friend coin gives.
        /// </summary>
        public int SendFriendCoinNumOnce;
    }
}
