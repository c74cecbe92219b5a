/*
 * Checks in a fresh game that today's sign-up prize pays once a day and that the total chest pays
 * only when the sign-up count reaches five. Both are driven through the sign-up window and the
 * manager.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class SignUpTests
    {
        [Fact]
        public void TodaysPrizeIsClaimedOnceADayAndTheChestAtItsCount()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                SignUpManager signUp = Singleton<SignUpManager>.Instance;
                Assert.Equal(30, signUp.SignUpPrizeList.Count);
                Singleton<MMUIManager>.Instance.OpenWindow("SignUpWindow");
                string shown = Player.Program.Command("show");
                Assert.Contains("金币x5000", shown);
                Assert.Contains("0/5", shown);

                int gold = hero.Gold;
                Player.Program.Command("click SignUpWindow/SignUpButton");
                Assert.Equal(gold + 5000, (int)hero.Gold);
                // A second click on the same day is refused and pays no more gold.
                Player.Program.Command("click SignUpWindow/SignUpButton");
                shown = Player.Program.Command("show");
                Assert.Contains("今天已经完成签到，请明天再来", shown);
                Assert.Equal(gold + 5000, (int)hero.Gold);
                Assert.Equal(1, signUp.TotalSignUpCount);

                int diamond = hero.Diamond;
                // At one sign-up the chest button only shows a message.
                Player.Program.Command("click SignUpWindow/TotalPrize/TotalPrizeButton");
                Assert.Contains("签到积累到一定次数后才能领取宝箱哦！", Player.Program.Command("show"));
                // Four more days, each moved on and signed, give 1 + 4 = 5 sign-ups, the chest's
                // count.
                for (int day = 1; day < 5; day++)
                {
                    signUp.ChangeToANewDay();
                    signUp.GetASignUpPrize();
                }
                Assert.Equal(5, signUp.TotalSignUpCount);
                Assert.True(signUp.IsTotalPrizeAvailable());
                diamond = hero.Diamond;
                Player.Program.Command("click SignUpWindow/TotalPrize/TotalPrizeButton");
                Assert.Equal(diamond + 50, (int)hero.Diamond);
                // Claiming pays 50 diamonds, moves the chest position to 1 and leaves no chest
                // available.
                Assert.Equal(1, signUp.CurrentTotalSignUpPositionID);
                Assert.False(signUp.IsTotalPrizeAvailable());
            });
        }
    }
}
