/*
 * Sends named commands for player ids through Ask and checks the JSON answers for friend, mail and
 * red pack rules. Each test pairs calls: the first call succeeds and changes state, and the repeat
 * gets an error string or a zero. Players are only ids such as "a" and "b". A call for b, such as
 * friendList, is made before another player targets b.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The friend, mail and red pack rules the server stand-in holds, driven through its commands.
    /// </summary>
    public class SocialTests : ServerCommandTests
    {
        [Fact]
        public void MailAttachmentIsClaimedOnce()
        {
            // A fresh player's mail list holds exactly one mail, and its MailId is sent back
            // inside a mailIds array.
            var mails = Ask("a", "getMailList")["mails"].AsArray();
            Assert.Single(mails);
            int id = (int)mails[0]["MailId"];
            var ids = new JsonObject { ["mailIds"] = new JsonArray(id) };
            // receiveMail answers with the granted ids under received, so the one claimed id comes
            // back as the first entry.
            Assert.Equal(id, (int)Ask("a", "receiveMail", ids)["received"][0]);
            // Claiming the same id again yields an error string instead of a second grant, so the
            // attachment is paid at most once.
            Assert.Equal("附件已经领取过了", (string)Ask("a", "receiveMail", new JsonObject { ["mailIds"] = new JsonArray(id) })["error"]);
            // The later list keeps the mail and marks it IsReceived, rather than dropping it.
            Assert.True((bool)Ask("a", "getMailList")["mails"][0]["IsReceived"]);
        }

        [Fact]
        public void RequestsFriendsAndCoinsOnceADay()
        {
            // Every new player is asked by seed-f1; accepting makes a friend whose coin waits today.
            var list = Ask("a", "friendList");
            Assert.Equal("seed-f1", (string)list["requests"][0]["UUID"]);
            var added = Ask("a", "addFriend", new JsonObject { ["target"] = "seed-f1" });
            Assert.Empty(added["requests"].AsArray());
            // ReceiveState 1 marks a friend coin that is waiting to be taken.
            Assert.Equal(1, (int)added["friends"][0]["ReceiveState"]);
            // Taking the coin moves the state from 1 to 2, and the repeat finds no coin to take.
            Assert.Equal(2, (int)Ask("a", "receiveFriendCoin", new JsonObject { ["target"] = "seed-f1" })["friends"][0]["ReceiveState"]);
            Assert.Equal("没有可领取的友情币", (string)Ask("a", "receiveFriendCoin", new JsonObject { ["target"] = "seed-f1" })["error"]);
            Assert.Equal("对方已经是您的好友了", (string)Ask("a", "sendFriendRequest", new JsonObject { ["targets"] = new JsonArray("seed-f1") })["error"]);

            // a asks b; b accepts; a's coin to b waits for b until b takes it.
            Ask("b", "friendList");
            // A request to b sets IsApply to 1 on b's entry in a's recommend list. First throws if
            // b is absent from that list.
            Assert.Equal(1, (int)Ask("a", "sendFriendRequest", new JsonObject { ["targets"] = new JsonArray("b") })["recommend"].AsArray().First(r => (string)r["UUID"] == "b")["IsApply"]);
            Ask("b", "addFriend", new JsonObject { ["target"] = "a" });
            // After b accepts, a gives b a coin and IsSendToday on b's entry turns 1. A second
            // gift on the same day is refused.
            Assert.Equal(1, (int)Ask("a", "sendFriendCoin", new JsonObject { ["target"] = "b" })["friends"].AsArray().First(f => (string)f["UUID"] == "b")["IsSendToday"]);
            Assert.Equal("今天已经赠送过了", (string)Ask("a", "sendFriendCoin", new JsonObject { ["target"] = "b" })["error"]);
            // On b's side the coin waits as ReceiveState 1 under a, the same waiting state a saw
            // for seed-f1.
            Assert.Equal(1, (int)Ask("b", "friendList")["friends"].AsArray().First(f => (string)f["UUID"] == "a")["ReceiveState"]);
        }

        [Fact]
        public void RedPackSharesAddUpAndEmptyPackGivesNothing()
        {
            // Content made only of spaces counts as empty, so the chat line is refused.
            Assert.Equal("不能发送空消息！", (string)Ask("a", "chatSendLine", new JsonObject { ["roomId"] = "world", ["content"] = "  " })["error"]);
            // Sends 10 diamonds split into 3 shares, and price echoes back as 10.
            var sent = Ask("a", "chatSendRedPack", new JsonObject { ["roomId"] = "world", ["content"] = "hi", ["price"] = 10, ["totalNumber"] = 3, ["packType"] = 0 });
            Assert.Equal(10, (int)sent["price"]);
            // The pack id is read from the room's last line, the one this send appended.
            int packId = (int)sent["room"]["lines"].AsArray().Last()["RedPackID"];
            int total = 0;
            foreach (var hero in new[] { "b", "c", "d" })
            {
                var pack = Ask(hero, "chatOpenRedPack", new JsonObject { ["packId"] = packId })["pack"];
                total += (int)pack["MyDiamondCount"];
                // Each claim grants exactly the MyDiamondCount its open showed, and a second claim
                // by the same player grants 0.
                Assert.Equal((int)pack["MyDiamondCount"], (int)Ask(hero, "chatGetRedPackDiamond", new JsonObject { ["packId"] = packId })["granted"]);
                Assert.Equal(0, (int)Ask(hero, "chatGetRedPackDiamond", new JsonObject { ["packId"] = packId })["granted"]);
            }
            // However the pack splits, the three shares must sum to the full price of 10.
            Assert.Equal(10, total);
            // A fourth opener gets 0 but still sees the three claims in LogList.
            var late = Ask("e", "chatOpenRedPack", new JsonObject { ["packId"] = packId })["pack"];
            Assert.Equal(0, (int)late["MyDiamondCount"]);
            Assert.Equal(3, late["LogList"].AsArray().Count);
            // Once it is emptied, the pack no longer appears in the room's list of packs.
            Assert.DoesNotContain(Ask("e", "chatRoomRedPacks", new JsonObject { ["roomId"] = "world" })["packs"].AsArray(), l => (int)l["RedPackID"] == packId);
        }
    }
}
