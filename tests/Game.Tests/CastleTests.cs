using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The castle tab's window (CastleWindow) and its new-content marks.
    /// </summary>
    public class CastleTests
    {
        [Fact]
        public void TheGuildMarkFollowsNewLogicManagersGuildFlag()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                Player.Program.Command("wait 1");
                Assert.Matches("btn_guild \\[sprite \\]\\s+Label \\[label \"Guild\"\\]\\s+btn_adventure", Player.Program.Command("show"));

                NewLogicManager.Instance.HasNewGuild = true;
                NewLogicManager.Instance.OnNewLogicEvent("NewGuild");
                Assert.Matches("btn_guild \\[sprite \\]\\s+Label \\[label \"Guild\"\\]\\s+haveNew", Player.Program.Command("show"));

                NewLogicManager.Instance.HasNewGuild = false;
                NewLogicManager.Instance.OnNewLogicEvent("NewGuild");
                Assert.DoesNotMatch("btn_guild \\[sprite \\]\\s+Label \\[label \"Guild\"\\]\\s+haveNew", Player.Program.Command("show"));
            });
        }

        /// <summary>
        /// Two minutes with no stage cleared (a lost boss left alone) mark the castle's offline
        /// button; its click shows those minutes' earnings and takes the mark away.
        /// </summary>
        [Fact]
        public void TheOfflineButtonTakesTheMinutesSinceTheLastClear()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // Two minutes pass with no frame run, so no stage is cleared in them.
                Singleton<OfflineBonusManager>.Instance.LastOnlineTime = System.DateTime.Now.AddMinutes(-2);
                Singleton<OffLineRewardManager>.Instance.LastReceiveTime = System.DateTime.Now.AddMinutes(-2);
                Assert.Matches("btn_offline \\[sprite \\]\\s+haveNew", GamePlayer.Do("click MenuFixWindow/bottom/btn_castle"));

                string shown = GamePlayer.Do("click CastleWindow/btn_offline");
                Assert.Contains("popupTitle [label \"离线奖励\"]", shown);
                Assert.Contains("label_gold [label \"40\"]", shown);
                Assert.DoesNotMatch("btn_offline \\[sprite \\]\\s+haveNew", shown);
            });
        }
    }
}
