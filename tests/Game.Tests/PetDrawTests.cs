/*
 * Opens the store's pet tab and uses the free single draw, then waits for the reward popup and
 * checks its labels. Those are the price of drawing again, the pet coin count and at least one
 * reward item; after that the free draw is used up, and the quit button closes the popup.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The pet draw's result: the free draw in the store's pet tab shows what it gave, with the
    /// price of drawing again, and leaves.
    /// </summary>
    public class PetDrawTests
    {
        [Fact]
        public void FreeDrawShowsItsRewardAndThePriceOfAnother()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                MMUIManager.Instance.OpenWindow("StoreWindow");
                Player.Program.Command("click StoreWindow/topButton/btn_pet");
                Player.Program.Command("wait 0.2");
                Player.Program.Command("click StoreWindow/petPage/btn_purchaseOnce");
                // The popup does not open as soon as the click is handled, so its opening is
                // polled for.
                GamePlayer.WaitFor(() => MMUIManager.Instance.IsWindowOpen("PetDrawingRewardPopup"));
                // Extra time lets the popup fill its reward panel before it is shown.
                Player.Program.Command("wait 0.5");
                string shown = GamePlayer.Show();
                Assert.Contains("label_des [label \"再来1次\"]", shown);
                Assert.Contains("label_price [label \"" + Singleton<PetDrawingManager>.Instance.PetOncePrice + "\"]", shown);
                Assert.Contains("label_petCoin [label \"x1\"]", shown);
                // Removing "\r" lets the pattern's "\n" match even when the shown text uses "\r\n"
                // line endings.
                Assert.Matches(@"rewardPanel\n\s+\w+\(Clone\) \[sprite", shown.Replace("\r", ""));
                // The free draw has been used, which is why the popup offers the paid price for
                // another.
                Assert.False(Singleton<PetDrawingManager>.Instance.IsDrawingOnceFree);

                // Quitting closes the popup at once, without a wait.
                Player.Program.Command("click PetDrawingRewardPopup/bg/btn_quit");
                Assert.False(MMUIManager.Instance.IsWindowOpen("PetDrawingRewardPopup"));
            });
        }
    }
}
