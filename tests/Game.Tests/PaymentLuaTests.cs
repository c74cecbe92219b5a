using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Lua;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The payment manager as Lua reaches it (its generated wrapper): billing answers unpaid,
    /// and a paid answer of the SDK grants nothing until the server confirms the order; a
    /// confirmed month card's daily reward.
    /// </summary>
    public class PaymentLuaTests
    {
        [Fact]
        public void LuaPurchaseIsUnpaidAndAnSdkSuccessWaitsForTheServer()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                LuaEnv env = LuaBehavManager.Instance.SharedLuaEnv;
                SDKPayMentManager pay = Singleton<SDKPayMentManager>.Instance;
                PurchaseInfo card = Singleton<PurchaseManager>.Instance.GetProduct(PurchaseType.MonthCard);
                env.Global.Set("pay", pay);
                env.Global.Set("card", card);
                Assert.Equal(true, env.DoString("return pay.IsPurchaseOpen")[0]);

                env.DoString("pay:StartPurchase(card)");
                Assert.Contains("支付失败", GamePlayer.Show());
                Assert.Same(card, pay.AllPurchaseList[card.ProductID]);
                Assert.False(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                Assert.False(PlayerPrefsX.HasKey(SDKPayMentManager.TempPurchaseKey));

                // The SDK says paid (the test's own call): the order is kept and asked of the
                // server, which has no payment for it, so nothing is granted.
                env.DoString("pay:StartPurchase(card) pay:GoPurchaseCallBack('{\"Success\":true,\"cpOrderId\":\"order-1\"}')");
                Assert.True(PlayerPrefsX.HasKey(SDKPayMentManager.TempPurchaseKey));
                Player.Program.Command("wait 1");
                Assert.False(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                Assert.False(pay.HavePurchase);
                Assert.True(PlayerPrefsX.HasKey(SDKPayMentManager.TempPurchaseKey));
            });
        }

        [Fact]
        public void AConfirmedMonthCardGivesItsRewardOnceADay()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                MonthCardManager cards = Singleton<MonthCardManager>.Instance;
                PurchaseInfo card = Singleton<PurchaseManager>.Instance.GetProduct(PurchaseType.MonthCard);
                cards.StartPurchaseMonthCard();
                Assert.False(cards.IsMonthCardUser);

                // The server's confirmation of the paid card (the test's own call).
                LitJson.JsonData buy = new LitJson.JsonData();
                buy["productId"] = card.ProductID;
                Singleton<SDKPayMentManager>.Instance.HandleCardPurchase(buy);
                Assert.True(cards.IsMonthCardUser);
                Assert.False(PlayerPrefsX.HasKey(SDKPayMentManager.TempPurchaseKey));

                FensaVel.UI.MMUIManager.Instance.OpenWindow("MonthCardPopup");
                int diamond = hero.Diamond;
                Player.Program.Command("click MonthCardPopup/bg/monthCard/monthCard_btn_get");
                Player.Program.Command("click MonthCardPopup/bg/monthCard/monthCard_btn_get");
                Assert.Equal(diamond + (int)card.DailyReward, (int)hero.Diamond);
                Assert.Contains("monthCard_btn_finish", GamePlayer.Show());

                cards.ResetDaily();
                cards.StartGetTodayMonthCard();
                Assert.Equal(diamond + 2 * (int)card.DailyReward, (int)hero.Diamond);
            });
        }
    }
}
