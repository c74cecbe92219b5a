/*
 * Steps through the hero's advance and rebirth windows, then checks how UpgradeManager combines
 * the step a login sends with one saved locally. GamePlayer.Do runs a command sequence and returns
 * the dump. The UI test first meets the refusal, then raises level and stage until the advance
 * goes through and its result popup shows the new limits. The second test shows that a server step
 * is taken only while nothing is saved here.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Advance and rebirth through the hero screen: the advance button refused while its tasks
    /// are open, the advance's result popup, then the rebirth rules.
    /// </summary>
    public class HeroAdvanceTests
    {
        [Fact]
        public void AdvanceShowsItsResultThenTheRebirthRules()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;

                // The first advance is refused: the reward popup never opens.
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_role", "wait 0.2", "click HeroDetailWindow/bg/BottomButton/btn_evolve", "wait 0.2",
                    "click UpgradeWindow/bg/Content/btn_upgrade");
                Assert.Contains("进阶任务未完成！", shown);
                Assert.DoesNotContain("UpgradeRewardPopup", shown);

                // Level 20 and max stage 5 let the same click advance to UpgradeLevel 1. The popup
                // then shows the limit going from 30 to 40 and slot 2.
                hero.CurLevel = 20;
                hero.CurMaxStage = 5;
                shown = GamePlayer.Do("click UpgradeWindow/bg/Content/btn_upgrade");
                Assert.Equal(1, Singleton<UpgradeManager>.Instance.UpgradeLevel);
                Assert.Contains("initialLimit [label \"30\"]", shown);
                Assert.Contains("currentLimit [label \"40\"]", shown);
                Assert.Contains("currentSlot [label \"2\"]", shown);

                // The result popup is closed directly through the manager before the rebirth rules
                // are opened.
                MMUIManager.Instance.CloseWindow("UpgradeRewardPopup");
                shown = GamePlayer.Do("click UpgradeWindow/bg/Content/btn_rebornDetail");
                Assert.Contains("0~1000金币→50钻石", shown);
                Assert.Contains("3000金币以上→200钻石", shown);
                Assert.DoesNotContain("RevivalRulePopup", GamePlayer.Do("click RevivalRulePopup/bg/btn_close"));
            });
        }

        [Fact]
        public void TheServersStepIsTakenOnlyWhenNoneIsSavedHere()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                UpgradeManager upgrade = Singleton<UpgradeManager>.Instance;
                // With nothing saved yet, the login's step 3 is taken and the type is Upgrade.
                upgrade.HandlerServerEvent("login", LitJson.JsonMapper.ToObject("{\"serverData\":{\"UpgradeData\":{\"currentLevel\":3,\"OnReborn\":false}}}"));
                Assert.Equal(3, (int)upgrade.currentLevel);
                Assert.Equal(UpgradeType.Upgrade, upgrade.CurrentType);

                // Saving keeps the step here and queues it for the server.
                upgrade.Save();
                // Save puts the step into ServerData under SaveKey.
                Assert.Equal(3, (int)Singleton<ServerDataManager>.Instance.ServerData[UpgradeManager.SaveKey]["currentLevel"]);
                // A later login sending 5 is ignored because a step is now saved.
                upgrade.HandlerServerEvent("login", LitJson.JsonMapper.ToObject("{\"serverData\":{\"UpgradeData\":{\"currentLevel\":5,\"OnReborn\":false}}}"));
                Assert.Equal(3, (int)upgrade.currentLevel);
            });
        }
    }
}
