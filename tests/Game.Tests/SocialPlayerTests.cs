using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Friends and mail through the player, from the main menu's castle tab, each run with its own
    /// server stand-in.
    /// </summary>
    public class SocialPlayerTests
    {
        /// <summary>What each `show` printed, in order.</summary>
        static string[] Shows(string shown)
        {
            string[] parts = shown.Split("UIRoot");
            return parts[1..];
        }

        static string After(string shown, string marker)
        {
            return shown.Substring(shown.LastIndexOf(marker));
        }

        [Fact]
        public void FriendRequestAcceptedThenCoinsTakenAndSentOnceAndAFriendCannotBeAskedAgain()
        {
            const string list = "FriendsWindow/listPage/content/itemParent/FriendInfoItem/";
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6",
                "click MenuFixWindow/bottom/btn_castle", "wait 1", "click CastleWindow/btn_friend", "wait 1",
                "click FriendsWindow/btn_apply", "wait 0.5", "show",
                "click FriendsWindow/applyPage/content/itemParent/FriendApplyItem/btn_agree", "wait 1",
                "click FriendsWindow/btn_list", "wait 0.5", "show",
                "click " + list + "btn_get", "wait 1", "click " + list + "btn_send", "wait 1", "show",
                "click FriendsWindow/btn_add", "type FriendsWindow/addPage/input 露娜", "click FriendsWindow/addPage/btn_search", "wait 1",
                "click FriendsWindow/addPage/content/itemParent/FriendSendItem/btn_send", "wait 1", "show");
            string[] steps = Shows(shown);
            // The seeded player's request waits on the request page.
            Assert.Contains("label_totalApplyNum [label \"1\"]", steps[0]);
            Assert.Contains("label_name [label \"露娜\"]", steps[0]);
            // Accepted: a friend whose coin of the day waits, and one to send.
            Assert.Contains("添加好友成功！", steps[1]);
            Assert.Contains("label_friendsNum [label \"1/30\"]", steps[1]);
            Assert.Contains("btn_get", steps[1]);
            Assert.Contains("btn_send", steps[1]);
            // Taken and sent: one receive of the day is gone, both buttons show as done.
            Assert.Contains("获得友情币x5", steps[2]);
            Assert.Contains("label_friendcoinNum [label \"45\"]", steps[2]);
            Assert.Contains("btn_haveGet", steps[2]);
            Assert.Contains("btn_haveSend", steps[2]);
            Assert.DoesNotContain("btn_get ", After(steps[2], "FriendsWindow"));
            // Found by name, but already a friend: the server's refusal shows.
            Assert.Contains("对方已经是您的好友了", steps[3]);
        }

        [Fact]
        public void MailboxListsTheWelcomeMailReadsItAndGrantsItsAttachmentsOnce()
        {
            const string row = "MailBoxPopup/MailBoxScroll/ItemParent/MailColumn";
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6",
                "click MenuFixWindow/bottom/btn_castle", "wait 1", "click CastleWindow/btn_mail", "wait 1", "show",
                "click " + row, "wait 0.5", "show",
                "click OpenMailPopup/CloseButton", "click " + row + "/RecieveButton", "wait 1", "show",
                "click MailBoxPopup/RecieveAllButton", "wait 0.5", "show");
            string[] steps = Shows(shown);
            Assert.Contains("TitleLabel [label \"欢迎来到游戏\"]", steps[0]);
            Assert.Contains("ItemLabel [label \"钻石x100\"]", steps[0]);
            Assert.Contains("RecieveButton", steps[0]);
            Assert.Contains("label_diamond [label \"100\"]", steps[0]);
            // The row opens the mail: its text and sender.
            Assert.Contains("MainLabel [label \"勇士，欢迎你！送上一份见面礼。\"]", steps[1]);
            Assert.Contains("SenderLabel [label \"系统\"]", steps[1]);
            // Taken: the diamonds arrive and the row shows it as taken.
            Assert.Contains("领取成功！", steps[2]);
            Assert.Contains("label_diamond [label \"200\"]", steps[2]);
            Assert.Contains("AlreadyRec", After(steps[2], "MailBoxPopup"));
            Assert.DoesNotContain("RecieveButton", After(steps[2], "MailBoxPopup"));
            // Nothing left to take, and nothing more granted.
            Assert.Contains("没有可以领取的邮件！", steps[3]);
            Assert.Contains("label_diamond [label \"200\"]", steps[3]);
        }
    }
}
