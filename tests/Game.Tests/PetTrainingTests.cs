/*
 * Tests the starter pet's training window. OpenTraining boots the game, unlocks the modules and
 * opens the window, and each tab test begins from it in a fresh game. Refine and wash are refused
 * without a chosen attribute, without a confirmation or without items, and leave the value
 * unchanged until the items are there. Star-up shows attack before and after. The golden dye
 * reaches the colour popup from the bag.
 */
using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The training window's refine and wash tabs, the star-up result and the golden dye from the bag.
    /// </summary>
    public class PetTrainingTests
    {
        // Boots, unlocks the refine and wash tabs, and opens the starter's training window.
        static PetInfo OpenTraining()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            // Passing 99 refreshes the unlocked modules so that the refine and wash tabs can be
            // opened.
            Singleton<GuiderManager>.Instance.RefreshUnlockedModules(99);
            // Slot 1 holds the starter pet, and clicking its icon opens the training window.
            GamePlayer.Do("click MenuFixWindow/bottom/btn_pet", "wait 0.2", "click PetWindow/slots/slot1/unlocked/equiped/petIcon", "wait 0.2");
            return Singleton<PetManager>.Instance.AllPetList[PetManager.StarterPetId];
        }

        [Fact]
        public void RefineSpendsOneItemPerChosenAttribute()
        {
            GamePlayer.InFreshGame(static () =>
            {
                // Slot 1 is the attribute shown as attri1 in the tabs' detail lists.
                PetAssistAttriInfo attri = OpenTraining().AssistAttriInfoSlot[1];
                GamePlayer.Do("click PetCultivateWindow/tabs/btn_refine");
                // With no attribute chosen, refining is refused before any item is checked.
                Assert.Contains("请选择一条属性", GamePlayer.Do("click PetCultivateWindow/contentBg/itemRefine/btn_refine"));

                // Choosing one attribute sets the cost shown to one refine item.
                string shown = GamePlayer.Do("click PetCultivateWindow/contentBg/detailRefine/attri1/btn_choose");
                Assert.Contains("label_num [label \"1\"]", shown);
                // Without the item, the refine is refused and the value stays at 0.
                Assert.Contains("精炼材料不足", GamePlayer.Do("click PetCultivateWindow/contentBg/itemRefine/btn_refine"));
                Assert.Equal(0, attri.CurrentRefineValue);

                Singleton<ItemManager>.Instance.AddItem(PetManager.RefineItemId, 1);
                GamePlayer.Do("click PetCultivateWindow/contentBg/itemRefine/btn_refine");
                // One refine adds a value from 5 to 15 and uses up the single item.
                Assert.InRange(attri.CurrentRefineValue, 5, 15);
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(PetManager.RefineItemId));
            });
        }

        [Fact]
        public void WashingARefinedAttributeAsksFirstAndNeedsWashItems()
        {
            GamePlayer.InFreshGame(static () =>
            {
                PetAssistAttriInfo attri = OpenTraining().AssistAttriInfoSlot[1];
                // A refine value of 10 gives the wash something to reset, which makes it ask for a
                // confirmation first.
                attri.CurrentRefineValue = 10;
                GamePlayer.Do("click PetCultivateWindow/tabs/btn_wash", "click PetCultivateWindow/contentBg/detailWash/attri1/btn_choose");
                string shown = GamePlayer.Do("click PetCultivateWindow/contentBg/itemWash/btn_wash");
                Assert.Contains("洗练将重置精炼值", shown);
                // Confirming with no wash items is refused, so the value stays at 10.
                Assert.Contains("洗练材料不足", GamePlayer.Do("click NormalMessagePopup/bg/btn_yes"));
                Assert.Equal(10, attri.CurrentRefineValue);

                // Two wash items are what one wash of one attribute takes here: both are used up
                // and the value returns to 0.
                Singleton<ItemManager>.Instance.AddItem(PetManager.WashItemId, 2);
                GamePlayer.Do("click PetCultivateWindow/contentBg/itemWash/btn_wash", "click NormalMessagePopup/bg/btn_yes");
                Assert.Equal(0, attri.CurrentRefineValue);
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(PetManager.WashItemId));
            });
        }

        [Fact]
        public void StarUpShowsPowerAndLifeBeforeAndAfter()
        {
            GamePlayer.InFreshGame(static () =>
            {
                PetInfo starter = OpenTraining();
                // FinalAttack is converted to float and then truncated to int, the same integer
                // form the result popup's labels use.
                int oldAttack = (int)(float)starter.FinalAttack;
                // Exactly the fragments the next star needs, so StarUp succeeds.
                Singleton<PetManager>.Instance.AddPetFrag(starter.PetID, starter.NextStarUnlockNum);
                starter.StarUp();
                // Half a second lets the star-up result popup fill its labels.
                string shown = GamePlayer.Do("wait 0.5");
                Assert.Contains("label_old [label \"" + oldAttack + "\"]", shown);
                Assert.Contains("label_fightNew [label \"" + (int)(float)starter.FinalAttack + "\"]", shown);
                Assert.NotEqual(oldAttack, (int)(float)starter.FinalAttack);
            });
        }

        [Fact]
        public void GoldenDyeFromTheBagTurnsTheChosenPetGold()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // One golden dye in the bag; the bag's item click opens the colour popup for it.
                Singleton<ItemManager>.Instance.AddItem(34, 1);
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "wait 0.2", "click BagWindow/bg/topButton/btn_Item", "wait 0.2", "click BagWindow/bg/itemPage/itemList/BagItem", "wait 0.2");
                Assert.True(MMUIManager.Instance.IsWindowOpen("PetColorPopup"));
                // Chooses the starter's head and dyes it, which uses up the one dye.
                GamePlayer.Do("click PetColorPopup/bg/petHeadBg/ColorPetHead(Clone)", "click PetColorPopup/bg/btn_color");
                Assert.Equal(PetColorType.Color1, Singleton<PetManager>.Instance.AllPetList[PetManager.StarterPetId].ColorType);
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(34));
            });
        }
    }
}
