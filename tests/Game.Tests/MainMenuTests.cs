using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The main menu (MenuFixWindow) that the Main scene opens after the splash.
    /// </summary>
    public class MainMenuTests
    {
        [Fact]
        public void MenuShowsTheNewHeroAndTheCastleTabOpensItsWindow()
        {
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6", "show",
                "click MenuFixWindow/bottom/btn_castle", "wait 1", "show");
            int second = shown.IndexOf("UIRoot", 1);
            string first = shown.Substring(0, second);
            string after = shown.Substring(second);

            // A new player's hero: portrait, name, level, experience, currencies and power; the
            // VIP badge stays hidden while nothing is bought.
            Assert.Contains("headIcon [sprite head_Knight]", first);
            Assert.Contains("heroName [label \"Hero\"]", first);
            Assert.Contains("label_level [label \"Lv1\"]", first);
            Assert.Contains("expLabel [label \"经验 0/100\"]", first);
            Assert.Contains("label_gold [label \"1000\"]", first);
            Assert.Contains("label_diamond [label \"100\"]", first);
            Assert.Matches("label_power \\[label \"战力 [1-9][0-9]*\"\\]", first);
            Assert.DoesNotContain("privilegeSprite", first);
            // The fight tab is selected on open; the task button counts the tasks to claim.
            Assert.Contains("btn_fight [sprite di_2_2]", first);
            Assert.Matches("btn_task \\[sprite \\]\\s+haveNew \\[sprite \\]\\s+Label \\[label \"[1-9]", first);
            Assert.DoesNotContain("CastleWindow", first);

            // The castle tab: it is selected, the fight tab is not, and its window opens.
            Assert.Contains("btn_castle [sprite di_1_2]", after);
            Assert.Contains("btn_fight [sprite di_2_1]", after);
            Assert.Contains("CastleWindow", after);
            Assert.Contains("btn_guild", after);
        }

        [Fact]
        public void PowerRisesWithTheLevelUpsOfAStageClear()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                int power = hero.TotalPower;
                Singleton<StageManager>.Instance.SetStageData(20);
                Singleton<StageManager>.Instance.OnStageClear();

                string shown = GamePlayer.Show();
                Assert.True(hero.CurLevel > 2);
                Assert.True(hero.TotalPower > power);
                Assert.Contains("label_power [label \"战力 " + hero.TotalPower + "\"]", shown);
            });
        }
    }
}
