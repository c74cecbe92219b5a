/*
 * Drives the store pages in this process through clicks and checks the managers behind them. World
 * store purchases and refreshes are read from WorldStoreManager, WorldBossManager and the hero's
 * diamonds. Pet store purchases are read from ItemManager and PetManager's fragment counts. The
 * pet draw is read from PetDrawingManager. Where a click's effect arrives later,
 * GamePlayer.WaitFor polls a condition rather than a fixed wait, so later asserts see the changed
 * state.
 */
using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The store window and its pages through the player: the world store from the world boss
    /// window (goods and refreshes from the server, paid in courage essence), the pet store tab
    /// and the pet draw; then the rules of the world store's managers.
    /// </summary>
    public class StoreTests
    {
        /// <summary>
        /// Path of the first world store item clone. The tests match clicks on it with
        /// AllWorldStoreInfo[1].
        /// </summary>
        const string WorldItem = "StoreWindow/worldStorePage/content/WorldStoreItem(Clone)";

        [Fact]
        public void WorldStoreFromTheWorldBossWindowBuysWithEssenceOnceAndRefreshes()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                // Polls until the world boss window is open rather than waiting a fixed time.
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_worldShop");
                WorldStoreManager store = Singleton<WorldStoreManager>.Instance;
                WorldBossManager boss = Singleton<WorldBossManager>.Instance;
                string page = GamePlayer.Show();
                Assert.Contains("worldStorePage", page);
                // With every worldStorePage mention removed, no other storePage may remain, so
                // only the world page is shown.
                Assert.DoesNotContain("storePage", page.Replace("worldStorePage", ""));
                // Its tab is the chosen one; the lock shows the stage that unlocks the world boss.
                Assert.Matches("btn_worldStore \\[sprite beibao_button_1\\]\\s+Label \\[label \"世界商店\"\\]\\s+lock \\[sprite \\]\\s+label \\[label \"第30关\"\\]", page);
                Assert.Contains("label_refreshPrice [label \"免费\"]", page);
                // Six item clones in the dump means six goods are listed.
                Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(page, "WorldStoreItem\\(Clone\\)").Count);

                // Without essence nothing is bought.
                WorldStoreItemInfo first = store.AllWorldStoreInfo[1];
                // A fresh player has no courage essence, so the purchase fails and slot 1 stays
                // unsold.
                Player.Program.Command("click " + WorldItem + "/btn_purchase");
                Assert.Contains("你的勇气精华不足！", GamePlayer.Show());
                Assert.False(store.AllWorldStoreInfo[1].IsSoldOut);

                boss.MyCourageEssenceNumber = 500;
                Player.Program.Command("click " + WorldItem + "/btn_purchase");
                GamePlayer.WaitFor(() => store.AllWorldStoreInfo[1].IsSoldOut);
                // With 500 essence the click buys: what is left is 500 minus the item's price, and
                // label_guildCoin shows the same number.
                int left = 500 - (int)first.Price;
                Assert.Equal(left, (int)boss.MyCourageEssenceNumber);
                string bought = GamePlayer.Show();
                Assert.Contains("label_guildCoin [label \"" + left + "\"]", bought);
                Assert.Contains("soldOut", bought);

                // A further click on the sold-out item is refused, and the essence stays at left.
                Player.Program.Command("click " + WorldItem + "/btn_purchase");
                Assert.Contains("该商品已售罄！", GamePlayer.Show());
                Assert.Equal(left, (int)boss.MyCourageEssenceNumber);

                // The day's first refresh is free; the next costs diamonds, refused without them.
                HeroInfo hero = User.Me.CurHero;
                // 10 diamonds is less than the 20 that the refresh after the free one costs.
                hero.Diamond = 10;
                // The free refresh restocks slot 1, keeps the 10 diamonds and turns the shown
                // price to 20.
                Player.Program.Command("click StoreWindow/worldStorePage/btn_refresh");
                GamePlayer.WaitFor(() => !store.AllWorldStoreInfo[1].IsSoldOut);
                Assert.Contains("label_refreshPrice [label \"20\"]", GamePlayer.Show());
                Assert.Equal(10, (int)hero.Diamond);
                // At 10 diamonds the 20-diamond refresh is refused, and WorldRefreshPrice stays
                // 20.
                Player.Program.Command("click StoreWindow/worldStorePage/btn_refresh");
                Assert.Contains("钻石不足！", GamePlayer.Show());
                Assert.Equal(20, store.WorldRefreshPrice);
            });
        }

        [Fact]
        public void StoreFromTheTalentWindowPetStoreTabAndTheDrawAfterTheServersAnswer()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // The talent window's button opens the store on its talent draw page.
                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Genius);
                JumpHelper.JumpTo("GeniusWindow");
                Player.Program.Command("click GeniusWindow/btn_getGenius");
                string genius = GamePlayer.Show();
                Assert.Contains("geniusPage", genius);
                Assert.Contains("label_goldOnce [label \"免费\"]", genius);

                Player.Program.Command("click StoreWindow/topButton/btn_petStore");
                string page = GamePlayer.Show();
                Assert.Contains("petStorePage", page);
                Assert.Contains("label_name [label \"Fire Fox\"]", page);

                PetManager pets = Singleton<PetManager>.Instance;
                PetInfo fox = pets.AllPetList[1];
                // A pet with no fragments has no key in PetFragDic, so the count falls back to 0.
                int frags = pets.PetFragDic.ContainsKey(fox) ? (int)pets.PetFragDic[fox] : 0;
                Player.Program.Command("click StoreWindow/petStorePage/content/PetStoreItem(Clone)/btn_purchase");
                Assert.Contains("宠物币不足！", GamePlayer.Show());
                Assert.Equal(frags, pets.PetFragDic.ContainsKey(fox) ? (int)pets.PetFragDic[fox] : 0);

                ItemManager items = Singleton<ItemManager>.Instance;
                // After 150 pet coins are added the buy leaves 50, so this item costs 100. Fire
                // Fox then gains exactly PetStoreManager.FragNum fragments.
                items.AddItem(PetStoreManager.PetCoinItemId, 150);
                Player.Program.Command("click StoreWindow/petStorePage/content/PetStoreItem(Clone)/btn_purchase");
                Assert.Contains("label_petCoin [label \"50\"]", GamePlayer.Show());
                Assert.Equal(frags + PetStoreManager.FragNum, (int)pets.PetFragDic[fox]);

                // The pet draw tab: the free draw runs once the server has answered the handshake.
                Player.Program.Command("click StoreWindow/topButton/btn_pet");
                string wheel = GamePlayer.Show();
                Assert.Contains("Label [label \"免费\"]", wheel);
                Assert.Matches("slot8\\s+reward\\s+\\w+\\(Clone\\)", wheel);
                Player.Program.Command("click StoreWindow/petPage/btn_purchaseOnce");
                // Right after the click the free flag is still true, and WaitFor holds until it
                // turns false.
                Assert.True(Singleton<PetDrawingManager>.Instance.IsDrawingOnceFree);
                GamePlayer.WaitFor(() => !Singleton<PetDrawingManager>.Instance.IsDrawingOnceFree);
                Assert.False(Singleton<PetDrawingManager>.Instance.IsDrawingOnceFree);
            });
        }

        [Fact]
        public void EssenceIsSavedAndTheWorldBossComesFromItsRow()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                WorldBossManager boss = Singleton<WorldBossManager>.Instance;
                boss.MyCourageEssenceNumber = 42;
                // Setting the essence is already in the hero save under WorldStoreManager.SaveKey,
                // with no explicit save call.
                Assert.Equal(42, LocalSaveDataManager.Instance.LoadHeroData<WorldStoreSaveData>(WorldStoreManager.SaveKey).CourageEssence);

                // Row 1 of WorldBossDataList yields monster 103 at level 2.
                WorldBossInfo level = new WorldBossInfo(MonoSingleton<LocalData>.Instance.WorldBossDataList[1]);
                MonsterInfo monster = level.GetWorldBoss();
                Assert.Equal(103, monster.ID);
                Assert.Equal(2, monster.Level);
                // MonsterManager's own entry for 103 stays at level 1 after the boss is built.
                Assert.Equal(1, Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == 103).Level);
            });
        }
    }
}
