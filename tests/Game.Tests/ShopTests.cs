/*
 * Exercises the game's shop, VIP, month-card, magic-card, leaderboard, prize-table and task
 * screens by driving a booted game through text commands and asserting on the hero's gold and
 * diamonds, on manager state and on the screen dump. Each test body runs inside
 * GamePlayer.InFreshGame and starts with Boot, either directly or through WithServer. WithServer
 * also starts a local server and logs in, and tests that need server answers use it. Tests read a
 * value first, act through clicks or manager calls, then compare, so every check is a
 * before-and-after difference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        /// <summary>
        /// Boots the game in this process, then lets it run for a "wait 6" span so managers and the
        /// first windows are ready before any test reads state.
        /// </summary>
        static void Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        /// <summary>What the screen shows a frame later (short messages appear on the next frame).</summary>
        /// <summary>Boots the game against a fresh server stand-in, runs the body, stops the server.</summary>
        static void WithServer(Action body)
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each run its own data
            // directory, so saves from one test never reach another.
            string dataDir = Path.Combine(Path.GetTempPath(), "shop-tests-" + Guid.NewGuid().ToString("N"));
            // The using block disposes the server once the body ends, before the directory is
            // deleted below; deleting earlier would pull the data out from under a running server.
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
            {
                // The game reads this variable to find the server, so it must be set before Boot;
                // the finally below clears it even when the body throws, so later tests without a
                // server do not reach this one.
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                try
                {
                    Boot();
                    // Nothing in the start sends the login yet; the store's state comes with its answer.
                    AccountManager.Instance.Login();
                    // Blocks until purchasing is open; without this, a body that taps a buy button
                    // could race the login answer and see a closed store.
                    GamePlayer.WaitFor(() => Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen);
                    body();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                }
            }
            try
            {
                Directory.Delete(dataDir, true);
            }
            catch (IOException)
            {
                // A last save may still be landing in it.
            }
        }

        /// <summary>
        /// Opens a window by name, then waits 0.2 so the window has built its contents before the
        /// test reads the screen.
        /// </summary>
        static void Open(string window)
        {
            Singleton<MMUIManager>.Instance.OpenWindow(window);
            Player.Program.Command("wait 0.2");
        }

        /// <summary>Runs frames until the server's answer has come (frames run faster than real time).</summary>
        [Fact]
        public void UnpaidPurchaseGrantsNothing()
        {
            // No server runs here, so each purchase start is expected to end as a payment failure
            // with nothing granted.
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                int diamonds = hero.Diamond;
                // Starts a purchase for every product in the catalogue, then the month card and
                // its daily claim, so any one of them granting diamonds would break the check
                // below.
                foreach (PurchaseInfo pack in Singleton<PurchaseManager>.Instance.ProductDic.Values)
                {
                    Singleton<SDKPayMentManager>.Instance.StartPurchase(pack);
                }
                Singleton<MonthCardManager>.Instance.StartPurchaseMonthCard();
                Singleton<MonthCardManager>.Instance.StartGetTodayMonthCard();

                Assert.Equal(diamonds, (int)hero.Diamond);
                Assert.False(Singleton<SDKPayMentManager>.Instance.HavePurchase);
                Assert.False(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                // The "show" output is the screen dump, which must carry the payment-failure
                // message.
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

                // With no diamonds, one purchase must be refused. The guard skips this check when
                // a purchase costs nothing, since then a lack of diamonds could not block it.
                hero.Diamond = 0;
                int goldBefore = hero.Gold;
                if (gold.BuyOncePrice > 0)
                {
                    gold.BuyOnce();
                    Assert.Equal(goldBefore, (int)hero.Gold);
                    Assert.Contains("钻石不足", Player.Program.Command("show"));
                }

                // A million diamonds keeps the price from stopping the loop, so only the daily
                // count can end it.
                hero.Diamond = 1000000;
                // The daily limit comes from the privilege data. For example, a limit of 5 runs
                // five purchases, leaves LeftTimes at 0, and the sixth purchase below must change
                // neither gold nor diamonds.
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
    
        [Fact]
        public void GoldWindowRefusesWithoutDiamondsThenBuysOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // With no diamonds, the popup opened from the gold button shows the (used/limit)
                // counter at (0/5), and its buy button must refuse.
                hero.Diamond = 0;
                int gold = hero.Gold;
                Player.Program.Command("click MenuFixWindow/top/btn_addGold");
                Assert.Contains("(0/5)", GamePlayer.Show());

                Player.Program.Command("click EDPurchaseGoldPopup/bg/btn_purchase");
                Assert.Contains("钻石不足", GamePlayer.Show());
                Assert.Equal(gold, (int)hero.Gold);

                // After diamonds are restored, the same button succeeds once: gold rises, diamonds
                // fall, and the counter moves to (1/5).
                hero.Diamond = 1000;
                Player.Program.Command("click EDPurchaseGoldPopup/bg/btn_purchase");
                Assert.True(hero.Gold > gold);
                Assert.True(hero.Diamond < 1000);
                Assert.Contains("(1/5)", GamePlayer.Show());
            });
        }

        [Fact]
        public void VipGiftPackIsClaimedOnceAndAHigherLevelIsRefused()
        {
            GamePlayer.InFreshGame(static () =>
            {
                // The VIP pages need the server's store state, so this test runs under WithServer.
                WithServer(static () =>
                {
                    HeroInfo hero = User.Me.CurHero;
                    int gold = hero.Gold;
                    Player.Program.Command("click MenuFixWindow/top/btn_addDiamond");
                    Player.Program.Command("click EDPurchasePopup/bg/topContent/btn_buy");
                    string screen = GamePlayer.Show();
                    Assert.Contains("VIP0 特权信息", screen);
                    Assert.Contains("btn_get", screen);

                    // Claiming the VIP0 gift pays 5000 gold. The direct ReceiveReward(0) call that
                    // follows must not pay again, and the page then swaps its get button for the
                    // finished one.
                    Player.Program.Command("click PrivilegePopup/bg/btn_get");
                    Assert.Equal(gold + 5000, (int)hero.Gold);
                    Singleton<PrivilegeManager>.Instance.ReceiveReward(0);
                    Assert.Equal(gold + 5000, (int)hero.Gold);
                    screen = GamePlayer.Show();
                    Assert.DoesNotContain("btn_get", screen);
                    Assert.Contains("btn_finish", screen);

                    // The right arrow moves to the VIP1 page. A hero still at VIP0 must be refused
                    // there, with diamonds unchanged and the level-1 entry of PrivilegeRewardDic
                    // left unclaimed.
                    Player.Program.Command("click PrivilegePopup/bg/spr_right");
                    Assert.Contains("VIP1 特权信息", GamePlayer.Show());
                    int diamonds = hero.Diamond;
                    Player.Program.Command("click PrivilegePopup/bg/btn_get");
                    Assert.Contains("尚未达到vip等级！", GamePlayer.Show());
                    Assert.Equal(diamonds, (int)hero.Diamond);
                    Assert.False(Singleton<PrivilegeManager>.Instance.PrivilegeRewardDic[1].IsReceived);
                });
            });
        }

        [Fact]
        public void MonthCardWindowSendsTheCardToBillingWhichAnswersUnpaid()
        {
            GamePlayer.InFreshGame(static () =>
            {
                WithServer(static () =>
                {
                    HeroInfo hero = User.Me.CurHero;
                    int diamonds = hero.Diamond;
                    // The purchase button must still be shown after the failed payment, so the
                    // card can be tried again.
                    Open("MonthCardPopup");
                    Assert.Contains("monthCard_btn_purchase", GamePlayer.Show());

                    Player.Program.Command("click MonthCardPopup/bg/monthCard/monthCard_btn_purchase");
                    Assert.Contains("支付失败", GamePlayer.Show());
                    Assert.False(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                    Assert.Equal(diamonds, (int)hero.Diamond);
                    Assert.Contains("monthCard_btn_purchase", GamePlayer.Show());
                });
            });
        }

        [Fact]
        public void MagicCardTurnsTwoCardsAndRefusesAThird()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // Adds one magic card and puts it to use, then waits so the card popup is on
                // screen before reading it.
                Singleton<MagicCardManager>.Instance.AddMagicCard(1);
                Singleton<MagicCardManager>.Instance.UseNewMagicCard();
                Player.Program.Command("wait 0.2");
                // The card is read once before the taps, so OpenTimes is checked on the same
                // object the taps change.
                MagicCardInfo card = Singleton<MagicCardManager>.Instance.UsingMagicCard;
                Assert.Contains("点击翻开一张魔法卡", GamePlayer.Show());

                // Two turns are allowed; after the second, the popup reports that the chances are
                // used up, and a third tap must leave OpenTimes at 2.
                Player.Program.Command("click MagicCardPopup/RewardCardItem1/RewardCardTurnOver");
                Player.Program.Command("click MagicCardPopup/RewardCardItem2/RewardCardTurnOver");
                Assert.Equal(2, card.OpenTimes);
                Assert.Contains("本次翻牌机会已用完！", GamePlayer.Show());

                Player.Program.Command("click MagicCardPopup/RewardCardItem3/RewardCardTurnOver");
                Assert.Equal(2, card.OpenTimes);
            });
        }

        [Fact]
        public void LeaderboardTabFillsFromTheServersAnswer()
        {
            GamePlayer.InFreshGame(static () =>
            {
                WithServer(static () =>
                {
                    HeroInfo hero = User.Me.CurHero;
                    // The hero's entry as the server ranks it (nothing in the start uploads it yet).
                    LitJson.JsonData entry = new LitJson.JsonData();
                    entry["HeroUUID"] = hero.HeroUUID;
                    entry["Name"] = hero.UserHeroName;
                    entry["CurLevel"] = 1;
                    entry["HeroType"] = hero.HeroType.ToString();
                    entry["Power"] = 500;
                    entry["PvpRank"] = 0;
                    entry["CurMaxStage"] = 1;
                    entry["BonusScore"] = 30;
                    // The entry is sent to the server, and the 0.5 wait lets it arrive before the
                    // window asks for the ranks.
                    Singleton<ServerDataManager>.Instance.SaveRankInfo(entry);
                    Player.Program.Command("wait 0.5");
                    Open("EDTotalRankPopup");
                    // The list fills only when the server's answer comes, so the test waits for a
                    // rank item's sprite to appear before reading the screen.
                    GamePlayer.WaitFor(() => GamePlayer.Show().Contains("PvpRankItem [sprite"));
                    string screen = GamePlayer.Show();
                    Assert.Contains("rank_power", screen);
                    Assert.Contains("战力: 500", screen);
                    // With a fresh data directory and only this entry saved, the hero is expected
                    // at rank 1 on both tabs.
                    Assert.Equal(1, hero.PowerRank);

                    // Switching to the bonus tab sends a new request, so the test waits again,
                    // this time for the bonus score text.
                    Player.Program.Command("click EDTotalRankPopup/bg/btn_bonus");
                    GamePlayer.WaitFor(() => GamePlayer.Show().Contains("赏金: 30"));
                    screen = GamePlayer.Show();
                    Assert.Contains("rank_bonus", screen);
                    Assert.Contains("赏金: 30", screen);
                    Assert.Equal(1, hero.BonusRank);
                });
            });
        }

        [Fact]
        public void RankPrizePageListsEachLeaderboardsPrizesFromTheTable()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // The prize page is loaded from Resources and placed under the UI root, because it
                // is built here directly and not opened through the window manager.
                GameObject page = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Activity/SecondPages/page_rankPrize"), Singleton<MMUIManager>.Instance.UIRootObject.transform);
                page.GetComponent<RankPrizePageUI>().RefreshUI();
                // Refreshing twice and still counting a fixed number of children under powerBar
                // checks that a second refresh does not append another set of lines.
                page.GetComponent<RankPrizePageUI>().RefreshUI();
                Assert.Equal(21, MMUIHelper.FindDeepChild(page, "powerBar").childCount);
                string screen = GamePlayer.Show();
                Assert.Contains("第[F2CE70FF]1[-]名", screen);
                Assert.Contains("x1000", screen);
                Assert.Contains("ding_5_6", screen);

                // A slot's tap shows its prize: the level ticket (item 20) and the costume coins (item 1).
                Assert.Contains("label_name [label \"Level Ticket\"]", GamePlayer.Do("click levelBar/RankPrizeLine(Clone)/prize2K"));
                // Taps the tip popup's background so the first prize tip is gone before the second
                // slot is tapped.
                Player.Program.Command("click EDCommonTipsPopup/bg");
                Assert.Contains("label_name [label \"Costume Coin\"]", GamePlayer.Do("click scoreBar/RankPrizeLine(Clone)/prize2K"));
            });
        }
    
        [Fact]
        public void DailyTaskIsClaimedOnceAndTheAchievementTabLists()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Find returns null when no task has ID 1, and the next line would then throw.
                // RefreshData with the target value makes the login task ready to claim.
                DailyTaskInfo login = EDTaskManager.Instance.CurrentDailyTaskList.Find(t => t.ID == 1);
                login.RefreshData(login.TargetValue);
                int gold = hero.Gold;
                Player.Program.Command("click MenuFixWindow/tagButtons/btn_task");
                string screen = GamePlayer.Show();
                Assert.Contains("每日登录", screen);
                Assert.Contains("0/10", screen);

                // Claiming through the list pays 500 gold, marks the task received, and shows the
                // finished background.
                Player.Program.Command("click EDTaskPopup/bg/page_daily/contentPanel/itemParent/DailyTaskItem/btn_Get");
                Assert.Equal(gold + 500, (int)hero.Gold);
                Assert.True(login.IsReceived);
                Assert.Contains("bg_finish", GamePlayer.Show());

                // A second claim made directly through the manager must not pay again.
                EDTaskManager.Instance.ReceiveTask(login);
                Assert.Equal(gold + 500, (int)hero.Gold);

                // The achievement tab replaces the daily page, so the dump shows the achievement
                // page and no longer the daily one.
                Player.Program.Command("click EDTaskPopup/bg/btn_achievement");
                screen = GamePlayer.Show();
                Assert.Contains("page_achievement", screen);
                Assert.DoesNotContain("page_daily", screen);
            });
        }
    
        [Fact]
        public void DiamondShopListsPacksByPriceAndAnUnpaidBuyGrantsNothing()
        {
            GamePlayer.InFreshGame(static () =>
            {
                WithServer(static () =>
                {
                    HeroInfo hero = User.Me.CurHero;
                    int diamonds = hero.Diamond;
                    Player.Program.Command("click MenuFixWindow/top/btn_addDiamond");
                    string screen = GamePlayer.Show();
                    Assert.Contains("EDPurchasePopup", screen);
                    Assert.Contains("label_CVIP [label \"VIP0\"]", screen);
                    // The product values are copied into a list and sorted by integer price, so
                    // the first and last items are the cheapest and the dearest.
                    List<PurchaseInfo> packs = new List<PurchaseInfo>(Singleton<PurchaseManager>.Instance.ProductDic.Values);
                    packs.Sort((a, b) => ((int)a.Price).CompareTo((int)b.Price));
                    // The cheapest pack's price label must appear earlier in the screen dump than
                    // the dearest one's, which checks that the shop lists packs in rising price
                    // order. The dump is passed as the failure message to show the actual order.
                    int first = screen.IndexOf("label_price [label \"[FFFF28FF]¥[-] " + (int)packs[0].Price + "\"]");
                    int last = screen.IndexOf("label_price [label \"[FFFF28FF]¥[-] " + (int)packs[packs.Count - 1].Price + "\"]");
                    Assert.True(first >= 0 && last > first, screen);

                    // The path matches a PurchaseItem clone in the content list. With the server
                    // running, the payment still fails, and no diamonds or purchase are recorded.
                    Player.Program.Command("click EDPurchasePopup/bg/content/PurchaseItem(Clone)/btn_purchase");
                    Assert.Contains("支付失败", GamePlayer.Show());
                    Assert.Equal(diamonds, (int)hero.Diamond);
                    Assert.False(Singleton<SDKPayMentManager>.Instance.HavePurchase);
                });
            });
        }
    }
}
