using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The fight tab (FightWindow): its skill buttons, the boss challenge, the fight settings with
    /// the equipment sold as it drops, the map; the team fight's window; the stages won by play.
    /// </summary>
    public class FightWindowTests
    {
        /// <summary>Runs the game, a tenth of a second at a time, until done (at most 60 seconds of play).</summary>
        static void Until(System.Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
                Player.Program.Command("wait 0.1");
        }

        /// <summary>
        /// A new hero who plays on: long waits, the fail tip closed and the challenge button pressed
        /// when they show; the stages' bosses fall one after another past stage 20.
        /// </summary>
        [Fact]
        public void PlayingOnReachesStageTwenty()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                bool retried = false;
                for (int i = 0; i < 300 && (int)hero.CurMaxStage <= 20; i++)
                {
                    Player.Program.Command("wait 10");
                    string shown = Player.Program.Command("show");
                    if (shown.Contains("StageFailSoftTip"))
                        Player.Program.Command("click StageFailSoftTip/bg/btn_confirm");
                    if (shown.Contains("btn_challengeBoss"))
                    {
                        retried = true;
                        Player.Program.Command("click FightWindow/ChallengeBossState/btn_challengeBoss");
                    }
                }
                Assert.True((int)hero.CurMaxStage > 20, "stage " + (int)hero.CurMaxStage);
                Assert.True(retried);
                Assert.True(hero.CurLevel >= 15, "level " + hero.CurLevel);
                Assert.Contains("label_level [label \"Lv" + hero.CurLevel + "\"]", GamePlayer.Show());
            });
        }
    }
}
