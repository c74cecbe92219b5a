using System;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild through its windows, in a fresh game pointed at its own server stand-in.
    /// </summary>
    public class GuildPlayerTests
    {
        /// <summary>
        /// Frames run faster than real time: runs frames until the server's answer has come.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Player.Program.Command("wait 0.1");
                System.Threading.Thread.Sleep(20);
            }
            Player.Program.Command("wait 0.1");
        }

        [Fact]
        public void JoinPageListsAndSearchesThenCreateChecksNameAndDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                hero.Diamond = 100;

                // The castle's guild button: without a guild it opens create and join.
                Singleton<GuildDataManager>.Instance.InitGuildMainData();
                WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildCreateJoinWindow"));
                WaitFor(() => GamePlayer.Show().Contains("静谧森林"));
                string join = GamePlayer.Show();
                Assert.Contains("星辰之盟", join);
                Assert.Contains("烈焰骑士团", join);

                Player.Program.Command("type GuildCreateJoinWindow/JoinGuild/SearchGuild 烈焰");
                Player.Program.Command("click GuildCreateJoinWindow/JoinGuild/btn_search");
                WaitFor(() => !GamePlayer.Show().Contains("星辰之盟"));
                Assert.Contains("烈焰骑士团", GamePlayer.Show());
                Assert.DoesNotContain("星辰之盟", GamePlayer.Show());

                Player.Program.Command("click GuildCreateJoinWindow/btn_create");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                Assert.Contains("公会名不能为空", GamePlayer.Show());
                Player.Program.Command("type GuildCreateJoinWindow/CreateGuild/inputName 新公会");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                Assert.Contains("您的剩余钻石不足！", GamePlayer.Show());
                Assert.False(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild);

                hero.Diamond = 1500;
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                WaitFor(() => Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild);
                Assert.Contains("公会创建成功！", GamePlayer.Show());
                Assert.Equal("新公会", Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName);
                Assert.Equal(1500 - GuildDataManager.CreateGuildCost(), (int)hero.Diamond);
            });
        }
    }
}
