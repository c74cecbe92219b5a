using System.IO;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start: splash, the intro movie on a first start only, then the Main scene.</summary>
    public class StartTests
    {
        static string[] Screens(string output)
        {
            return output.Split("\n\n");
        }

        [Fact]
        public void FirstStartPlaysTheIntroThenALaterStartGoesStraightToMain()
        {
            string save = GamePlayer.NewSaveFolder();
            string[] first = Screens(GamePlayer.Run(save, "wait 0.2", "show", "wait 1.5", "show", "wait 4", "show"));
            Assert.Matches(@"SplashImage \[image alpha=0\.[1-9]", first[0]);
            Assert.Contains("PlayMovie", first[1]);
            Assert.DoesNotContain("SplashSceneManager", first[2]);
            Assert.DoesNotContain("PlayMovie", first[2]);
            Assert.Contains("\"movie\":1", File.ReadAllText(Path.Combine(save, "PlayerPrefs.json")));

            string[] later = Screens(GamePlayer.Run(save, "wait 1.5", "show", "wait 2", "show"));
            Assert.DoesNotContain("PlayMovie", later[0] + later[1]);
            Assert.DoesNotContain("SplashSceneManager", later[1]);
        }

        [Fact]
        public void ADataMethodRunsAfterTheOnesItNames()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // The pet event's Init names PetManager's, which sorts after it: its chest's pet
                // fragments find their pet only when PetManager's has run first.
                CommonRewardData fragments = Singleton<PetActivityManager>.Instance.AllPetChestInfo[2].RewardList[0];
                Assert.Equal(2, fragments.pet.PetID);
            });
        }
    }
}
