/*
 * Spends diamonds on one draw and then a ten-draw in the pet event, checking price, score and
 * chest completion, and claims a score chest before and after it is reached. A reload of the
 * event's state then shows the score and the claim were kept.
 */
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The pet event's rules: the draws' price and score, and its score chests.
    /// </summary>
    public class PetActivityTests
    {
        [Fact]
        public void DrawsScoreAndAChestIsClaimedOnceOnlyWhenReached()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                PetActivityManager pet = Singleton<PetActivityManager>.Instance;
                // Chest 1 is reached by the score of these draws; chest 2 is not.
                RankChestInfo chest = pet.AllPetChestInfo[1];
                // A fixed 2000 diamonds makes the ten-draw's cost checkable as 2000 − TencePrice.
                hero.Diamond = 2000;

                // The single draw is free, so the diamonds stay at 2000 and the free draw is used
                // up.
                pet.PurchaseOnce();
                Assert.Equal(2000, (int)hero.Diamond);
                Assert.False(pet.IsDrawingFree);
                Assert.False((bool)chest.IsCompleted);
                // Claiming a chest that is not yet completed grants nothing.
                Singleton<EDTotalRankManager>.Instance.GetChestReward(chest);
                Assert.False((bool)chest.IsReceived);

                pet.PurchaseTence();
                Assert.Equal(2000 - pet.TencePrice, (int)hero.Diamond);
                // The single draw and the ten-draw together score 110.
                Assert.Equal(110, pet.AllScore);
                Assert.True((bool)chest.IsCompleted);
                int diamond = hero.Diamond;
                // Two claims of the same chest, yet the diamonds rise by only 50.
                Singleton<EDTotalRankManager>.Instance.GetChestReward(chest);
                Singleton<EDTotalRankManager>.Instance.GetChestReward(chest);
                Assert.Equal(diamond + 50, (int)hero.Diamond);

                // What was claimed and scored is kept.
                pet.Load();
                Assert.Equal(110, pet.AllScore);
                Assert.True((bool)pet.AllPetChestInfo[1].IsReceived);
                Assert.False((bool)pet.AllPetChestInfo[2].IsCompleted);
            });
        }
    }
}
