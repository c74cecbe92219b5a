
        /// <summary>
        /// Spends cost of the currency when the hero has that much and says true; otherwise shows
        /// that it is too few and spends nothing.
        /// </summary>
        public static bool IsCostAvailable(UsedItemType costType, int cost, string reason, IxviVexDataLog.ConsumeChangeType changeType)
        {
            HeroInfo hero = User.Me.CurHero;
            switch (costType)
            {
                case UsedItemType.Diamond:
                    if (hero.Diamond < cost)
                    {
                        MessageHelper.ShowShortMessage(new string[] { "钻石不足！" });
                        return false;
                    }
                    int oldDiamond = hero.Diamond;
                    hero.Diamond -= cost;
                    Singleton<MessageManager>.Instance.CastEvent("Data", oldDiamond, (int)hero.Diamond, "Diamond");
                    IxviVexDataLog.LogConsumeMoney(IxviVexDataLog.MoneyType.Diamond, cost, hero.Diamond, changeType, reason);
                    break;
                case UsedItemType.Gold:
                    if (hero.Gold < cost)
                    {
                        MessageHelper.ShowShortMessage(new string[] { "金币不足！" });
                        return false;
                    }
                    hero.Gold -= cost;
                    Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
                    IxviVexDataLog.LogConsumeMoney(IxviVexDataLog.MoneyType.Gold, cost, hero.Gold, changeType, reason);
                    break;
                default:
                    Debug.LogWarning("RewardHelper: paying with " + costType + " is not handled yet");
                    return false;
            }
            User.Me.Save();
            return true;
        }

        /// <summary>
        /// Logs the gold and diamonds that the rewards handed out, with why.
        /// </summary>
        public static void RewardFigureOut(string reason, List<CommonRewardData> rewardList, IxviVexDataLog.ChangeType changeType)
        {
            HeroInfo hero = User.Me.CurHero;
            foreach (CommonRewardData reward in rewardList)
            {
                if (reward.RewardType == CommonRewardType.Diamond)
                {
                    IxviVexDataLog.LogMoney(IxviVexDataLog.MoneyType.Diamond, reward.Value, hero.Diamond, changeType, reason);
                }
                else if (reward.RewardType == CommonRewardType.Gold)
                {
                    IxviVexDataLog.LogMoney(IxviVexDataLog.MoneyType.Gold, reward.Value, hero.Gold, changeType, reason);
                }
            }
        }

        public static void RewardFigureOut(string reason, IxviVexDataLog.ChangeType changeType, params CommonRewardData[] rewards)
        {
            RewardFigureOut(reason, new List<CommonRewardData>(rewards), changeType);
        }

