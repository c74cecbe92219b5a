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
    }
}
