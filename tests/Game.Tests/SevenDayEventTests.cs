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
                task.GetData(5, "LevelUp");
                Singleton<MMUIManager>.Instance.OpenWindow("EDSevenDayPopup");
                string shown = Player.Program.Command("show");
                Assert.Contains("人物等级达到5级", shown);
                Assert.Contains("人物等级达到10级", shown);
                Assert.DoesNotContain("通关10个关卡", shown);

                int diamond = User.Me.CurHero.Diamond;
                Player.Program.Command("click EDSevenDayPopup/contentBg/contentPanel/itemParent/SingleSevenDayItem/btn_get");
                Assert.True(task.IsReceived);
                Assert.Equal(diamond + 50, (int)User.Me.CurHero.Diamond);
                Assert.Equal(1, manager.TaskReceiveNum);
                manager.ReceiveTask(task);
                Assert.Equal(diamond + 50, (int)User.Me.CurHero.Diamond);

                Player.Program.Command("click EDSevenDayPopup/btn_get");
                Assert.Contains("活动结束后才能领取", Player.Program.Command("show"));

                Player.Program.Command("click EDSevenDayPopup/days/day2");
                Assert.Contains("通关10个关卡", Player.Program.Command("show"));
            });
        }
    }
}
