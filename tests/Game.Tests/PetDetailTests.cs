/*
 * Opens the pet book's detail for pet 2 and checks its fragments, skill, source and summon button.
 * A summon with no fragments is refused and leaves the pet out of the owned list; with 10
 * fragments added, the summon makes it owned, uses up all 10 fragments and closes the detail
 * popup.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The detail of a pet not yet summoned, from the pet book: its fragments, skill and
    /// sources; summoning refused without fragments, then done.
    /// </summary>
    public class PetDetailTests
    {
        [Fact]
        public void UnsummonedPetDetailShowsFragmentsAndSummons()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                PetManager pets = Singleton<PetManager>.Instance;

                // Do runs the commands in turn and returns the shown UI text, which the asserts
                // below search.
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_pet", "wait 0.2", "click PetWindow/bookList/pet2/btn_detail");
                Assert.Contains("label_title [label \"Wind Owl\"]", shown);
                Assert.Contains("label_fill [label \"0/10\"]", shown);
                Assert.Contains("label_skillName [label \"Gale\"]", shown);
                Assert.Contains("label_source [label \"宠物抽取\"]", shown);
                Assert.Contains("Label [label \"召唤\"]", shown);

                Assert.Contains("碎片不足", GamePlayer.Do("click PetDetailPopup/bg/btn_starUp"));
                Assert.DoesNotContain(pets.AllPetList[2], pets.CurrentPetList);

                // Exactly 10 fragments, matching the "0/10" the detail shows.
                pets.AddPetFrag(2, 10);
                GamePlayer.Do("click PetDetailPopup/bg/btn_starUp");
                Assert.Contains(pets.AllPetList[2], pets.CurrentPetList);
                // The summon used up every fragment: 10 − 10 = 0.
                Assert.Equal(0, pets.GetPetFragNum(2));
                Assert.False(MMUIManager.Instance.IsWindowOpen("PetDetailPopup"));
            });
        }
    }
}
