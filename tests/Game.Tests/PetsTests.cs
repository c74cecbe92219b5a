/*
 * Tests the starter pet's golden dye through its colour popup, feeding a pet with and without feed
 * items, and summoning, sending out and training a pet from the pet window. Each test boots in a
 * fresh game through Boot and then drives clicks and game time with Player.Program commands. The
 * asserts read both the shown messages and the pet and item managers' state.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class PetsTests
    {
        /// <summary>
        /// Boots in-process and lets 6 s of game time pass before the test drives the menu, then
        /// returns the text of that wait command.
        /// </summary>
        static string Boot()
        {
            GamePlayer.BootInProcess();
            return Player.Program.Command("wait 6");
        }

        [Fact]
        public void GoldenPetRefusesWithoutChoiceAndWhenAlreadyGold()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                PetInfo starter = Singleton<PetManager>.Instance.AllPetList[PetManager.StarterPetId];
                // A single dye, so each refused attempt can be checked by the count still being 1.
                Singleton<ItemManager>.Instance.AddItem(34, 1);
                Singleton<MMUIManager>.Instance.OpenWindow("PetColorPopup");
                Player.Program.Command("wait 0.2");

                // No head has been chosen yet, so dyeing is refused.
                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("请选择一只宠物！", Player.Program.Command("show"));
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(34));

                // The starter is marked gold before its head is chosen, so this attempt is refused
                // as already gold.
                starter.ColorType = PetColorType.Color1;
                Player.Program.Command("click PetColorPopup/bg/petHeadBg/ColorPetHead(Clone)");
                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("已经是金色了！", Player.Program.Command("show"));
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(34));

                // Closing forgets the head chosen: the popup opened again asks for one.
                starter.ColorType = PetColorType.Normal;
                // Closing and reopening the popup clears the chosen head, so the click after it is
                // refused again.
                Player.Program.Command("click PetColorPopup/bg/btn_close");
                Singleton<MMUIManager>.Instance.OpenWindow("PetColorPopup");
                // The earlier messages go by first.
                Player.Program.Command("wait 2");
                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("请选择一只宠物！", Player.Program.Command("show"));
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(34));
                Assert.Equal(PetColorType.Normal, starter.ColorType);

                // With a head chosen and the pet not gold, the dye works: the item is used up and
                // the pet becomes Color1.
                Player.Program.Command("click PetColorPopup/bg/petHeadBg/ColorPetHead(Clone)");
                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("染色成功！", Player.Program.Command("show"));
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(34));
                Assert.Equal(PetColorType.Color1, starter.ColorType);
            });
        }

        [Fact]
        public void FeedingWithoutItemsChangesNothing()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                User.Me.CurHero.CurLevel = 10;
                PetInfo starter = Singleton<PetManager>.Instance.AllPetList[PetManager.StarterPetId];
                // The first feed item, which the bag holds none of until it is added below.
                ItemInfo feed = Singleton<ItemManager>.Instance.GetItemInfoByID(PetManager.FirstFeedItemId);

                // Both ways of feeding fail without items: no experience, level 1, and the
                // not-enough-material message.
                Singleton<PetManager>.Instance.PetLevelUp(starter, feed);
                Singleton<PetManager>.Instance.PetLevelUpOne(starter);
                Assert.Equal(0, starter.CurExp);
                Assert.Equal(1, starter.CurrentLevel);
                Assert.Contains("材料不足", Player.Program.Command("show"));

                // Three items are added; one level-up leaves 1, so it used 2.
                Singleton<ItemManager>.Instance.AddItem(PetManager.FirstFeedItemId, 3);
                Singleton<PetManager>.Instance.PetLevelUpOne(starter);
                Assert.Equal(2, starter.CurrentLevel);
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(PetManager.FirstFeedItemId));
            });
        }
        [Fact]
        public void PetWindowSummonsFromFragmentsSendsOutAndOpensTraining()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                Player.Program.Command("click MenuFixWindow/bottom/btn_pet");
                Player.Program.Command("wait 0.2");
                string shown = Player.Program.Command("show");
                Assert.Contains("btn_pet [sprite di_1_2]", shown);
                Assert.Contains("Fire Fox   Lv.1", shown);
                Assert.Contains("0/10", shown);
                Assert.Contains("查看", shown);

                // Ten fragments make the book's button for pet 2 read summon.
                Singleton<PetManager>.Instance.AddPetFrag(2, 10);
                Player.Program.Command("wait 0.1");
                Assert.Contains("召唤", Player.Program.Command("show"));
                // The first click summons the pet and uses all 10 fragments; the same button then
                // reads send out.
                Player.Program.Command("click PetWindow/bookList/pet2/btn_detail");
                Player.Program.Command("wait 0.1");
                Assert.Contains("出阵", Player.Program.Command("show"));
                Assert.Equal(0, Singleton<PetManager>.Instance.GetPetFragNum(2));

                // The second click on the same button sends the pet out into slot 2.
                Player.Program.Command("click PetWindow/bookList/pet2/btn_detail");
                Player.Program.Command("wait 0.1");
                Assert.Same(Singleton<PetManager>.Instance.AllPetList[2], Singleton<PetManager>.Instance.CurrentPetSlot[2]);
                Assert.Contains("Wind Owl   Lv.1", Player.Program.Command("show"));

                // Clicking slot 2's icon opens the training window for the pet now sent out.
                Player.Program.Command("click PetWindow/slots/slot2/unlocked/equiped/petIcon");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("label_petName [label \"Wind Owl\"]", shown);
                Assert.Contains("label_level [label \"等级 1\"]", shown);

                Player.Program.Command("click PetCultivateWindow/tabs/btn_skill");
                Player.Program.Command("wait 0.1");
                Assert.Contains("label_skillName [label \"Gale\"]", Player.Program.Command("show"));
                // Going back closes the training window, so it no longer appears in the shown UI.
                Player.Program.Command("click PetCultivateWindow/btn_back");
                Player.Program.Command("wait 0.1");
                Assert.DoesNotContain("PetCultivateWindow", Player.Program.Command("show"));
            });
        }
    }
}
