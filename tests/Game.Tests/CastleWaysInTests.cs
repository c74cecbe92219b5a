/*
 * Drives the game through the player from a new save into the castle tab, then checks the sign-up,
 * the activity pages, the seven-day event, the month card, redeem codes and leaderboards by the
 * text of each shown screen. Every test builds its command list through Screens or ScreensOn, so
 * screens[n] is the nth show. Two tests first write files into the save's "-server" folder to set
 * what the server answers. A second click on a spent action checks that nothing more is given.
 */
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The castle tab's ways into the sign-up, the activities, the seven-day event, the month card
    /// and the leaderboards, each run from the start through the player.
    /// </summary>
    public class CastleWaysInTests
    {
        /// <summary>
        /// Takes a new save folder from GamePlayer for each call, so each run starts as a new
        /// player.
        /// </summary>
        static string[] Screens(params string[] commands)
        {
            return ScreensOn(GamePlayer.NewSaveFolder(), commands);
        }

        /// <summary>
        /// Runs the commands on the given save after a wait of 6, a click on the castle tab and a
        /// wait of 0.3. Splitting the output on UIRoot makes index 0 the text before the first show
        /// and index n the nth show's screen, so a list with k shows gives k+1 entries.
        /// </summary>
        static string[] ScreensOn(string save, params string[] commands)
        {
            string[] start = { "wait 6", "click MenuFixWindow/bottom/btn_castle", "wait 0.3" };
            string[] all = new string[start.Length + commands.Length];
            start.CopyTo(all, 0);
            commands.CopyTo(all, start.Length);
            return GamePlayer.Run(save, all).Split("UIRoot");
        }

        [Fact]
        public void SignUpGivesTodaysPrizeOnce()
        {
            string[] screens = Screens("show",
                "click CastleWindow/btn_signUp", "click SignUpWindow/SignUpButton", "wait 0.5", "show",
                "click SignUpWindow/SignUpButton", "wait 0.1", "show");

            // A new player (stage 1) sees no new marks on the castle, as on its tab.
            Assert.Contains("btn_signUp [sprite ]\n      Label [label \"Sign Up\"]\n    btn_activity", screens[1]);
            // After one sign-up the gold reads 6000 and the sign-up progress reads 1/5.
            Assert.Contains("label_gold [label \"6000\"]", screens[2]);
            Assert.Contains("progressText [label \"1/5\"]", screens[2]);
            // The second click is refused with a message and the gold stays at 6000, so the day's
            // prize is given once.
            Assert.Contains("今天已经完成签到，请明天再来", screens[3]);
            Assert.Contains("label_gold [label \"6000\"]", screens[3]);
        }

        [Fact]
        public void ActivityPopupListsTheServersActivitiesAndTheFirstDayIsClaimedOnce()
        {
            // This is the first day's claim button on the seven-day page. It is clicked twice, the
            // second time just before switching to the plate page.
            string day = "click EDActivityPopup/rightPage/page_sevenDay/contentPanel/itemParent/SingleActivityItem/btn_get";
            string[] screens = Screens("click CastleWindow/btn_activity", "wait 0.2", "show",
                day, "wait 0.5", "show", day, "click EDActivityPopup/leftButton/btn_plate", "wait 0.2", "show");

            Assert.Contains("btn_sevenDay [sprite 4.6_button_2]", screens[1]);
            Assert.Contains("Label [label \"成长基金\"]", screens[1]);
            Assert.Contains("label_name [label \"第1天\"]\n              label_process [label \"1/1\"]", screens[1]);
            // The first claim leaves 150 diamonds and the second click leaves them at 150, so the
            // day is claimed once.
            Assert.Contains("label_diamond [label \"150\"]", screens[2]);
            Assert.Contains("label_diamond [label \"150\"]", screens[3]);
            Assert.Contains("btn_plate [sprite 4.6_button_2]", screens[3]);
            Assert.Contains("page_plate", screens[3]);
            Assert.DoesNotContain("page_sevenDay", screens[3]);
        }

        [Fact]
        public void ActivityPagesClaimSpinAndLeadToTheShop()
        {
            // The total login claim button is clicked twice, with a wait after each click, before
            // the screen is shown.
            string login = "click EDActivityPopup/rightPage/page_totalLogin/contentPanel/itemParent/SingleActivityItem/btn_get";
            // Screens 1 to 4 are the total login page, the privilege wheel after two spins, the
            // dungeon double page and the screen that the first purchase's button leads to.
            string[] screens = Screens("click CastleWindow/btn_activity", "wait 0.2",
                "click EDActivityPopup/leftButton/btn_totalLogin", login, "wait 0.3", login, "wait 0.3", "show",
                "click EDActivityPopup/leftButton/btn_privilegePlate", "click page_privilegePlate/btn_go", "wait 7",
                "click page_privilegePlate/btn_go", "wait 0.2", "show",
                "click EDActivityPopup/leftButton/btn_dungeonDouble", "wait 0.1", "show",
                "click EDActivityPopup/leftButton/btn_firstBuy", "click page_firstBuy/btn_go", "wait 0.3", "show");

            // The first day of total login gives its gold once.
            Assert.Contains("label_gold [label \"11000\"]", screens[1]);
            Assert.Contains("label_name [label \"累积登录1天\"]\n              label_process [label \"1/1\"]", screens[1]);
            // The diamond wheel takes its price (20) from the prize (30 or 40); a second spin at
            // VIP0 is refused.
            Assert.Matches("label_diamond \\[label \"1[12]0\"\\]", screens[2]);
            Assert.Contains("次数不足！", screens[2]);
            Assert.Contains("label_content [label \"活动期间，地牢免费次数翻倍。\"]", screens[3]);
            // The first purchase's page leads to the diamond shop and closes the popup.
            Assert.Contains("EDPurchasePopup", screens[4]);
            Assert.DoesNotContain("EDActivityPopup", screens[4]);
        }

        [Fact]
        public void PetEventDrawsFreeOnceThenForDiamondsAndRanksTheScore()
        {
            string[] screens = Screens("click CastleWindow/btn_activity", "wait 0.2",
                "click EDActivityPopup/leftButton/btn_petActivity", "wait 0.5", "show",
                "click page_petActivity/btn_once", "wait 0.5", "show",
                "click page_petActivity/btn_once", "wait 0.5", "show");

            // Before any draw, the one-draw price label shows a count of 1/1, and the rank list
            // holds the hero at place 1.
            Assert.Contains("label_oncePrice [label \"[EAB27EFF]次数[-] 1/1\"]", screens[1]);
            Assert.Contains("label_describe [label \"2-3\"]\n                label_num [label \"x400\"]", screens[1]);
            Assert.Contains("PetActivityRankItem [sprite 4.6_ban_1_2]\n                label_rank [label \"1\"]\n                label_name [label \"Hero\"]", screens[1]);
            Assert.Contains("label_rank [label \"第[6DF144FF]1[-]名\"]", screens[1]);
            // The free draw gives its score and a reward; the next costs 120 diamonds, too many.
            Assert.Contains("label_score [label \"10\"]", screens[2]);
            Assert.Contains("label_oncePrice [label \"120\"]", screens[2]);
            Assert.Contains("CommonRewardPopup", screens[2]);
            Assert.Contains("钻石不足！", screens[3]);
            Assert.Contains("label_diamond [label \"100\"]", screens[3]);
            Assert.Contains("label_score [label \"10\"]", screens[3]);
        }

        [Fact]
        public void RedeemCodeIsCheckedByTheServerAndUsedOnce()
        {
            string save = GamePlayer.NewSaveFolder();
            // The codes the server keeps (its data folder, which the player's server uses).
            System.IO.Directory.CreateDirectory(save + "-server");
            // The server's code table holds only SPRING, so WINTER is refused, SPRING is accepted
            // once, and SPRING a second time is refused as used.
            System.IO.File.WriteAllText(System.IO.Path.Combine(save + "-server", "gift-codes.json"), "{\"SPRING\":\"兑换成功\"}");
            string get = "click page_changeCode/btn_get";
            string[] screens = ScreensOn(save, "click CastleWindow/btn_activity", "wait 0.2",
                "click EDActivityPopup/leftButton/btn_changeCode",
                "type page_changeCode/input_changeCode WINTER", get, "wait 1", "show",
                "type page_changeCode/input_changeCode SPRING", get, "wait 1", "show",
                "type page_changeCode/input_changeCode SPRING", get, "wait 1", "show");

            Assert.Contains("label_message [label \"兑换码无效\"]", screens[1]);
            Assert.Contains("label_message [label \"兑换成功\"]", screens[2]);
            Assert.Contains("label_message [label \"兑换码已使用\"]", screens[3]);
        }

        [Fact]
        public void TotalCostCountsTheDiamondsSpentAndTotalPurchaseOnlyWhatIsPaid()
        {
            string save = GamePlayer.NewSaveFolder();
            // The server runs only these two events (its activity list in its data folder).
            System.IO.Directory.CreateDirectory(save + "-server");
            // Both entries have an empty BeginDate and EndDate, version 1 and no discount; these
            // two buttons are the activities the popup lists.
            System.IO.File.WriteAllText(System.IO.Path.Combine(save + "-server", "activities.json"),
                "[{\"ButtonName\":\"btn_totalCost\",\"ActivityName\":\"累计消费\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}," +
                "{\"ButtonName\":\"btn_purchaseBack\",\"ActivityName\":\"充值返利\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":1,\"DiscountValue\":0}]");
            // Buys gold with diamonds, presses a diamond purchase, then shows the activity popup
            // and afterwards its purchase-back page.
            string[] screens = ScreensOn(save, "click MenuFixWindow/top/btn_addGold", "wait 0.2",
                "click EDPurchaseGoldPopup/bg/btn_purchase", "wait 0.2", "click EDPurchaseGoldPopup/bg/btn_close",
                "click MenuFixWindow/top/btn_addDiamond", "wait 0.2",
                "click EDPurchasePopup/bg/content/PurchaseItem(Clone)/btn_purchase", "wait 0.2", "click EDPurchasePopup/bg/btn_close",
                "click MenuFixWindow/bottom/btn_castle", "click CastleWindow/btn_activity", "wait 0.2", "show",
                "click EDActivityPopup/leftButton/btn_purchaseBack", "wait 0.2", "show");

            // The gold purchase left 90 diamonds and the total cost reads 10/100, so 10 diamonds
            // spent were counted.
            Assert.Contains("label_diamond [label \"90\"]", screens[1]);
            Assert.Contains("label_name [label \"累积消费100钻石\"]\n              label_process [label \"10/100\"]", screens[1]);
            // The diamond purchase added no paid amount, so the total purchase stays at 0/6.
            Assert.Contains("label_name [label \"累积充值6元\"]\n              label_process [label \"0/6\"]", screens[2]);
        }

        [Fact]
        public void SevenDayPerkSendsANonCardHolderToTheMonthCardWhoseBuyIsUnpaid()
        {
            // Picks the seven-day popup's second tab, presses its first item's buy, accepts the
            // prompt, then presses the month card's purchase.
            string[] screens = Screens("click CastleWindow/btn_sevenDay", "wait 0.2",
                "click EDSevenDayPopup/toggle2",
                "click EDSevenDayPopup/contentBg/contentPanel/itemParent/SingleSevenDayItem/btn_buy", "wait 0.2", "show",
                "click NormalMessagePopup/bg/btn_yes", "wait 0.2",
                "click MonthCardPopup/bg/monthCard/monthCard_btn_purchase", "wait 0.5", "show");

            Assert.Contains("label_name [label \"月卡特惠\"]", screens[1]);
            Assert.Contains("非月卡用户，是否前往购买？", screens[1]);
            Assert.Contains("MonthCardPopup", screens[2]);
            // The payment fails, the purchase button stays and the diamonds stay at 100.
            Assert.Contains("支付失败", screens[2]);
            Assert.Contains("monthCard_btn_purchase", screens[2]);
            Assert.Contains("label_diamond [label \"100\"]", screens[2]);
        }

        [Fact]
        public void LeaderboardListsTheHeroAsTheServerRanksIt()
        {
            // Shows the total ranking, closes it, then shows the activity popup's power ranking
            // and its prize page.
            string[] screens = Screens("click CastleWindow/btn_rank", "wait 1", "show",
                "click EDTotalRankPopup/bg/btn_close", "click CastleWindow/btn_activity", "wait 0.2",
                "click EDActivityPopup/leftButton/btn_powerRank", "wait 1", "show",
                "click EDActivityPopup/leftButton/btn_rankPrize", "wait 0.2", "show");

            // Cuts the screen at its first itemParent so the match below runs on the ranking list;
            // with no itemParent, IndexOf gives -1 and Substring throws.
            string list = screens[1].Substring(screens[1].IndexOf("itemParent"));
            // The hero's entry shows the name Hero, level 1, the class text and a power that is a
            // positive number with no leading zero.
            Assert.Matches("PvpRankItem \\[sprite \\]\\s+HeroName\\s+label_name \\[label \"Hero\"\\]\\s+label_level \\[label \"Lv.1\"\\]\\s+label_heroType \\[label \"骑士\"\\]\\s+label_power \\[label \"战力: [1-9][0-9]*\"\\]", list);
            Assert.Contains("myRankItem", list);
            // The activity popup's power ranking: its prizes, the server's list and the hero's place.
            Assert.Contains("label_describe [label \"2-3\"]\n                label_num [label \"x300\"]", screens[2]);
            Assert.Contains("ActivityRankItem [sprite 4.6_ban_1_2]\n                label_rank [label \"1\"]\n                label_name [label \"Hero\"]", screens[2]);
            Assert.Contains("label_rank [label \"第[6DF144FF]1[-]名\"]", screens[2]);
            // The daily leaderboards' prizes.
            Assert.Contains("insLabel [label \"第[F2CE70FF]1[-]名\"]", screens[3]);
        }
    }
}
