// Stand-in for the game server: other players, friends, mails, chat rooms and red packs, kept in social.json in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// Friend commands answer with "friends", "requests" (and "recommend", "searched") as they are
    /// for the asker; mail commands with "mails" or the claimed ids in "received"; chat commands
    /// ("chat...") with "rooms", "room" (with its last lines), "announce", "packs" or "pack".
    /// A refused command answers "error", the message the client shows. A few seeded players live
    /// here: one asks every new player to be friends, and every new player gets a welcome mail.
    /// </summary>
    public sealed partial class GameServer
    {
        private const int RedPackGrabsPerDay = 10;

        private static readonly HashSet<string> FriendCommands = new HashSet<string>
        {
            "friendList", "refreshRecFriendList", "searchFriend", "sendFriendRequest", "addFriend",
            "ignoreFriend", "deleteFriend", "sendFriendCoin", "receiveFriendCoin", "friendSimpleInfo"
        };

        private JsonObject socialStore;

        private string SocialFile
        {
            get { return Path.Combine(dataDir, "social.json"); }
        }

        private JsonObject Social()
        {
            if (socialStore == null)
            {
                socialStore = File.Exists(SocialFile) ? JsonNode.Parse(File.ReadAllText(SocialFile)).AsObject() : SeedSocial();
            }
            return socialStore;
        }

        private static JsonObject SeedSocial()
        {
            var people = new JsonObject();
            foreach (var seed in new[] { "seed-f1:露娜:3:32:52000", "seed-f2:格雷:1:41:88000", "seed-f3:米娅:2:27:31000", "seed-f4:奥斯卡:4:50:150000" })
            {
                string[] p = seed.Split(':');
                people[p[0]] = new JsonObject
                {
                    ["UUID"] = p[0], ["Name"] = p[1], ["HType"] = int.Parse(p[2]), ["CurLevel"] = int.Parse(p[3]),
                    ["Power"] = int.Parse(p[4]), ["FrameId"] = 1, ["Privilege"] = 2, ["OfflineTime"] = "2000-01-01 00:00:00"
                };
            }
            var world = new JsonObject { ["RoomID"] = "world", ["RoomName"] = "世界频道", ["lines"] = new JsonArray() };
            var newbie = new JsonObject { ["RoomID"] = "newbie", ["RoomName"] = "新手频道", ["lines"] = new JsonArray() };
            var social = new JsonObject
            {
                ["people"] = people, ["friends"] = new JsonObject(), ["requests"] = new JsonObject(),
                ["mails"] = new JsonObject(), ["nextMailId"] = 1,
                ["rooms"] = new JsonObject { ["world"] = world, ["newbie"] = newbie },
                ["where"] = new JsonObject(), ["packs"] = new JsonObject(), ["nextPackId"] = 1, ["grabs"] = new JsonObject()
            };
            AddLine(social, "world", Line((JsonObject)people["seed-f2"], "大家好，欢迎来到世界频道！"));
            MakePack(social, "world", (JsonObject)people["seed-f3"], "恭喜发财", 50, 5, 0);
            return social;
        }

        private void SaveSocial()
        {
            File.WriteAllText(SocialFile, socialStore.ToJsonString());
        }

        private JsonObject SocialAnswer(string cmd, JsonObject player, JsonObject data)
        {
            JsonObject answer;
            if (cmd == "getMailList" || cmd == "receiveMail")
            {
                answer = MailAnswer(cmd, Me(player, data), data);
            }
            else if (cmd.StartsWith("chat"))
            {
                answer = ChatAnswer(cmd, player, Me(player, data), data);
            }
            else if (FriendCommands.Contains(cmd))
            {
                answer = FriendAnswer(cmd, player, Me(player, data), data);
            }
            else
            {
                return null;
            }
            if (answer != null)
            {
                SaveSocial();
            }
            return answer;
        }

        /// <summary>
        /// The asker as the others see them; a player seen for the first time gets the seeded
        /// friend request and the welcome mail.
        /// </summary>
        private JsonObject Me(JsonObject player, JsonObject data)
        {
            var social = Social();
            string uuid = (string)data["HeroUUID"] ?? (string)player["heroUUID"] ?? (string)player["account"];
            var people = (JsonObject)social["people"];
            var me = people[uuid] as JsonObject;
            if (me == null)
            {
                me = new JsonObject { ["UUID"] = uuid, ["Name"] = uuid, ["HType"] = 1, ["CurLevel"] = 1, ["Power"] = 0, ["FrameId"] = 1 };
                people[uuid] = me;
                List(social, "requests", uuid).Add("seed-f1");
                AddMail(social, uuid, "系统", "欢迎来到游戏", "勇士，欢迎你！送上一份见面礼。", new JsonArray
                {
                    new JsonObject { ["RewardType"] = "Diamond", ["RewardID"] = 0, ["Value"] = 100 },
                    new JsonObject { ["RewardType"] = "Gold", ["RewardID"] = 0, ["Value"] = 5000 },
                    new JsonObject { ["RewardType"] = "Item", ["RewardID"] = 1, ["Value"] = 100 }
                });
            }
            if (data["UserHeroName"] != null) me["Name"] = (string)data["UserHeroName"];
            if (data["HeroType"] != null) me["HType"] = (int)data["HeroType"];
            if (data["CurLevel"] != null) me["CurLevel"] = (int)data["CurLevel"];
            if (data["FightPower"] != null) me["Power"] = (int)data["FightPower"];
            if (data["FrameID"] != null) me["FrameId"] = (int)data["FrameID"];
            me["Privilege"] = player["privilegeInfo"] == null ? 0 : (int)player["privilegeInfo"]["UserPrivilege"];
            me["OfflineTime"] = Now();
            return me;
        }

        private static JsonArray List(JsonObject social, string table, string uuid)
        {
            var t = (JsonObject)social[table];
            if (t[uuid] == null)
            {
                t[uuid] = new JsonArray();
            }
            return (JsonArray)t[uuid];
        }

        private static JsonObject Map(JsonObject social, string table, string uuid)
        {
            var t = (JsonObject)social[table];
            if (t[uuid] == null)
            {
                t[uuid] = new JsonObject();
            }
            return (JsonObject)t[uuid];
        }

        private static bool Has(JsonArray list, string value)
        {
            return list.Any(n => (string)n == value);
        }

        private static void Remove(JsonArray list, string value)
        {
            foreach (var n in list.Where(n => (string)n == value).ToList())
            {
                list.Remove(n);
            }
        }

        // ---- friends ----

        private JsonObject FriendAnswer(string cmd, JsonObject player, JsonObject me, JsonObject data)
        {
            var social = Social();
            string uuid = (string)me["UUID"];
            string target = (string)data["target"];
            var people = (JsonObject)social["people"];
            var myFriends = Map(social, "friends", uuid);
            string today = Clock().ToString("yyyy-MM-dd");
            switch (cmd)
            {
                case "friendList":
                case "refreshRecFriendList":
                    return FriendLists(uuid, true);
                case "searchFriend":
                    string name = (string)data["name"] ?? string.Empty;
                    var found = people.Select(p => (JsonObject)p.Value).FirstOrDefault(p => (string)p["UUID"] != uuid && ((string)p["Name"]).Contains(name));
                    var lists = FriendLists(uuid, false);
                    lists["searched"] = found == null ? null : Card(uuid, found);
                    return lists;
                case "sendFriendRequest":
                    var targets = data["targets"] as JsonArray ?? new JsonArray();
                    foreach (var t in targets.Select(n => (string)n))
                    {
                        if (t == uuid || people[t] == null)
                        {
                            return Error("找不到该玩家");
                        }
                        if (myFriends[t] != null)
                        {
                            if (targets.Count == 1)
                            {
                                return Error("对方已经是您的好友了");
                            }
                            continue;
                        }
                        var theirs = List(social, "requests", t);
                        if (!Has(theirs, uuid))
                        {
                            theirs.Add(uuid);
                        }
                    }
                    return FriendLists(uuid, true);
                case "addFriend":
                    var mine = List(social, "requests", uuid);
                    if (!Has(mine, target))
                    {
                        return Error("该申请已失效");
                    }
                    Remove(mine, target);
                    Remove(List(social, "requests", target), uuid);
                    myFriends[target] = new JsonObject { ["Likability"] = 0, ["sentDay"] = "", ["receivedDay"] = "" };
                    // A seeded player greets a new friend with today's coin.
                    Map(social, "friends", target)[uuid] = new JsonObject { ["Likability"] = 0, ["sentDay"] = target.StartsWith("seed-") ? today : "", ["receivedDay"] = "" };
                    return FriendLists(uuid, true);
                case "ignoreFriend":
                    Remove(List(social, "requests", uuid), target);
                    return FriendLists(uuid, false);
                case "deleteFriend":
                    foreach (var t in (data["targets"] as JsonArray ?? new JsonArray()).Select(n => (string)n))
                    {
                        myFriends.Remove(t);
                        Map(social, "friends", t).Remove(uuid);
                    }
                    return FriendLists(uuid, true);
                case "sendFriendCoin":
                    var link = myFriends[target] as JsonObject;
                    if (link == null)
                    {
                        return Error("对方不是您的好友");
                    }
                    if ((string)link["sentDay"] == today)
                    {
                        return Error("今天已经赠送过了");
                    }
                    link["sentDay"] = today;
                    link["Likability"] = (int)link["Likability"] + 1;
                    return FriendLists(uuid, false);
                case "receiveFriendCoin":
                    var from = Map(social, "friends", target)[uuid] as JsonObject;
                    var own = myFriends[target] as JsonObject;
                    if (own == null || from == null || (string)from["sentDay"] != today || (string)own["receivedDay"] == today)
                    {
                        return Error("没有可领取的友情币");
                    }
                    own["receivedDay"] = today;
                    return FriendLists(uuid, false);
                case "friendSimpleInfo":
                    var other = people[target ?? string.Empty] as JsonObject;
                    return other == null ? Error("找不到该玩家") : new JsonObject { ["player"] = Card(uuid, other) };
            }
            return null;
        }

        private JsonObject FriendLists(string uuid, bool withRecommend)
        {
            var social = Social();
            var people = (JsonObject)social["people"];
            var myFriends = Map(social, "friends", uuid);
            string today = Clock().ToString("yyyy-MM-dd");
            var friends = new JsonArray();
            foreach (var pair in myFriends)
            {
                var person = people[pair.Key] as JsonObject;
                if (person == null)
                {
                    continue;
                }
                var card = Card(uuid, person);
                var link = (JsonObject)pair.Value;
                var from = Map(social, "friends", pair.Key)[uuid] as JsonObject;
                card["Likability"] = (int)link["Likability"];
                card["IsSendToday"] = (string)link["sentDay"] == today ? 1 : 0;
                card["ReceiveState"] = from != null && (string)from["sentDay"] == today ? ((string)link["receivedDay"] == today ? 2 : 1) : 0;
                friends.Add(card);
            }
            var requests = new JsonArray();
            foreach (var from in List(social, "requests", uuid).Select(n => (string)n))
            {
                if (people[from] is JsonObject person)
                {
                    requests.Add(Card(uuid, person));
                }
            }
            var answer = new JsonObject { ["friends"] = friends, ["requests"] = requests };
            if (withRecommend)
            {
                var recommend = new JsonArray();
                foreach (var person in people.Select(p => (JsonObject)p.Value).Where(p => (string)p["UUID"] != uuid && myFriends[(string)p["UUID"]] == null).Take(5))
                {
                    recommend.Add(Card(uuid, person));
                }
                answer["recommend"] = recommend;
            }
            return answer;
        }

        private JsonObject Card(string asker, JsonObject person)
        {
            var card = (JsonObject)person.DeepClone();
            card["IsApply"] = Has(List(Social(), "requests", (string)person["UUID"]), asker) ? 1 : 0;
            return card;
        }

        private static JsonObject Error(string message)
        {
            return new JsonObject { ["error"] = message };
        }

        // ---- mails ----

        private void AddMail(JsonObject social, string uuid, string sender, string title, string text, JsonArray rewards)
        {
            int id = (int)social["nextMailId"];
            social["nextMailId"] = id + 1;
            List(social, "mails", uuid).Add(new JsonObject
            {
                ["MailId"] = id, ["MailTitle"] = title, ["MailText"] = text, ["SenderName"] = sender,
                ["SendTime"] = Now(), ["IsReceived"] = false, ["Rewards"] = rewards
            });
        }

        private JsonObject MailAnswer(string cmd, JsonObject me, JsonObject data)
        {
            var mails = List(Social(), "mails", (string)me["UUID"]);
            if (cmd == "getMailList")
            {
                return new JsonObject { ["mails"] = mails.DeepClone() };
            }
            var received = new JsonArray();
            foreach (var id in (data["mailIds"] as JsonArray ?? new JsonArray()).Select(n => (int)n))
            {
                var mail = mails.Select(m => (JsonObject)m).FirstOrDefault(m => (int)m["MailId"] == id);
                if (mail != null && !(bool)mail["IsReceived"])
                {
                    mail["IsReceived"] = true;
                    received.Add(id);
                }
            }
            if (received.Count == 0)
            {
                return Error("附件已经领取过了");
            }
            return new JsonObject { ["received"] = received };
        }

        // ---- chat rooms and red packs ----

        private static JsonObject Line(JsonObject person, string content)
        {
            return new JsonObject
            {
                ["SenderUUID"] = (string)person["UUID"], ["SenderName"] = (string)person["Name"], ["SenderHeroType"] = (int)person["HType"],
                ["SendUserLevel"] = person["Privilege"] == null ? 0 : (int)person["Privilege"], ["Content"] = content, ["chatLineType"] = 0,
                ["RedPackID"] = 0, ["RedPackTotal"] = 0, ["RedPackType"] = 0
            };
        }

        private static void AddLine(JsonObject social, string roomId, JsonObject line)
        {
            var lines = (JsonArray)social["rooms"][roomId]["lines"];
            lines.Add(line);
            while (lines.Count > 30)
            {
                lines.RemoveAt(0);
            }
        }

        private static JsonObject MakePack(JsonObject social, string roomId, JsonObject sender, string content, int diamonds, int shares, int type)
        {
            int id = (int)social["nextPackId"];
            social["nextPackId"] = id + 1;
            var pack = new JsonObject
            {
                ["RedPackID"] = id, ["RoomID"] = roomId, ["SenderName"] = (string)sender["Name"], ["SenderHeroType"] = (int)sender["HType"],
                ["Content"] = content, ["RedPackType"] = type, ["RedPackTotal"] = diamonds, ["AttenderTotal"] = shares, ["log"] = new JsonArray()
            };
            ((JsonObject)social["packs"])[id.ToString()] = pack;
            var line = Line(sender, content);
            line["chatLineType"] = 1;
            line["RedPackID"] = id;
            line["RedPackTotal"] = diamonds;
            line["RedPackType"] = type;
            AddLine(social, roomId, line);
            return pack;
        }

        private JsonObject ChatAnswer(string cmd, JsonObject player, JsonObject me, JsonObject data)
        {
            var social = Social();
            string uuid = (string)me["UUID"];
            var rooms = (JsonObject)social["rooms"];
            var where = (JsonObject)social["where"];
            string roomId = (string)data["roomId"] ?? (string)where[uuid] ?? "world";
            if (rooms[roomId] == null)
            {
                if (!roomId.StartsWith("guild-"))
                {
                    return Error("聊天室不存在");
                }
                rooms[roomId] = new JsonObject { ["RoomID"] = roomId, ["RoomName"] = (string)data["roomName"] ?? roomId, ["lines"] = new JsonArray() };
            }
            switch (cmd)
            {
                case "chatRooms":
                case "chatEnterRoom":
                    where[uuid] = roomId;
                    break;
                case "chatSendLine":
                    string content = (string)data["content"] ?? string.Empty;
                    if (content.Trim().Length == 0)
                    {
                        return Error("不能发送空消息！");
                    }
                    AddLine(social, roomId, Line(me, content));
                    break;
                case "chatSendRedPack":
                    int price = data["price"] == null ? 0 : (int)data["price"];
                    int shares = data["totalNumber"] == null ? 0 : (int)data["totalNumber"];
                    if (price <= 0 || shares <= 0 || shares > price)
                    {
                        return Error("红包设置不正确");
                    }
                    MakePack(social, roomId, me, (string)data["content"] ?? string.Empty, price, shares, data["packType"] == null ? 0 : (int)data["packType"]);
                    var sent = RoomAnswer(social, roomId);
                    sent["price"] = price;
                    return sent;
                case "chatRoomRedPacks":
                    var packs = new JsonArray();
                    foreach (var line in ((JsonArray)rooms[roomId]["lines"]).Select(n => (JsonObject)n).Where(l => (int)l["chatLineType"] == 1))
                    {
                        var p = social["packs"][((int)line["RedPackID"]).ToString()] as JsonObject;
                        if (p != null && ((JsonArray)p["log"]).Count < (int)p["AttenderTotal"])
                        {
                            packs.Add(line.DeepClone());
                        }
                    }
                    return new JsonObject { ["packs"] = packs };
                case "chatOpenRedPack":
                    return OpenPack(social, me, data);
                case "chatGetRedPackDiamond":
                    var pack = social["packs"][((int)data["packId"]).ToString()] as JsonObject;
                    var mine = pack == null ? null : ((JsonArray)pack["log"]).Select(n => (JsonObject)n).FirstOrDefault(l => (string)l["UUID"] == uuid);
                    int granted = 0;
                    if (mine != null && !(bool)mine["collected"])
                    {
                        mine["collected"] = true;
                        granted = (int)mine["DiamondNum"];
                    }
                    return new JsonObject { ["granted"] = granted };
                default:
                    return null;
            }
            return RoomAnswer(social, roomId);
        }

        private static JsonObject RoomAnswer(JsonObject social, string roomId)
        {
            var rooms = new JsonArray();
            foreach (var pair in (JsonObject)social["rooms"])
            {
                if (!pair.Key.StartsWith("guild-"))
                {
                    int online = ((JsonObject)social["where"]).Count(w => (string)w.Value == pair.Key);
                    rooms.Add(new JsonObject { ["RoomID"] = pair.Key, ["RoomName"] = (string)pair.Value["RoomName"], ["OnlineNum"] = online });
                }
            }
            var room = (JsonObject)social["rooms"][roomId].DeepClone();
            room["OnlineNum"] = ((JsonObject)social["where"]).Count(w => (string)w.Value == roomId);
            return new JsonObject
            {
                ["rooms"] = rooms, ["room"] = room,
                ["announce"] = new JsonArray { "公告", "文明聊天，红包每人每天最多抢" + RedPackGrabsPerDay + "次。" }
            };
        }

        /// <summary>
        /// Gives the asker a share of the pack (the rest divided by the shares left) unless the
        /// pack is empty (0) or the asker opened the most packs today (-1); opening it again shows
        /// the same share.
        /// </summary>
        private JsonObject OpenPack(JsonObject social, JsonObject me, JsonObject data)
        {
            string uuid = (string)me["UUID"];
            var pack = social["packs"][((int)data["packId"]).ToString()] as JsonObject;
            if (pack == null)
            {
                return Error("红包不存在");
            }
            var log = (JsonArray)pack["log"];
            int given = log.Sum(l => (int)l["DiamondNum"]);
            var mine = log.Select(n => (JsonObject)n).FirstOrDefault(l => (string)l["UUID"] == uuid);
            int myCount;
            bool collected = false;
            if (mine != null)
            {
                myCount = (int)mine["DiamondNum"];
                collected = (bool)mine["collected"];
            }
            else if (log.Count >= (int)pack["AttenderTotal"])
            {
                myCount = 0;
            }
            else
            {
                var grabs = Map(social, "grabs", uuid);
                string today = Clock().ToString("yyyy-MM-dd");
                if ((string)grabs["day"] != today)
                {
                    grabs["day"] = today;
                    grabs["count"] = 0;
                }
                if ((int)grabs["count"] >= RedPackGrabsPerDay)
                {
                    myCount = -1;
                }
                else
                {
                    grabs["count"] = (int)grabs["count"] + 1;
                    int left = (int)pack["RedPackTotal"] - given;
                    int sharesLeft = (int)pack["AttenderTotal"] - log.Count;
                    myCount = sharesLeft == 1 ? left : left / sharesLeft;
                    log.Add(new JsonObject { ["UUID"] = uuid, ["Name"] = (string)me["Name"], ["DiamondNum"] = myCount, ["collected"] = false });
                    given += myCount;
                }
            }
            var state = new JsonObject
            {
                ["RedPackID"] = (int)pack["RedPackID"], ["SenderName"] = (string)pack["SenderName"], ["SenderHeroType"] = (int)pack["SenderHeroType"],
                ["Content"] = (string)pack["Content"], ["RedPackType"] = (int)pack["RedPackType"], ["RedPackTotal"] = (int)pack["RedPackTotal"],
                ["AttenderTotal"] = (int)pack["AttenderTotal"], ["curAttenderCount"] = log.Count, ["curDiamondOut"] = given,
                ["MyDiamondCount"] = myCount, ["isDiamondGet"] = collected,
                ["LogList"] = new JsonArray(log.Select(l => (JsonNode)new JsonObject { ["Name"] = (string)l["Name"], ["DiamondNum"] = (int)l["DiamondNum"] }).ToArray())
            };
            return new JsonObject { ["pack"] = state };
        }
    }
}
