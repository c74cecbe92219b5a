using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        static void Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        [Fact]
        public void UnpaidPurchaseGrantsNothing()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                int diamonds = hero.Diamond;
                foreach (PurchaseInfo pack in Singleton<PurchaseManager>.Instance.ProductDic.Values)
                {
                    Singleton<SDKPayMentManager>.Instance.StartPurchase(pack);
                }
                Singleton<MonthCardManager>.Instance.StartPurchaseMonthCard();
                Singleton<MonthCardManager>.Instance.StartGetTodayMonthCard();

                Assert.Equal(diamonds, (int)hero.Diamond);
                Assert.False(Singleton<SDKPayMentManager>.Instance.HavePurchase);
                Assert.False(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                Assert.Contains("支付失败", Player.Program.Command("show"));
            });
        }

        [Fact]
        public void GoldPurchaseStopsAtTheDailyLimitAndWithoutDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                PurchaseGoldManager gold = Singleton<PurchaseGoldManager>.Instance;

                hero.Diamond = 0;
                int goldBefore = hero.Gold;
                if (gold.BuyOncePrice > 0)
                {
                    gold.BuyOnce();
                    Assert.Equal(goldBefore, (int)hero.Gold);
                    Assert.Contains("钻石不足", Player.Program.Command("show"));
                }

                hero.Diamond = 1000000;
                int limit = Singleton<DailyDataManager>.Instance.PrivilegeData.PurchaseGoldTime;
                for (int i = 0; i < limit; i++)
                {
                    gold.BuyOnce();
                }
                Assert.Equal(0, gold.LeftTimes);
                int goldAtLimit = hero.Gold;
                int diamondsAtLimit = hero.Diamond;
                Assert.True(goldAtLimit > goldBefore);

                gold.BuyOnce();
                Assert.Equal(goldAtLimit, (int)hero.Gold);
                Assert.Equal(diamondsAtLimit, (int)hero.Diamond);
                Assert.Contains("今日购买次数不足！", Player.Program.Command("show"));
            });
        }
    }
}
