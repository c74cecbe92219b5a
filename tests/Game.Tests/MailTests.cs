using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Mail through its window, with its own server stand-in: the list comes at sign-in, a read
    /// mail shows its text and attachments, and the attachments are granted once.
    /// </summary>
    public class MailTests
    {
        [Fact]
        public void WelcomeMailIsClaimedOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                MailBoxManager mails = Singleton<MailBoxManager>.Instance;
                mails.AskForServerData();
                GamePlayer.WaitFor(() => mails.CurrentMailDataList.Count > 0);
                HeroInfo hero = User.Me.CurHero;
                int diamond = (int)hero.Diamond;

                // What a mail row's click does: the mail becomes the one read, and its popup opens.
                mails.BeingReadingMail = mails.CurrentMailDataList[0];
                Singleton<MMUIManager>.Instance.OpenWindow("OpenMailPopup");
                string read = GamePlayer.Show();
                Assert.Contains("欢迎来到游戏", read);
                Assert.Contains("勇士，欢迎你！送上一份见面礼。", read);
                Assert.Contains("MailItem", read);

                Player.Program.Command("click OpenMailPopup/ReceiveButton");
                GamePlayer.WaitFor(() => mails.CurrentMailDataList[0].IsReceived);
                Assert.Contains("领取成功！", GamePlayer.Show());
                Assert.Equal(diamond + 100, (int)hero.Diamond);

                Singleton<MMUIManager>.Instance.OpenWindow("OpenMailPopup");
                Player.Program.Command("click OpenMailPopup/ReceiveButton");
                mails.TryReceiveAllMails();
                Assert.Contains("没有可以领取的邮件！", GamePlayer.Show());
                mails.CurrentMailDataList.Clear();
                mails.AskForServerData();
                GamePlayer.WaitFor(() => mails.CurrentMailDataList.Count > 0);
                Assert.True(mails.CurrentMailDataList[0].IsReceived);
                Assert.Equal(diamond + 100, (int)hero.Diamond);
            });
        }
    }
}
