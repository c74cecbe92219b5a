/*
 * Drives the activity popup through the command interface. Each test boots the game in process,
 * applies ActivitiesTests.Login's faked activity list and opens EDActivityPopup. It then clicks
 * buttons by object path and checks the text returned by show, together with the hero's diamonds
 * and gold. Pages are reached by clicking their tabs under leftButton.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class ActivityPopupTests
    {
        [Fact]
        public void PopupShowsOneButtonPerActivityAndTheFundPageRefusesBelowVip2()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                ActivitiesTests.Login();
                User.Me.CurHero.Diamond = 5000;
                // The popup closes itself unless the store is open (only Lua sets this in the game).
                Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen = true;
                // The popup opens with the seven-day tab and page, so both names appear in the
                // show text.
                Singleton<MMUIManager>.Instance.OpenWindow("EDActivityPopup");
                string shown = Player.Program.Command("show");
                System.Console.WriteLine(shown);
                Assert.Contains("btn_sevenDay", shown);
                Assert.Contains("page_sevenDay", shown);
                // The hero's privilege is never raised here, so the fund page's purchase is
                // refused below VIP2 and the 5000 diamonds stay.
                Player.Program.Command("click EDActivityPopup/leftButton/btn_fund");
                Player.Program.Command("click page_fund/btn_purchase");
                shown = Player.Program.Command("show");
                System.Console.WriteLine(shown);
                Assert.Contains("VIP2才可购买", shown);
                Assert.Equal(5000, (int)User.Me.CurHero.Diamond);
            });
        }

        [Fact]
        public void GiftPackIsBoughtFromItsPageAndTheWheelSpinsOncePerSpinLeft()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                ActivitiesTests.Login();
                User.Me.CurHero.Diamond = 5000;
                Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen = true;
                Singleton<MMUIManager>.Instance.OpenWindow("EDActivityPopup");

                Player.Program.Command("click EDActivityPopup/leftButton/btn_priGift");
                // The pack starts with two buys left; one buy costs 60 diamonds, taking 5000 to
                // 4940.
                Assert.Contains("剩余购买次数：2", Player.Program.Command("show"));
                Player.Program.Command("click page_priGift/contentPanel/itemParent/PriGiftItem/btn_get");
                string shown = Player.Program.Command("show");
                Assert.Contains("剩余购买次数：1", shown);
                Assert.Equal(4940, (int)User.Me.CurHero.Diamond);

                Player.Program.Command("click EDActivityPopup/leftButton/btn_plate");
                Assert.Contains("你有[FFF088FF]1[-]次抽取机会", Player.Program.Command("show"));
                // The spin is given time by wait 4 before the diamonds are read. The only weighted
                // slot pays 50, taking 4940 to 4990.
                Player.Program.Command("click page_plate/btn_go");
                Player.Program.Command("wait 4");
                Assert.Equal(4990, (int)User.Me.CurHero.Diamond);
                // With no spin left, a second click pays nothing, shows the shortage message and
                // the counter reads 0.
                Player.Program.Command("click page_plate/btn_go");
                shown = Player.Program.Command("show");
                System.Console.WriteLine(shown);
                Assert.Contains("次数不足！", shown);
                Assert.Contains("你有[FFF088FF]0[-]次抽取机会", shown);
                Assert.Equal(4990, (int)User.Me.CurHero.Diamond);
            });
        }

        [Fact]
        public void WeeklyPageListsTheWeekTasksAndAClaimedTierMovesToTheNext()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // The extra Login entry adds the btn_weeklyActivity tab.
                ActivitiesTests.Login("btn_weeklyActivity");
                Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen = true;
                Singleton<MMUIManager>.Instance.OpenWindow("EDActivityPopup");
                Player.Program.Command("click EDActivityPopup/leftButton/btn_weeklyActivity");
                string shown = Player.Program.Command("show");
                Assert.Contains("本周通关20个关卡", shown);
                Assert.Contains("label_process [label \"0/20\"]", shown);
                Assert.Contains("本周挑战竞技场5次", shown);
                // Only the text from page_weeklyActivity on is searched, so claim buttons on other
                // pages don't count. If the page is missing, IndexOf gives -1 and Substring
                // throws.
                Assert.DoesNotContain("btn_get", shown.Substring(shown.IndexOf("page_weeklyActivity")));

                // Twenty cleared stages finish the first tier (shown when the tab is chosen again);
                // its claim gives the rewards once and the row moves to the fifty-stage tier.
                for (int i = 0; i < 20; i++)
                {
                    // Each StageClear event with newValue 1 adds one stage, so twenty give 20/20.
                    Singleton<MessageManager>.Instance.CastEvent("Data", "StageClear", MMUIHelper.Hash("newValue", 1));
                }
                int gold = User.Me.CurHero.Gold;
                Player.Program.Command("click EDActivityPopup/leftButton/btn_weeklyActivity");
                Assert.Contains("label_process [label \"20/20\"]", Player.Program.Command("show"));
                Player.Program.Command("click page_weeklyActivity/contentPanel/itemParent/WeeklyActivityItem/btn_get");
                shown = Player.Program.Command("show");
                // The claim pays the first tier's 5000 gold.
                Assert.Equal(gold + 5000, (int)User.Me.CurHero.Gold);
                Assert.Contains("本周通关50个关卡", shown);
                Assert.Contains("label_process [label \"20/50\"]", shown);
                // The 50-stage tier, at 20/50, has no claim button yet.
                Assert.DoesNotContain("btn_get", shown.Substring(shown.IndexOf("page_weeklyActivity")));
            });
        }
    }
}
