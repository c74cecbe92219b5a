/*
 * Plays the game either as a separate run over a save folder or in this process inside
 * GamePlayer.InFreshGame. A separate run takes script commands through GamePlayer.Run and returns
 * the printed screens as text. Asserts read the text dump of the UI tree that "show" prints. Play
 * goes through click paths and waits, and hero or module state is set directly only where a case
 * needs it.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Stage-area jobs as the game reaches them from its start: the offline bonus that the start
    /// pays for the time away, the hint of what a task chest holds, the stage map from a talent's
    /// stage source and the stage ranking from the castle.
    /// </summary>
    public class StageStartTests
    {
        [Fact]
        public void TheStartPaysTheTimeAwayOnce()
        {
            // Two runs share one save folder. The first run writes PlayerPrefs.json, and the file
            // is edited before the second run.
            string save = GamePlayer.NewSaveFolder();
            GamePlayer.Run(save, "wait 6");
            string prefs = Path.Combine(save, "PlayerPrefs.json");
            JsonObject saved = JsonNode.Parse(File.ReadAllText(prefs)).AsObject();
            // Moving the stored bonus time 90 minutes back, in round-trip format, makes the next
            // start count an hour and a half away. That time is shown as 1小时30分钟 with 1800 gold.
            saved["OfflineBonusTime"] = DateTime.Now.AddMinutes(-90).ToString("o");
            File.WriteAllText(prefs, saved.ToJsonString());

            string shown = GamePlayer.Run(save, "wait 6", "show");
            Assert.Contains("OfflineBonusPopup", shown);
            Assert.Contains("label_time [label \"1小时30分钟\"]", shown);
            Assert.Contains("label_gold [label \"1800\"]", shown);
        }

        [Fact]
        public void ATaskChestShowsWhatItHolds()
        {
            // Clicks reach the daily task page and its first chest, and each 0.5 second wait lets
            // the popup open before the next click.
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6", "click MenuFixWindow/tagButtons/btn_task", "wait 0.5",
                "click EDTaskPopup/bg/page_daily/chests/chest1", "wait 0.5", "show");
            Assert.Contains("ChestHintPopup", shown);
            // The regex needs a RewardIcon clone right after the popup's bg sprite, so the hint
            // lists at least one reward.
            Assert.Matches("ChestHintPopup\\s+bg \\[sprite \\]\\s+RewardIcon\\(Clone\\)", shown);
        }

        [Fact]
        public void ATalentsStageSourceOpensTheMapThatALockedStageRefuses()
        {
            // Runs in this process so the hero and the singletons can be set between clicks.
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // Adding Genius to the unlocked list lets JumpTo open the talent window directly.
                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Genius);
                JumpHelper.JumpTo("GeniusWindow");
                Player.Program.Command("click GeniusWindow/btn_allGenius");
                Player.Program.Command("click GeniusHandBookWindow/geniusPanel/itemParent/GeniusBookSingle(Clone)/btn_detail");
                string tips = GamePlayer.Show();
                Assert.Contains("label_tips [label \"关卡——第1关\"]", tips);

                // With CurMaxStage 0, go on the stage 1 source shows the not-open message and
                // BigMapWindow stays closed.
                User.Me.CurHero.CurMaxStage = 0;
                Player.Program.Command("click GeniusGeneratePopup/bg/contentBg/tipsPanel/GeniusTipsItem(Clone)/btn_go");
                Assert.Contains("关卡尚未开启！", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("BigMapWindow"));

                // At CurMaxStage 9 the same go opens the map, with stage 1 shown.
                User.Me.CurHero.CurMaxStage = 9;
                Player.Program.Command("click GeniusGeneratePopup/bg/contentBg/tipsPanel/GeniusTipsItem(Clone)/btn_go");
                string map = GamePlayer.Show();
                Assert.Contains("BigMapWindow", map);
                Assert.Contains("label_sId [label \"第1关\"]", map);
            });
        }

        [Fact]
        public void TheRankingTabsListTheFarthestStagesAndTheGuildsByPower()
        {
            // Screens are split on blank lines, so shown[0] is the stage tab and shown[1] the
            // guild tab. This holds only while those two are the only show commands.
            string[] shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6", "click MenuFixWindow/bottom/btn_castle", "click CastleWindow/btn_rank",
                "wait 1", "click EDTotalRankPopup/bg/btn_stage", "wait 2", "show", "click EDTotalRankPopup/bg/btn_guild", "wait 2", "show").Split("\n\n");
            Assert.Matches("rank_stage\\s+enemy_panel\\s+itemParent\\s+PvpRankItem", shown[0]);
            // The player's own row names the hero and reports a farthest stage of 1, as a fresh
            // save has.
            Assert.Matches("myRankItem\\s+HeroName\\s+label_name \\[label \"Hero\"\\][\\s\\S]*label_power \\[label \"最远关卡: 1\"\\]", shown[0]);
            // The guild tab: the guilds by power, and a placeholder for a player without one.
            Assert.Matches("label_name \\[label \"烈焰骑士团\"\\][\\s\\S]*label_name \\[label \"星辰之盟\"\\][\\s\\S]*label_name \\[label \"静谧森林\"\\]", shown[1]);
            // The exact newline and ten-space indent follow the dump's nesting, so this assert
            // depends on the tree depth.
            Assert.Contains("emptyRankItem [sprite ]\n          Label [label \"你还没有公会\"]", shown[1]);
        }
    }
}
