/*
 * Drives the store, the costume store and the activity ranking through the in-process game player,
 * asserting on the printed UI tree and on the managers' state. Each test boots a fresh game inside
 * InFreshGame, and the helpers chain: StartAtTheCastle boots and opens the castle tab,
 * OpenStoreFromTheCastle reaches the store through the world boss window, and DrawAndShow captures
 * one draw's reward popup. Two tests set GAME_SAVE_DIR before running two InFreshGame blocks, so
 * the second boot can check what the first left behind. The expected numbers rest on the seeded
 * data, such as refresh prices of 20 then 40 and the welcome mail's 100 costume coins.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The store's talent draw (the day's free single draw, the free ten-draw, then one refused for
    /// want of diamonds), the costume store's refresh for diamonds and its purchase for costume coins,
    /// and the PvP damage ranking page.
    /// </summary>
    public class StoreDrawTests
    {
        /// <summary>
        /// Boots the game, so it must come first in a test. The six-second wait comes before any
        /// click, as in every test here.
        /// </summary>
        static void StartAtTheCastle()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
        }

        /// <summary>
        /// Only for a test that starts from nothing; after a restart or a mail visit, call
        /// OpenStoreFromTheCastle alone.
        /// </summary>
        static void OpenStoreFromTheMenu()
        {
            StartAtTheCastle();
            OpenStoreFromTheCastle();
        }

        static void OpenStoreFromTheCastle()
        {
            Player.Program.Command("click CastleWindow/btn_worldBoss");
            // The shop button belongs to WorldBossWindow, so the click waits until that window
            // reports open.
            GamePlayer.WaitFor(() => MMUIManager.Instance.IsWindowOpen("WorldBossWindow"));
            Player.Program.Command("click WorldBossWindow/btn_worldShop");
        }

        /// <summary>
        /// Shows the screen before closing the popup, so the returned text still holds the reward
        /// icons. Closing leaves the store page ready for the next draw or show.
        /// </summary>
        static string DrawAndShow(string button)
        {
            Player.Program.Command("click StoreWindow/geniusPage/" + button);
            GamePlayer.WaitFor(() => MMUIManager.Instance.IsWindowOpen("CommonRewardPopup"));
            string shown = GamePlayer.Show();
            Player.Program.Command("click CommonRewardPopup/bg/btn_close");
            return shown;
        }

        [Fact]
        public void FreeSingleAndTenTalentDrawsThenOneRefusedForWantOfDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                OpenStoreFromTheMenu();
                Player.Program.Command("click StoreWindow/topButton/btn_genius");
                string page = GamePlayer.Show();
                Assert.Contains("label_goldOnce [label \"免费\"]", page);
                Assert.Contains("label_goldTimes [label \"9次后必得天赋\"]", page);

                GeniusStoreManager store = Singleton<GeniusStoreManager>.Instance;
                HeroInfo hero = User.Me.CurHero;
                // No single fragment kind can be predicted, so the fragments are summed before and
                // after the draw and compared.
                int frags = 0;
                foreach (var pair in hero.GeniusFragList)
                {
                    frags += pair.Value;
                }
                string once = DrawAndShow("btn_goldOnce");
                // Dropping carriage returns lets the regex's \n match on any line ending; the
                // pattern needs a reward icon directly under rewardPanel.
                Assert.Matches(@"rewardPanel\n\s+RewardIcon\(Clone\)", once.Replace("\r", ""));
                Assert.Equal(1, store.GoldOnceTimes);
                int after = 0;
                foreach (var pair in hero.GeniusFragList)
                {
                    after += pair.Value;
                }
                Assert.True(after > frags);
                string drawn = GamePlayer.Show();
                // Once the day's free single draw is used, its label shows the price from
                // CommonData, and the countdown drops from 9 to 8.
                Assert.Contains("label_goldOnce [label \"" + Singleton<CommonData>.Instance.GoldOncePrice + "\"]", drawn);
                Assert.Contains("label_goldTimes [label \"8次后必得天赋\"]", drawn);

                string ten = DrawAndShow("btn_goldTence");
                Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(ten, @"RewardIcon\(Clone\)").Count);
                // Each of the ten draws counts as one, so 1 + 10 gives 11, and the free ten-draw
                // is marked used.
                Assert.Equal(11, store.GoldOnceTimes);
                Assert.True(store.IsTenFreeGet);
                Assert.Contains("label_goldTence [label \"" + store.GoldTencePrice + "\"]", GamePlayer.Show());
                // Adding the item refreshes the open page, whose icon then shows it.
                Singleton<ItemManager>.Instance.AddItem(19, 1);
                Assert.Contains("spriteIcon [sprite item_19]", GamePlayer.Show());

                // Without diamonds or a ticket the single draw is refused and changes nothing.
                hero.Diamond = 0;
                // The refusal message may not be there at once, so the test waits for it. Then it
                // checks that the count is still 11 and that no reward popup opened.
                Player.Program.Command("click StoreWindow/geniusPage/btn_goldOnce");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("钻石不足！"));
                Assert.Contains("钻石不足！", GamePlayer.Show());
                Assert.Equal(11, store.GoldOnceTimes);
                Assert.False(MMUIManager.Instance.IsWindowOpen("CommonRewardPopup"));
            });
        }

        [Fact]
        public void CostumeStoreRefreshedForDiamondsThenRefused()
        {
            GamePlayer.InFreshGame(static () =>
            {
                OpenStoreFromTheMenu();
                Player.Program.Command("click StoreWindow/topButton/btn_dress");
                Assert.Contains("label_refreshPrice [label \"20\"]", GamePlayer.Show());
                HeroInfo hero = User.Me.CurHero;
                // Worked numbers: 30 diamonds pay the refresh at 20, leaving 10, and the price
                // rises to 40. A second refresh costs more than the 10 left, so it is refused.
                hero.Diamond = 30;
                // Holds the first entry so the test can tell whether a refresh replaced the
                // store's items (NotSame) or left them (Same).
                StoreItemInfo first = Singleton<DressStoreManager>.Instance.AllDressItemDic[1];
                Player.Program.Command("click StoreWindow/dressPage/btn_refresh");
                string shown = GamePlayer.Show();
                Assert.Contains("label_refreshPrice [label \"40\"]", shown);
                Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(shown, @"DressItem\(Clone\)").Count);
                Assert.NotSame(first, Singleton<DressStoreManager>.Instance.AllDressItemDic[1]);
                Assert.Equal(10, (int)hero.Diamond);

                // Read again after the paid refresh, so Same shows that the refused one changed
                // nothing.
                first = Singleton<DressStoreManager>.Instance.AllDressItemDic[1];
                Player.Program.Command("click StoreWindow/dressPage/btn_refresh");
                Assert.Contains("钻石不足！", GamePlayer.Show());
                Assert.Same(first, Singleton<DressStoreManager>.Instance.AllDressItemDic[1]);
                Assert.Equal(10, (int)hero.Diamond);
            });
        }

        /// <summary>
        /// The welcome mail's costume coins buy the week's helmet (the Red Hood, the only one): the
        /// row shows sold out, the bag and the change list hold it, and worn it stays after a second
        /// start. The coins spent, the next costume is refused and nothing is given.
        /// </summary>
        [Fact]
        public void WelcomeMailsCostumeCoinsBuyACostumeThenTooFewAreRefused()
        {
            // Both InFreshGame blocks boot on this one folder, so the second block sees what the
            // first saved.
            System.Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
            GamePlayer.InFreshGame(static () =>
            {
                const string buy = "click StoreWindow/dressPage/itemParent/DressItem(Clone)/btn_purchase";
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                // Taking the welcome mail's attachments is what gives the 100 costume coins
                // checked below.
                GamePlayer.Do("click MenuFixWindow/bottom/btn_castle", "click CastleWindow/btn_mail", "wait 1",
                    "click MailBoxPopup/RecieveAllButton", "wait 1", "click MailBoxPopup/CloseButton");
                OpenStoreFromTheCastle();
                Player.Program.Command("click StoreWindow/topButton/btn_dress");
                ItemManager items = Singleton<ItemManager>.Instance;
                Assert.Equal(100, items.GetItemNumById(DressStoreManager.FashionCoinItemId));

                string shown = GamePlayer.Do(buy);
                Assert.Matches("label_name \\[label \"Red Hood\"\\]\\s+soldOut", shown);
                // The helmet costs all 100 coins, leaving 0 for the next purchase.
                Assert.Equal(0, items.GetItemNumById(DressStoreManager.FashionCoinItemId));
                shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Fashion");
                Assert.Matches("FashionItem \\[sprite 1_1\\]\\s+frame \\[sprite \\w+\\]\\s+label_name \\[label \"Red Hood\"\\]", shown);
                shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/btn_efSwitch", "click HeroDetailWindow/bg/FashionInfo/Left/Helmet");
                Assert.Contains("label_fTitle [label \"Red Hood\"]", shown);
                // Wears the bought helmet, which the second start checks.
                GamePlayer.Do("click ChangeFashionPopup/bg/availableFashionList/itemParent/ChangeFashionItem/btn_loadOrUnload");

                // The sold row has no button, so the first one left is the next costume's.
                HeroInfo hero = User.Me.CurHero;
                // With the coins spent, the same button path now reaches the next costume, which
                // must be refused.
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                OpenStoreFromTheCastle();
                GamePlayer.Do("click StoreWindow/topButton/btn_dress", buy);
                Assert.Contains("时装币不足！", GamePlayer.Show());
                // Still one costume in the bag, and the second entry is not marked sold.
                Assert.Single(hero.BagFashionList);
                Assert.False(Singleton<DressStoreManager>.Instance.AllDressItemDic[2].IsSoldOut);
            });
            // A second boot on the same save: the costume stays in the bag and stays worn as the
            // helmet.
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                Assert.Single(hero.BagFashionList);
                Assert.Equal("Red Hood", hero.BodyFashionList[FashionPos.Helmet].FaName);
            });
        }

        [Fact]
        public void PvpDamageRankingPageListsTheServersRanking()
        {
            GamePlayer.InFreshGame(static () =>
            {
                StartAtTheCastle();
                Player.Program.Command("click CastleWindow/btn_activity");
                Player.Program.Command("wait 0.2");
                Player.Program.Command("click EDActivityPopup/leftButton/btn_pvpDamageRank");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("PvpDamageRankItem"));
                string page = GamePlayer.Show();
                // The ranking page is only checked while this flag says the PvP account period is
                // on.
                Assert.True(Singleton<TimeLimitedGiftManager>.Instance.IsInTotalPvpAccount);
                Assert.Contains("page_pvpDamageRank", page);
                Assert.Matches("PvpDamageRankItem \\[sprite 4.6_ban_1_2\\]\\s+label_rank \\[label \"1\"\\]\\s+label_name \\[label \"Hero\"\\]", page);
                Assert.Contains("label_rank [label \"第[6DF144FF]1[-]名\"]", page);
                Assert.Contains("ActivityRankRewardItem", page);
            });
        }

        [Fact]
        public void TheTenthDrawGivesAWholeTalentTheOthersFragments()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GeniusStoreManager store = Singleton<GeniusStoreManager>.Instance;
                // A plain single draw on a fresh game gives fragments, not a whole talent.
                Assert.Equal(CommonRewardType.GeniusFrag, store.GoldOnce()[0].RewardType);
                // Worked numbers: after setting the count to 9, the ten-draw's first pull is the
                // tenth, so ten[0] is a whole talent and the other nine are fragments. Clearing
                // IsTenFreeGet keeps the ten-draw taking its free path.
                store.GoldOnceTimes = 9;
                store.IsTenFreeGet = false;
                var ten = store.GoldTence();
                Assert.Equal(CommonRewardType.Genius, ten[0].RewardType);
                Assert.Equal(9, ten.FindAll(r => r.RewardType == CommonRewardType.GeniusFrag).Count);
                // The whole talent drawn is added to the hero's talents.
                Assert.Contains(User.Me.CurHero.GeniusList, g => g.Id == ten[0].RewardID);
            });
        }

        [Fact]
        public void TheDaysFreeDrawsStayUsedAfterARestart()
        {
            System.Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                GeniusStoreManager store = Singleton<GeniusStoreManager>.Instance;
                // Uses the day's free single draw and the free ten-draw, so the save holds a count
                // of 11.
                store.GoldOnce();
                store.GoldTence();
            });
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                GeniusStoreManager store = Singleton<GeniusStoreManager>.Instance;
                // After the restart the free draws stay used and the count stays 1 + 10 = 11.
                Assert.False(store.IsTodayFree);
                Assert.True(store.IsTenFreeGet);
                Assert.Equal(11, store.GoldOnceTimes);
            });
        }
    }
}
