using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The task window (EDTaskPopup) that the main menu's task button opens.
    /// </summary>
    public class TasksTests
    {
        const string Page = "EDTaskPopup/bg/page_daily/";

        [Fact]
        public void TaskButtonOpensTheDailyTabAndEachTaskAndChestIsClaimedOnce()
        {
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6",
                "click MenuFixWindow/tagButtons/btn_task", "wait 0.2", "show",
                "click " + Page + "contentPanel/itemParent/DailyTaskItem/btn_Get", "wait 1", "show",
                "click " + Page + "btn_chestGet", "click " + Page + "btn_chestGet", "wait 1", "show",
                "click EDTaskPopup/bg/btn_achievement",
                "click EDTaskPopup/bg/page_achievement/contentPanel/itemParent/AchieveTaskItem/btn_Get", "wait 1", "show",
                "click EDTaskPopup/bg/btn_daily",
                "click " + Page + "contentPanel/itemParent/DailyTaskItem/btn_go", "wait 0.2", "show");
            string[] screens = shown.Split("UIRoot");

            // The day's login is done: its row can be claimed and the daily tab's badge counts it.
            Assert.Contains("label_taskName [label \"每日登录\"]\n              label_des [label \"登录游戏1次\"]\n              label_reward [label \"Gold x500  活跃度20\"]\n              btn_Get", screens[1]);
            Assert.Contains("btn_daily [sprite 4.1_button_2_1]\n        Label [label \"每日任务\"]\n        tips [sprite ]\n          label_tips [label \"1\"]", screens[1]);
            Assert.Contains("label_go [label \"0/10\"]", screens[1]);
            Assert.Contains("label_complete [label \"0/100\"]", screens[1]);

            // Claimed: the gold, the finished mark, the liveness reaches the first chest, and the
            // hero's level now counts for the first achievement.
            Assert.Contains("label_gold [label \"1500\"]", screens[2]);
            Assert.Contains("label_reward [label \"Gold x500  活跃度20\"]\n              bg_finish", screens[2]);
            Assert.Contains("label_complete [label \"20/100\"]", screens[2]);
            Assert.Contains("btn_chestGet [sprite 4.1_button_3_2]", screens[2]);
            Assert.Contains("btn_achievement [sprite 4.1_button_2_2]\n        Label [label \"成就\"]\n        tips [sprite ]\n          label_tips [label \"1\"]", screens[2]);

            // The chest gives its gold once; then the daily badge is gone.
            Assert.Contains("label_gold [label \"2500\"]", screens[3]);
            Assert.Contains("btn_chestGet [sprite 4.1_button_3_1]", screens[3]);
            Assert.Contains("chest1 [sprite 4.1_3_2]", screens[3]);
            Assert.DoesNotContain("Label [label \"每日任务\"]\n        tips", screens[3]);

            // The achievement's first step gives its diamonds and the next step shows.
            Assert.Contains("label_diamond [label \"120\"]", screens[4]);
            Assert.Contains("label_des [label \"英雄达到10级\"]", screens[4]);
            Assert.Contains("label_go [label \"1/10\"]", screens[4]);
            Assert.DoesNotContain("tips", screens[4].Substring(screens[4].IndexOf("EDTaskPopup")));

            // "Go" on the monster task jumps to fast fight, which a new player has not unlocked.
            Assert.Contains("label_message [label \"快速战斗尚未开启！\"]", screens[5]);
            Assert.Contains("label_gold [label \"2500\"]", screens[5]);
        }
    }
}
