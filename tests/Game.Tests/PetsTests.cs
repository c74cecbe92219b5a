using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class PetsTests
    {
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
                Singleton<ItemManager>.Instance.AddItem(34, 1);
                Singleton<MMUIManager>.Instance.OpenWindow("PetColorPopup");
                Player.Program.Command("wait 0.2");

                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("请选择一只宠物！", Player.Program.Command("show"));
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(34));

                starter.ColorType = PetColorType.Color1;
                Player.Program.Command("click PetColorPopup/bg/petHeadBg/ColorPetHead(Clone)");
                Player.Program.Command("click PetColorPopup/bg/btn_color");
                Player.Program.Command("wait 0.1");
                Assert.Contains("已经是金色了！", Player.Program.Command("show"));
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(34));

                starter.ColorType = PetColorType.Normal;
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
                ItemInfo feed = Singleton<ItemManager>.Instance.GetItemInfoByID(PetManager.FirstFeedItemId);

                Singleton<PetManager>.Instance.PetLevelUp(starter, feed);
                Singleton<PetManager>.Instance.PetLevelUpOne(starter);
                Assert.Equal(0, starter.CurExp);
                Assert.Equal(1, starter.CurrentLevel);
                Assert.Contains("材料不足", Player.Program.Command("show"));

                Singleton<ItemManager>.Instance.AddItem(PetManager.FirstFeedItemId, 3);
                Singleton<PetManager>.Instance.PetLevelUpOne(starter);
                Assert.Equal(2, starter.CurrentLevel);
                Assert.Equal(1, Singleton<ItemManager>.Instance.GetItemNumById(PetManager.FirstFeedItemId));
            });
        }
    }
}
