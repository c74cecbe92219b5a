/*
 * Boots the game in this process and drives the stage features with Player.Program commands.
 * Results are checked through the singleton managers and the current hero's stage, diamonds and
 * gold. Tests reach each case by setting hero fields such as CurMaxStage or Diamond, or manager
 * counters, before clicking. They then read the UI dump through helpers that wait briefly after
 * each action, so windows opened by that action show up in the text.
 */
using System;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The stage map, the stage popup and its teleport, the stage chests, the fast fight and the
    /// offline bonus, driven through the player's clicks in this process.
    /// </summary>
    public class StageTests
    {
        static void Boot()
        {
            // Every test calls this first inside InFreshGame. The 6 second wait lets the start
            // finish before any window is opened.
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        static string Do(string command)
        {
            // The 0.2 second wait lets a click's popup open before show dumps the tree.
            Player.Program.Command(command);
            Player.Program.Command("wait 0.2");
            return Player.Program.Command("show");
        }

        static string Open(string window)
        {
            // Opens the window by name through MMUIManager, with no clicks along the UI path.
            Singleton<MMUIManager>.Instance.OpenWindow(window);
            Player.Program.Command("wait 0.2");
            return Player.Program.Command("show");
        }

        [Fact]
        public void MapShowsStagesAndTeleportsToAPassedStage()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // CurMaxStage 9 passes stage 3, which the popup below then offers to teleport to.
                User.Me.CurHero.CurMaxStage = 9;
                string map = Open("BigMapWindow");
                Assert.Contains("label_leftTime [label \"3\"]", map);
                Assert.Contains("label_sId [label \"第21关\"]", map);

                string popup = Do("click MapItem/stage3");
                Assert.Contains("label_stageName [label \"第3关\"]", popup);
                Assert.Contains("label_bossDetail [label \"Goblin King  Lv3\"]", popup);
                Assert.Contains("btn_rush", popup);

                // The teleport closes both the popup and the map, sets the current stage to 3 and
                // spends one teleport, leaving 2. The farthest stage stays 9.
                string after = Do("click StagePopup/btn_rush");
                Assert.DoesNotContain("StagePopup", after);
                Assert.DoesNotContain("BigMapWindow", after);
                Assert.Equal(3, Singleton<StageManager>.Instance.CurrentStageID);
                Assert.Equal(2, Singleton<DailyDataManager>.Instance.LeftStageRushTime);
                Assert.Equal(9, (int)User.Me.CurHero.CurMaxStage);
            });
        }

        [Fact]
        public void LockedStageHasNoTeleportAndTeleportsAreBoughtWithDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                hero.CurMaxStage = 3;
                Open("BigMapWindow");
                // With CurMaxStage 3, stage 5 is not reached, so its popup has no btn_rush.
                Assert.DoesNotContain("btn_rush", Do("click MapItem/stage5"));

                // With 0 teleports left, rush asks to buy 3 for 20 diamonds. At 5 diamonds the yes
                // is refused and neither count changes.
                Singleton<DailyDataManager>.Instance.LeftStageRushTime = 0;
                hero.Diamond = 5;
                Do("click MapItem/stage2");
                Assert.Contains("是否花费20钻石购买3次传送次数？", Do("click StagePopup/btn_rush"));
                Assert.Contains("钻石不足！", Do("click NormalMessagePopup/bg/btn_yes"));
                Assert.Equal(0, Singleton<DailyDataManager>.Instance.LeftStageRushTime);
                Assert.Equal(5, (int)hero.Diamond);

                hero.Diamond = 25;
                Do("click StagePopup/btn_rush");
                // At 25 diamonds the purchase goes through: 25 − 20 leaves 5 diamonds and gives 3
                // teleports.
                Do("click NormalMessagePopup/bg/btn_yes");
                Assert.Equal(3, Singleton<DailyDataManager>.Instance.LeftStageRushTime);
                Assert.Equal(5, (int)hero.Diamond);
            });
        }

        [Fact]
        public void StageChestIsClaimedOnceAfterItsStages()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // CurMaxStage 12 passes the 10-stage chest but not the 20-stage one.
                hero.CurMaxStage = 12;
                int diamonds = hero.Diamond;
                string chest = Open("StageChestDetailPopup");
                Assert.Contains("label_title [label \"通过10关之后可领取\"]", chest);
                Assert.Contains("label_name [label \"钻石 x100\"]", chest);

                // Claiming pays 100 diamonds and records chest 1 in StageChestGetList, and the
                // popup moves on to the 20-stage chest.
                string next = Do("click StageChestDetailPopup/bg/btn_get");
                Assert.Contains("label_title [label \"通过20关之后可领取\"]", next);
                Assert.Equal(diamonds + 100, (int)hero.Diamond);
                Assert.Equal(new[] { 1 }, hero.StageChestGetList.ToArray());

                // A get on the unreached 20-stage chest pays nothing and adds no entry.
                Do("click StageChestDetailPopup/bg/btn_get");
                Assert.Equal(diamonds + 100, (int)hero.Diamond);
                Assert.Single(hero.StageChestGetList);
            });
        }

        /// <summary>
        /// The stage table holds ten stages for each chest: once stage 30 is cleared, the map's
        /// chest gives its third chest, the Jewel Box among its rewards.
        /// </summary>
        [Fact]
        public void ThirdStageChestIsClaimedAfterStageThirty()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // OnStageClear raises CurMaxStage, and the loop stops once it is above 30, so
                // stage 30 counts as cleared.
                while ((int)hero.CurMaxStage <= 30)
                    Singleton<StageManager>.Instance.OnStageClear();
                // The count of item 26 is taken before any claim so that the third chest's single
                // box can be measured.
                int boxes = Singleton<ItemManager>.Instance.GetItemNumById(26);
                Do("click FightWindow/btn_map");
                Do("click BigMapWindow/btn_chest/clickArea");
                // The first two gets claim the 10 and 20 chests. After them the popup shows the
                // 30-stage chest.
                Do("click StageChestDetailPopup/bg/btn_get");
                string third = Do("click StageChestDetailPopup/bg/btn_get");
                Assert.Contains("label_title [label \"通过30关之后可领取\"]", third);

                // The third get claims it, leaving StageChestGetList as 1, 2, 3 and one more of
                // item 26.
                Do("click StageChestDetailPopup/bg/btn_get");
                Assert.Equal(new[] { 1, 2, 3 }, hero.StageChestGetList.ToArray());
                Assert.Equal(boxes + 1, Singleton<ItemManager>.Instance.GetItemNumById(26));

                // A further clear reaches no unclaimed chest, so the map's new-chest flag stays
                // off.
                Singleton<StageManager>.Instance.OnStageClear();
                Assert.False(Singleton<NewLogicManager>.Instance.HasNewChestInBigMap);
            });
        }

        [Fact]
        public void FastFightIsFreeOnceThenCostsDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                int gold = hero.Gold;
                // Before the module unlocks, JumpTo shows the not-open message and the popup never
                // opens.
                JumpHelper.JumpTo("FastFightPopup");
                Player.Program.Command("wait 0.2");
                string locked = Player.Program.Command("show");
                Assert.Contains("快速战斗尚未开启！", locked);
                Assert.DoesNotContain("FastFightPopup", locked);

                hero.CurMaxStage = 4;
                // Setting CurMaxStage to 4 and then RefreshUnlockedModules(4) unlocks fast fight,
                // whose first use is shown as free.
                FensaVel.Guider.GuiderManager.Instance.RefreshUnlockedModules(4);
                JumpHelper.JumpTo("FastFightPopup");
                Player.Program.Command("wait 0.2");
                Assert.Contains("label_value [label \"免费\"]", Player.Program.Command("show"));

                // The free fight pays 2400 gold in a result popup, and after it the price reads 10
                // diamonds.
                string bonus = Do("click FastFightPopup/btn_purchase");
                Assert.Contains("popupTitle [label \"快速战斗\"]", bonus);
                Assert.Contains("label_gold [label \"2400\"]", bonus);
                Assert.Equal(gold + 2400, (int)hero.Gold);
                Assert.Contains("label_value [label \"10\"]", bonus);

                // With 0 diamonds the paid fight is refused, leaving gold unchanged and
                // FastFightTime_Num at 0.
                hero.Diamond = 0;
                gold = hero.Gold;
                Assert.Contains("钻石不足！", Do("click FastFightPopup/btn_purchase"));
                Assert.Equal(gold, (int)hero.Gold);
                Assert.Equal(0, Singleton<DailyDataManager>.Instance.FastFightTime_Num);
            });
        }

        [Fact]
        public void OfflineBonusIsGivenOnceForTheTimeAway()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                int gold = hero.Gold;
                OfflineBonusManager offline = Singleton<OfflineBonusManager>.Instance;
                // Moving LastOnlineTime 90 minutes back makes the next take pay 1800 gold and show
                // 1小时30分钟.
                offline.LastOnlineTime = DateTime.Now.AddMinutes(-90);

                Assert.NotNull(offline.TakeOfflineBonus());
                Player.Program.Command("wait 0.2");
                string shown = Player.Program.Command("show");
                Assert.Contains("label_time [label \"1小时30分钟\"]", shown);
                Assert.Contains("label_gold [label \"1800\"]", shown);
                Assert.Equal(gold + 1800, (int)hero.Gold);

                // A second take right after returns null and adds no gold.
                Assert.Null(offline.TakeOfflineBonus());
                Assert.Equal(gold + 1800, (int)hero.Gold);
            });
        }

        [Fact]
        public void TeleportRefusesLockedStagesAndAClearAfterItKeepsTheFarthestStage()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                StageManager stages = Singleton<StageManager>.Instance;
                User.Me.CurHero.CurMaxStage = 6;
                // OnRush returns false for stage 6 when CurMaxStage is 6, and the 3 teleports stay
                // unspent.
                Assert.False(stages.OnRush(stages.StageInfoList.Find(s => s.ID == 6)));
                Assert.Equal(3, Singleton<DailyDataManager>.Instance.LeftStageRushTime);

                // A teleport to stage 2 and then a clear set the current stage to 3, while
                // CurMaxStage keeps the farther value of 6.
                Assert.True(stages.OnRush(stages.StageInfoList.Find(s => s.ID == 2)));
                stages.OnStageClear();
                Assert.Equal(6, (int)User.Me.CurHero.CurMaxStage);
                Assert.Equal(3, stages.CurrentStageID);
            });
        }

        [Fact]
        public void BlackStoreSellsEachSlotOnceUntilRefreshed()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                StoreManager store = Singleton<StoreManager>.Instance;
                Assert.NotEmpty(store.AllStoreItemInfo);
                // Slot key 1 is bought twice, yet the item count rises by slot.Value only once and
                // the slot turns sold out.
                StoreItemInfo slot = store.AllStoreItemInfo[1];
                ItemManager items = Singleton<ItemManager>.Instance;
                int have = items.GetItemNumById(slot.Item.ID);

                store.PurchaseItem(slot);
                store.PurchaseItem(slot);
                Assert.Equal(have + (int)slot.Value, items.GetItemNumById(slot.Item.ID));
                Assert.True(slot.IsSoldOut);

                // GetNewStoreItem replaces the slots, and none of the new slots is sold out.
                store.GetNewStoreItem();
                Assert.DoesNotContain(store.AllStoreItemInfo.Values, s => s.IsSoldOut);
            });
        }
    }
}
