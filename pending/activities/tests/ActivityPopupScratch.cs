using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class ActivityPopupTests
    {
        [Fact]
        public void PopupShowsOneButtonPerActivityAndTheFundPageRefusesBelowVip2()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            ActivitiesTests.Login();
            User.Me.CurHero.Diamond = 5000;
            // The popup closes itself unless the store is open (only Lua sets this in the game).
            Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen = true;
            Singleton<MMUIManager>.Instance.OpenWindow("EDActivityPopup");
            string shown = Player.Program.Command("show");
            System.Console.WriteLine(shown);
            Assert.Contains("btn_sevenDay", shown);
            Assert.Contains("page_sevenDay", shown);
            Player.Program.Command("click EDActivityPopup/leftButton/btn_fund");
            Player.Program.Command("click page_fund/btn_purchase");
            shown = Player.Program.Command("show");
            System.Console.WriteLine(shown);
            Assert.Contains("VIP2才可购买", shown);
            Assert.Equal(5000, (int)User.Me.CurHero.Diamond);
        }
    }
}
