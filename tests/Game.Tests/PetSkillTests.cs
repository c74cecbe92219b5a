using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A pet skill's star-up on the training window's skill page: refused above the pet's star and
    /// without star items (whose source the page shows), then done with its result.
    /// </summary>
    public class PetSkillTests
    {
        [Fact]
        public void SkillStarUpNeedsThePetsStarAndStarItems()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                PetInfo starter = Singleton<PetManager>.Instance.AllPetList[PetManager.StarterPetId];
                PetSkillInfo skill = starter.PetSkillList[0];

                Assert.Contains("label_num [label \"0/5\"]", GamePlayer.Do("click MenuFixWindow/bottom/btn_pet", "wait 0.2", "click PetWindow/slots/slot1/unlocked/equiped/petIcon", "wait 0.2", "click PetCultivateWindow/tabs/btn_skill"));
                Assert.Contains("技能星级不能超过宠物星级", GamePlayer.Do("click PetCultivateWindow/contentBg/itemSkill/btn_levelUp"));

                starter.CurrentStar = 2;
                Assert.Contains("材料不足", GamePlayer.Do("click PetCultivateWindow/contentBg/itemSkill/btn_levelUp"));
                Assert.Equal(1, skill.CurrentStar);

                // The star item's source: the item source popup.
                Assert.Contains("label_itemName [label \"Skill Star\"]", GamePlayer.Do("click PetCultivateWindow/contentBg/itemSkill/item"));
                GamePlayer.Do("click ItemFromDetailPopup/bg/btn_close");

                Singleton<ItemManager>.Instance.AddItem(25, 5);
                GamePlayer.Do("click PetCultivateWindow/contentBg/itemSkill/btn_levelUp");
                Assert.Equal(2, skill.CurrentStar);
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(25));
                Assert.True(MMUIManager.Instance.IsWindowOpen("CommonPetSkillUpPopup"));
            });
        }
    }
}
