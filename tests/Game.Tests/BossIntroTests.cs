/*
 * Checks the boss intro and the boss kill state in a booted game. The first test opens the big map
 * with stage 3 reached, clicks stage 1 and then its boss head, and reads the boss's title, skills,
 * damage type, model and talent slots from the shown popup before closing it. The second builds
 * the boss state view by hand and changes the stage's kill count to check the progress, the
 * challenge button and the state after a click.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The boss intro: the stage popup's boss head opens the boss's model, skills and talent slots.
    /// </summary>
    public class BossIntroTests
    {
        [Fact]
        public void StageBossHeadShowsTheBossModelSkillsAndTalents()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                User.Me.CurHero.CurMaxStage = 3;
                Singleton<MMUIManager>.Instance.OpenWindow("BigMapWindow");
                // Lets the map window build before its stage item is clicked.
                Player.Program.Command("wait 0.2");
                Player.Program.Command("click MapItem/stage1");
                Player.Program.Command("click StagePopup/bossHead");
                string shown = GamePlayer.Show();
                Assert.Contains("label_bossTitle [label \"[F0E0B8FF]第1关 [E5C476FF]Goblin King\"]", shown);
                Assert.Contains("label_sName1 [label \"War Shout\"]", shown);
                Assert.Contains("label_sName3 [label \"Goblin Stomp\"]", shown);
                Assert.Contains("damageType [sprite 7.2_1]", shown);
                Assert.Contains("GoblinKing(Clone)", shown);
                Assert.Contains("label_name [label \"Physical Strength", shown);
                Assert.Contains("EmptyGenius(Clone)", shown);

                Player.Program.Command("click ChallengeBossPopup/bg/btn_close");
                Assert.DoesNotContain("ChallengeBossPopup", GamePlayer.Show());
            });
        }

        [Fact]
        public void BossStateCountsKillsThenChallengesTheBossOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                // Waits at most 100 steps of 0.1 for the stage to start.
                for (int i = 0; i < 100 && !IxdeZo.Stage.StageShell.Instance.IsStart; i++)
                    Player.Program.Command("wait 0.1");
                StageManager stages = Singleton<StageManager>.Instance;
                stages.isAutoChallenge = false;
                stages.mKilledInStage = 7;
                // The state view is built from its prefab under the first UIRoot and named so that
                // Show lists it and the click path ChallengeBossState/btn_challengeBoss finds it.
                UnityEngine.GameObject view = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("UI/Fight/ChallengeBossState"));
                view.name = "ChallengeBossState";
                view.transform.SetParent(UIRoot.list[0].transform, false);
                IxdeZo.UI.ChallengeBossStateUI state = view.GetComponent<IxdeZo.UI.ChallengeBossStateUI>();

                state.RefreshState();
                string shown = GamePlayer.Show();
                // With 7 of 10 kills the progress reads 7/10 and no challenge button is shown.
                Assert.Contains("killProgress [label \"7/10\"]", shown);
                Assert.DoesNotContain("btn_challengeBoss", shown);

                stages.mKilledInStage = 10;
                state.RefreshState();
                Assert.Contains("Label [label \"挑战BOSS\"]", GamePlayer.Show());

                // The click marks the boss as pending and moves the stage state to PrepairForBoss;
                // the refreshed view then shows the in-challenge label.
                Player.Program.Command("click ChallengeBossState/btn_challengeBoss");
                Assert.True(IxdeZo.Stage.StageShell.Instance.PendingBoss);
                Assert.Equal(StageState.PrepairForBoss, Singleton<StageStateManager>.Instance.CurStageState);
                state.RefreshState();
                Assert.Contains("Label [label \"挑战中\"]", GamePlayer.Show());
            });
        }
    }
}
