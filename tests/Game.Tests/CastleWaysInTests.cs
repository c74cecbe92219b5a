using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The castle tab's ways into the sign-up, the activities, the seven-day event, the month card
    /// and the leaderboards, each run from the start through the player.
    /// </summary>
    public class CastleWaysInTests
    {
        static string[] Screens(params string[] commands)
        {
            string[] start = { "wait 6", "click MenuFixWindow/bottom/btn_castle", "wait 0.3" };
            string[] all = new string[start.Length + commands.Length];
            start.CopyTo(all, 0);
            commands.CopyTo(all, start.Length);
            return GamePlayer.Run(GamePlayer.NewSaveFolder(), all).Split("UIRoot");
        }

        [Fact]
        public void SignUpGivesTodaysPrizeOnceAndItsMarkGoes()
        {
            string[] screens = Screens("show",
                "click CastleWindow/btn_signUp", "click SignUpWindow/SignUpButton", "wait 0.5", "show",
                "click SignUpWindow/SignUpButton", "wait 0.1", "show");

            Assert.Contains("btn_signUp [sprite ]\n      Label [label \"Sign Up\"]\n      haveNew", screens[1]);
            Assert.Contains("label_gold [label \"6000\"]", screens[2]);
            Assert.Contains("progressText [label \"1/5\"]", screens[2]);
            Assert.DoesNotContain("Label [label \"Sign Up\"]\n      haveNew", screens[2]);
            Assert.Contains("今天已经完成签到，请明天再来", screens[3]);
            Assert.Contains("label_gold [label \"6000\"]", screens[3]);
        }

        [Fact]
        public void ActivityPopupListsTheServersActivitiesAndTheFirstDayIsClaimedOnce()
        {
            string day = "click EDActivityPopup/rightPage/page_sevenDay/contentPanel/itemParent/SingleActivityItem/btn_get";
            string[] screens = Screens("click CastleWindow/btn_activity", "wait 0.2", "show",
                day, "wait 0.5", "show", day, "click EDActivityPopup/leftButton/btn_plate", "wait 0.2", "show");

            Assert.Contains("btn_sevenDay [sprite 4.6_button_2]", screens[1]);
            Assert.Contains("Label [label \"成长基金\"]", screens[1]);
            Assert.Contains("label_name [label \"第1天\"]\n              label_process [label \"1/1\"]", screens[1]);
            Assert.Contains("label_diamond [label \"150\"]", screens[2]);
            Assert.Contains("label_diamond [label \"150\"]", screens[3]);
            Assert.Contains("btn_plate [sprite 4.6_button_2]", screens[3]);
            Assert.Contains("page_plate", screens[3]);
            Assert.DoesNotContain("page_sevenDay", screens[3]);
        }

        [Fact]
        public void SevenDayPerkSendsANonCardHolderToTheMonthCardWhoseBuyIsUnpaid()
        {
            string[] screens = Screens("click CastleWindow/btn_sevenDay", "wait 0.2",
                "click EDSevenDayPopup/toggle2",
                "click EDSevenDayPopup/contentBg/contentPanel/itemParent/SingleSevenDayItem/btn_buy", "wait 0.2", "show",
                "click NormalMessagePopup/bg/btn_yes", "wait 0.2",
                "click MonthCardPopup/bg/monthCard/monthCard_btn_purchase", "wait 0.5", "show");

            Assert.Contains("label_name [label \"月卡特惠\"]", screens[1]);
            Assert.Contains("非月卡用户，是否前往购买？", screens[1]);
            Assert.Contains("MonthCardPopup", screens[2]);
            Assert.Contains("支付失败", screens[2]);
            Assert.Contains("monthCard_btn_purchase", screens[2]);
            Assert.Contains("label_diamond [label \"100\"]", screens[2]);
        }

        [Fact]
        public void LeaderboardListsTheHeroAsTheServerRanksIt()
        {
            string[] screens = Screens("click CastleWindow/btn_rank", "wait 1", "show");

            string list = screens[1].Substring(screens[1].IndexOf("itemParent"));
            Assert.Matches("PvpRankItem \\[sprite \\]\\s+HeroName\\s+label_name \\[label \"Hero\"\\]\\s+label_level \\[label \"Lv.1\"\\]\\s+label_heroType \\[label \"Knight\"\\]\\s+label_power \\[label \"战力: [1-9][0-9]*\"\\]", list);
            Assert.Contains("myRankItem", list);
        }
    }
}
