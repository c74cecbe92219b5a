using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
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
                "click MenuFixWindow/bottom/btn_castle", "wait 1", "show", "click CastleWindow/btn_mail", "wait 1", "show",
                "click " + row, "wait 0.5", "show",
                "click OpenMailPopup/CloseButton", "click " + row + "/RecieveButton", "wait 1", "show",
                "click MailBoxPopup/RecieveAllButton", "wait 0.5", "show", "click MailBoxPopup/CloseButton", "wait 0.5", "show");
            string[] steps = Shows(shown);
            // The castle marks the mail waiting to be taken.
            Assert.Matches("btn_mail \\[sprite \\]\\s+Label \\[label \"Mail\"\\]\\s+haveNew", steps[0]);
            steps = steps[1..];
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
            // Back in the castle, the mark is gone.
            Assert.Matches("btn_mail \\[sprite \\]\\s+Label \\[label \"Mail\"\\]\\s+btn_signUp", steps[4]);
        }

        /// <summary>
        /// Red packs as the chat room would use them (no chat room window stands in the first
        /// commit, so the popups are opened by name, as the room's buttons would): a large pack
        /// without the diamonds is refused, a small one is sent and paid, and the room's seeded
        /// pack is opened, showing sender, message, share and log, with the share granted once.
        /// </summary>
        [Fact]
        public void RedPackSentWithBalanceOnlyAndAnOpenedPackGrantsItsShareOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                ChatRoomDataManager chat = Singleton<ChatRoomDataManager>.Instance;
                GamePlayer.WaitFor(() => chat.CurrentRoomData.RoomID == "world");
                HeroInfo hero = User.Me.CurHero;
                Assert.Equal(100, (int)hero.Diamond);

                Singleton<MMUIManager>.Instance.OpenWindow("RedPackSendPopup");
                Player.Program.Command("click RedPackSendPopup/pack_l");
                Player.Program.Command("click RedPackSendPopup/sendBtn");
                string shown = GamePlayer.Show();
                Assert.Contains("packNum_label [label \"红包数量   20\"]", shown);
                Assert.Contains("您的钻石余额不足，是否前往充值？", shown);
                Assert.Equal(100, (int)hero.Diamond);

                Player.Program.Command("click RedPackSendPopup/pack_s");
                Player.Program.Command("type RedPackSendPopup/InputField 大家好");
                Player.Program.Command("click RedPackSendPopup/sendBtn");
                GamePlayer.WaitFor(() => (int)hero.Diamond == 50);
                shown = GamePlayer.Show();
                Assert.Contains("红包发送成功！", shown);
                Assert.DoesNotContain("RedPackSendPopup", shown);

                chat.CheckRoomRedPacks();
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("RedPackCheckPopup"));
                shown = GamePlayer.Show();
                Assert.Contains("titleLabel [label \"世界频道 的剩余红包\"]", shown);
                Assert.Contains("SenderName [label \"米娅\"]", shown);
                Assert.Contains("SenderName [label \"Hero\"]", shown);

                Player.Program.Command("click RedPackCheckPopup/redpackScroll/itemParent/RedPackColumn/ContentK/RedPackMsg(Clone)");
                GamePlayer.WaitFor(() => chat.waitingPack.isDiamondGet);
                // The pack's face shows once its opening animation has played.
                Player.Program.Command("wait 2");
                shown = GamePlayer.Show();
                Assert.Contains("namelabel [label \"米娅 的小红包\"]", shown);
                Assert.Contains("contentLabel [label \"恭喜发财\"]", shown);
                Assert.Contains("statusLabel [label \"已领取1/5个, 共10/50钻石\"]", shown);
                Assert.Contains("name [label \"Hero\"]", shown);
                Assert.Equal(60, (int)hero.Diamond);

                // Opened again: the same share shows, and nothing more is granted.
                chat.OpenRedPack(chat.waitingPack.RedPackID);
                GamePlayer.WaitFor(() => chat.waitingPack.isDiamondGet);
                Player.Program.Command("wait 1");
                Assert.Equal(60, (int)hero.Diamond);
            });
        }

        /// <summary>
        /// Chat as the room would drive it (no chat room window stands in the first commit): an
        /// empty line is refused before it is sent, a line and an emotion land in the room, the
        /// announcement arrives with the room, and a chat row shows the emotion as its picture.
        /// </summary>
        [Fact]
        public void ChatRefusesAnEmptyLineAndShowsALineWithItsEmotion()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                ChatRoomDataManager chat = Singleton<ChatRoomDataManager>.Instance;
                chat.EnterRoom("newbie");
                GamePlayer.WaitFor(() => chat.CurrentRoomData.RoomID == "newbie");
                Assert.Equal("公告", chat.AnnounceTitle);
                Assert.Contains(chat.RoomList, r => r.RoomName == "世界频道");

                chat.SendChatLine("   ");
                Assert.Contains("不能发送空消息！", GamePlayer.Show());
                chat.SendChatLine("你好");
                GamePlayer.WaitFor(() => chat.CurrentRoomData.ChatLineList.Count == 1);
                chat.SendEmotion(MonoSingleton<LocalData>.Instance.EmotionInfoList[0]);
                GamePlayer.WaitFor(() => chat.CurrentRoomData.ChatLineList.Count == 2);
                ChatLineData line = chat.CurrentRoomData.ChatLineList[1];
                Assert.Equal("/微笑", line.Content);
                Assert.Equal("Hero", line.SenderName);

                UnityEngine.GameObject row = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("UI/ChatColumn"));
                row.transform.parent = UnityEngine.GameObject.Find("UIRoot").transform;
                row.GetComponent<ChatColumn>().InitializeChatColumn(line);
                string shown = GamePlayer.Show();
                Assert.Contains("SenderName [label \"Hero\"]", shown);
                Assert.Contains("emo_smile(Clone) [sprite ]", shown);
            });
        }
    }
}
