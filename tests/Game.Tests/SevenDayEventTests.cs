/*
 * Drives the seven-day event popup in a fresh in-process game. The tests cover a day's task list
 * and its claim, the daily perk deals held back by month card or VIP level, and the manager's save
 * and load of claims and progress. Each test boots, lets six seconds of game time run, then works
 * through the HappySevenDayManager singleton and clicks the popup by path.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class SevenDayEventTests
    {
        [Fact]
        public void DayTabShowsItsTasksAndACompletedTaskIsClaimedOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HappySevenDayManager manager = Singleton<HappySevenDayManager>.Instance;
                HappySevenActivityInfo task = manager.AllHappySevenActivityInfo.Find(t => t.ID == 1);
                // A LevelUp value of 5 completes task 1, which is what lets its row's get button
                // claim.
                task.GetData(5, "LevelUp");
                Singleton<MMUIManager>.Instance.OpenWindow("EDSevenDayPopup");
                string shown = Player.Program.Command("show");
                Assert.Contains("人物等级达到5级", shown);
                Assert.Contains("人物等级达到10级", shown);
                // The popup opens on day 1, so the day 2 task text stays hidden until day2 is
                // clicked.
                Assert.DoesNotContain("通关10个关卡", shown);

                int diamond = User.Me.CurHero.Diamond;
                Player.Program.Command("click EDSevenDayPopup/contentBg/contentPanel/itemParent/SingleSevenDayItem/btn_get");
                Assert.True(task.IsReceived);
                // The claim pays 50 diamonds and counts one received task.
                Assert.Equal(diamond + 50, (int)User.Me.CurHero.Diamond);
                Assert.Equal(1, manager.TaskReceiveNum);
                // Calling ReceiveTask again on a task already claimed pays nothing more, as the
                // next assertion checks.
                manager.ReceiveTask(task);
                Assert.Equal(diamond + 50, (int)User.Me.CurHero.Diamond);

                // The popup's own get button is refused while the event still runs.
                Player.Program.Command("click EDSevenDayPopup/btn_get");
                Assert.Contains("活动结束后才能领取", Player.Program.Command("show"));

                Player.Program.Command("click EDSevenDayPopup/days/day2");
                Assert.Contains("通关10个关卡", Player.Program.Command("show"));
            });
        }

        [Fact]
        public void DailyPerkTabSellsItsDealOnlyPastTheCardOrVipCheck()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                User.Me.CurHero.Diamond = 1000;
                Singleton<MMUIManager>.Instance.OpenWindow("EDSevenDayPopup");
                string row = "EDSevenDayPopup/contentBg/contentPanel/itemParent/SingleSevenDayItem/";

                // Day 1's perk wants a month card, which a new player has not bought.
                Player.Program.Command("click EDSevenDayPopup/toggle2");
                string shown = Player.Program.Command("show");
                Assert.Contains("月卡特惠", shown);
                Assert.Contains("label_price [label \"100\"]", shown);
                Assert.DoesNotContain("btn_go", shown);
                Player.Program.Command("click " + row + "btn_buy");
                Assert.Contains("非月卡用户，是否前往购买？", Player.Program.Command("show"));
                // The refused buy leaves all 1000 diamonds.
                Assert.Equal(1000, (int)User.Me.CurHero.Diamond);

                // Day 2's perk wants VIP3: refused below it, bought once at it.
                Player.Program.Command("click EDSevenDayPopup/days/day2");
                Assert.Contains("VIP3特惠", Player.Program.Command("show"));
                Player.Program.Command("click " + row + "btn_buy");
                Assert.Contains("VIP等级不足，是否前往充值？", Player.Program.Command("show"));
                Assert.Equal(1000, (int)User.Me.CurHero.Diamond);
                // Raising the VIP level to 3 meets the day 2 check.
                Singleton<PrivilegeManager>.Instance.UserPrivilege = 3;
                Player.Program.Command("click " + row + "btn_buy");
                // The deal costs 200 and grants 400, so 1000 - 200 + 400 = 1200.
                Assert.Equal(1000 - 200 + 400, (int)User.Me.CurHero.Diamond);
                shown = Player.Program.Command("show");
                // The row now shows finished and no buy button, so the deal sells only once.
                Assert.Contains("btn_finish", shown);
                Assert.DoesNotContain("btn_buy", shown);
            });
        }

        [Fact]
        public void ClaimsAndProgressAreKeptAcrossALoad()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HappySevenDayManager manager = Singleton<HappySevenDayManager>.Instance;
                HappySevenActivityInfo first = manager.AllHappySevenActivityInfo.Find(t => t.ID == 1);
                HappySevenActivityInfo second = manager.AllHappySevenActivityInfo.Find(t => t.ID == 2);
                first.GetData(5, "LevelUp");
                manager.ReceiveTask(first);

                // The claim and progress are wiped in memory first, so the values after Load can
                // only have come from what was saved.
                manager.TaskReceiveNum = 0;
                first.SetReceived(false);
                first.CurrentValue = 0;
                manager.Load();
                Assert.True(first.IsReceived);
                Assert.Equal(5, (int)first.CurrentValue);
                Assert.Equal(1, manager.TaskReceiveNum);
                Assert.False(second.IsReceived);
                // The local data under the HappySevenData key must pass validation after the load.
                Assert.True(Singleton<ServerDataManager>.Instance.ValidateLocalData("HappySevenData"));
            });
        }
    }
}
