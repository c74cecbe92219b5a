namespace IxdeZo.Data
{
    /// <summary>
    /// Buying gold with diamonds. One buy gives the gold the hero earns in BaseMin minutes, plus
    /// a minute for each gold buy ever made (at most 120 more). The price follows the buys made
    /// today; a player without a card may buy as often a day as the VIP level allows.
    /// </summary>
    public class PurchaseGoldManager : Singleton<PurchaseGoldManager>
    {
        public const int MaxExtraMinutes = 120;

        public const int GoldPerMinuteBase = 50;

        public int BaseMin
        {
            get { return 60; }
        }

        /// <summary>
        /// Gold a minute: grows with the furthest stage reached.
        /// </summary>
        public int GoldPerMinute
        {
            get { return GoldPerMinuteBase + 5 * Singleton<GameStatisticsData>.Instance.MaxStage; }
        }

        public int RewardGoldOnce
        {
            get
            {
                int extra = Singleton<GameStatisticsData>.Instance.PurchaseGoldNum >= MaxExtraMinutes ? MaxExtraMinutes : (int)Singleton<GameStatisticsData>.Instance.PurchaseGoldNum;
                return (this.BaseMin + extra) * this.GoldPerMinute;
            }
        }

        private int BoughtToday
        {
            get { return (int)Singleton<DailyDataManager>.Instance.PurchaseGoldTime_Num - 1; }
        }

        public int BuyOncePrice
        {
            get { return Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.PurchaseGold, this.BoughtToday); }
        }

        public int Buy5Price
        {
            get
            {
                int price = 0;
                for (int i = 0; i < 5; i++)
                {
                    price += Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.PurchaseGold, this.BoughtToday + i);
                }
                return price;
            }
        }

        /// <summary>
        /// Buys left today; a card user has no daily limit.
        /// </summary>
        public int LeftTimes
        {
            get
            {
                if (Singleton<MonthCardManager>.Instance.CurrentUserType != PrivilegeType.Normal)
                {
                    return int.MaxValue;
                }
                return (int)Singleton<DailyDataManager>.Instance.PrivilegeData.PurchaseGoldTime - this.BoughtToday;
            }
        }

        public void BuyOnce()
        {
            if (this.Buy(1, this.BuyOncePrice, IxviVexDataLog.ConsumeChangeType.PurchaseGoldOnce))
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "buyGoldOnce");
            }
        }

        public void BuyFive()
        {
            if (this.Buy(5, this.Buy5Price, IxviVexDataLog.ConsumeChangeType.PurchaseGoldFifth))
            {
                Singleton<MessageManager>.Instance.CastEvent("Data", "buyGoldFive");
            }
        }

        /// <summary>
        /// Refused when too few buys are left today or the diamonds do not cover the price;
        /// then nothing changes.
        /// </summary>
        private bool Buy(int times, int price, IxviVexDataLog.ConsumeChangeType changeType)
        {
            if (this.LeftTimes < times)
            {
                MessageHelper.ShowShortMessage(new string[] { "今日购买次数不足！" });
                return false;
            }
            if (!RewardHelper.IsCostAvailable(UsedItemType.Diamond, price, "购买金币", changeType))
            {
                return false;
            }
            int gold = 0;
            for (int i = 0; i < times; i++)
            {
                gold += this.RewardGoldOnce;
                Singleton<GameStatisticsData>.Instance.PurchaseGoldNum++;
                Singleton<DailyDataManager>.Instance.PurchaseGoldTime_Num++;
            }
            RewardHelper.GetReward(new CommonRewardData(CommonRewardType.Gold, gold), RewardSourceType.DiamondBuy);
            Singleton<GameStatisticsData>.Instance.Save();
            Singleton<DailyDataManager>.Instance.Save();
            return true;
        }
    }
}
