/*
 * Keeps the player's friend lists in step with the server. Each public request method checks what
 * it can locally, builds a hero request and sends it under a command name. HandleServerMessage
 * takes the answer under that same name, replaces whichever lists the answer carries, and runs the
 * command's own follow-up. Most answers then cast a "Data" event with the command name.
 * AskFriendList runs on each login, so the lists are filled before any other request is made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.UI;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's friends and the friend requests waiting for an answer. The friends live on
    /// the server: each request answers with the lists as they are now ("friends", "requests",
    /// "recommend", "searched") or with "error", the message to show.
    /// </summary>
    public class FriendsManager : Singleton<FriendsManager>
    {
        public List<FriendInfo> FriendsList = new List<FriendInfo>();

        public List<FriendRequestInfo> FriendRequestList = new List<FriendRequestInfo>();

        public List<FriendInfo> RecommendFriendList = new List<FriendInfo>();

        /// <summary>
        /// The player the last search found; null when nobody was found.
        /// </summary>
        public FriendInfo SearchedFriend;

        /// <summary>
        /// Registers two handlers: server answers go to HandleServerMessage, and the friend list is
        /// asked for at every login.
        /// </summary>
        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.HandleServerMessage;
            Singleton<AccountManager>.Instance.LoginEvent += this.AskFriendList;
        }

        #region requests

        public void AskFriendList()
        {
            this.Send("friendList", ServerManager.NewHeroRequest());
        }

        public void SendRefreshRecFriend()
        {
            this.Send("refreshRecFriendList", ServerManager.NewHeroRequest());
        }

        public void SearchFriend(string name)
        {
            // A name made only of spaces is refused here, and the server is never asked.
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
            {
                MessageHelper.ShowShortMessage("请输入玩家名字！");
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            // The name is trimmed before sending, so "  Bob " is searched as "Bob".
            data["name"] = name.Trim();
            this.Send("searchFriend", data);
        }

        public void SendFriendRequest(FriendInfo friend)
        {
            this.SendFriendRequest(new List<FriendInfo> { friend });
        }

        /// <summary>
        /// Asks each player in the list to become a friend; players already asked are skipped.
        /// </summary>
        public void SendFriendRequest(List<FriendInfo> friends)
        {
            // The limit counts current friends only, not requests still pending. With a limit of
            // 50 and 50 friends, nothing is sent, even for one player.
            if (this.FriendsList.Count >= MonoSingleton<UniData>.Instance.FriendLimit)
            {
                MessageHelper.ShowShortMessage("好友数量已达上限！");
                return;
            }
            JsonData targets = new JsonData();
            targets.SetJsonType(JsonType.Array);
            foreach (FriendInfo friend in friends)
            {
                // Null entries, entries without a UUID and players already asked (IsApply) are
                // left out.
                if (friend != null && !string.IsNullOrEmpty(friend.UUID) && !friend.IsApply)
                {
                    targets.Add(friend.UUID);
                }
            }
            // Shows a message instead of sending when every entry was filtered out, for example a
            // list holding only players with IsApply set.
            if (targets.Count == 0)
            {
                MessageHelper.ShowShortMessage("已经发送过好友申请了！");
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            data["targets"] = targets;
            this.Send("sendFriendRequest", data);
        }

        public void PassFriendRequest(FriendRequestInfo request)
        {
            // Accepting a request is refused locally once the friend count reaches the limit;
            // ignoring a request has no such check.
            if (this.FriendsList.Count >= MonoSingleton<UniData>.Instance.FriendLimit)
            {
                MessageHelper.ShowShortMessage("好友数量已达上限！");
                return;
            }
            this.SendTarget("addFriend", request.UUID);
        }

        public void IgnoreFriendRequest(FriendRequestInfo request)
        {
            this.SendTarget("ignoreFriend", request.UUID);
        }

        public void DeleteFriend(List<FriendInfo> friends)
        {
            JsonData targets = new JsonData();
            targets.SetJsonType(JsonType.Array);
            foreach (FriendInfo friend in friends)
            {
                targets.Add(friend.UUID);
            }
            // An empty list sends nothing and shows no message.
            if (targets.Count == 0)
            {
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            data["targets"] = targets;
            this.Send("deleteFriend", data);
        }

        public void SendFriendCoin(FriendInfo friend)
        {
            // Only one coin may be sent to a friend per day; when IsSendToday is set, the call
            // does nothing and shows no message.
            if (friend.IsSendToday)
            {
                return;
            }
            this.SendTarget("sendFriendCoin", friend.UUID);
        }

        /// <summary>
        /// Takes the coin the friend sent today, while receives are left today.
        /// </summary>
        public void ReceiveFriendCoin(FriendInfo friend)
        {
            // Only friends whose coin is waiting (Available) can be received from. The daily count
            // is checked here but lowered only when the server answers.
            if (friend.ReceiveState != ReceiveState.Available)
            {
                return;
            }
            if (Singleton<DailyDataManager>.Instance.LeftFriCoinReceiveTime <= 0)
            {
                MessageHelper.ShowShortMessage("今日领取友情币次数已用完！");
                return;
            }
            this.SendTarget("receiveFriendCoin", friend.UUID);
        }

        public void ShowSimpleInfo(string uuid)
        {
            this.SendTarget("friendSimpleInfo", uuid);
        }

        public void ShowSimpleInfo(FriendInfo friend)
        {
            this.ShowSimpleInfo(friend.UUID);
        }

        public void ShowSimpleInfo(FriendRequestInfo request)
        {
            this.ShowSimpleInfo(request.UUID);
        }

        /// <summary>
        /// The FriendOPType and SimpleInfoFrom overloads ignore their second argument and send the
        /// same request as the plain one.
        /// </summary>
        public void ShowSimpleInfo(FriendInfo friend, FriendOPType type)
        {
            this.ShowSimpleInfo(friend.UUID);
        }

        public void ShowSimpleInfo(FriendInfo friend, SimpleInfoFrom from)
        {
            this.ShowSimpleInfo(friend.UUID);
        }

        /// <summary>
        /// Builds the request shape that names one other player under "target"; the list commands
        /// use "targets" instead.
        /// </summary>
        private void SendTarget(string cmd, string uuid)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["target"] = uuid;
            this.Send(cmd, data);
        }

        private void Send(string cmd, JsonData data)
        {
            // The command name is passed twice, as the command and as the third argument, so the
            // answer comes back under the key that HandleServerMessage matches against Keys.
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        #endregion

        #region answers

        /// <summary>
        /// The commands this manager answers; any other server key is ignored by
        /// HandleServerMessage.
        /// </summary>
        private static readonly string[] Keys = { "friendList", "refreshRecFriendList", "searchFriend", "sendFriendRequest", "addFriend", "ignoreFriend", "deleteFriend", "sendFriendCoin", "receiveFriendCoin", "friendSimpleInfo" };

        public void HandleServerMessage(string key, JsonData data)
        {
            if (Array.IndexOf(Keys, key) < 0)
            {
                return;
            }
            // An answer that ServerManager.IsReadableAnswer rejects changes no list and casts no
            // event.
            if (!ServerManager.IsReadableAnswer(data))
            {
                return;
            }
            IDictionary dict = (IDictionary)data;
            // Each list is replaced only when its key is in the answer; a missing key keeps the
            // old list. A key whose value is not an array clears the list to empty, because Rows
            // yields nothing for it.
            if (dict.Contains("friends"))
            {
                this.FriendsList.Clear();
                foreach (JsonData row in Rows(data["friends"]))
                {
                    this.FriendsList.Add(ReadFriend(row));
                }
            }
            if (dict.Contains("requests"))
            {
                this.FriendRequestList.Clear();
                foreach (JsonData row in Rows(data["requests"]))
                {
                    this.FriendRequestList.Add(ReadRequest(row));
                }
            }
            if (dict.Contains("recommend"))
            {
                this.RecommendFriendList.Clear();
                foreach (JsonData row in Rows(data["recommend"]))
                {
                    this.RecommendFriendList.Add(ReadFriend(row));
                }
            }
            switch (key)
            {
                case "searchFriend":
                    // SearchedFriend is set on every search answer, so an earlier result is
                    // dropped when "searched" is missing or null.
                    this.SearchedFriend = dict.Contains("searched") && data["searched"] != null ? ReadFriend(data["searched"]) : null;
                    if (this.SearchedFriend == null)
                    {
                        MessageHelper.ShowShortMessage("没有找到该玩家！");
                    }
                    break;
                case "sendFriendRequest":
                    MessageHelper.ShowShortMessage("好友申请已发送！");
                    break;
                case "addFriend":
                    MessageHelper.ShowShortMessage("添加好友成功！");
                    break;
                case "receiveFriendCoin":
                    // The coin amount comes from CommonData, not from the answer. The daily count
                    // drops by one, and both the daily data and the user are saved so that the
                    // change persists.
                    int coin = (int)Singleton<CommonData>.Instance.SendFriendCoinNumOnce;
                    User.Me.CurHero.FriendCoin += coin;
                    Singleton<DailyDataManager>.Instance.LeftFriCoinReceiveTime--;
                    Singleton<DailyDataManager>.Instance.Save();
                    User.Me.Save();
                    MessageHelper.ShowShortMessage("获得友情币x" + coin);
                    break;
                case "friendSimpleInfo":
                    // Opens the player card only when the answer holds "player". This case
                    // returns, so no "Data" event is cast for it.
                    if (dict.Contains("player") && data["player"] != null)
                    {
                        MMUIManager.Instance.OpenWindow("FriendApplyPopup", MMUIHelper.Hash("friend", ReadFriend(data["player"])));
                    }
                    return;
            }
            // Lists are updated before this event, so listeners see the new data under the command
            // name.
            Singleton<MessageManager>.Instance.CastEvent("Data", key);
        }

        private static IEnumerable<JsonData> Rows(JsonData list)
        {
            // Yields nothing for null or non-array input, so callers need no separate check.
            if (list != null && list.IsArray)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    yield return list[i];
                }
            }
        }

        private static FriendInfo ReadFriend(JsonData row)
        {
            // Every field goes through Text, so a missing field gives an empty string, 0, or the
            // current time rather than an error.
            FriendInfo friend = new FriendInfo(Text(row, "UUID"), Text(row, "Name"), (HeroType)Int(row, "HType"), Int(row, "Power"), Int(row, "CurLevel"), Time(row, "OfflineTime"), Int(row, "CardType"), Int(row, "Privilege"), Int(row, "UpgradeLevel"));
            friend.FrameId = Int(row, "FrameId");
            friend.RebornLevel = Int(row, "RebornLevel");
            friend.Likability = Int(row, "Likability");
            // Flags travel as numbers or booleans; Int maps "true" to 1, so both forms give true
            // here.
            friend.IsSendToday = Int(row, "IsSendToday") != 0;
            friend.IsApply = Int(row, "IsApply") != 0;
            friend.ReceiveState = (ReceiveState)Int(row, "ReceiveState");
            return friend;
        }

        private static FriendRequestInfo ReadRequest(JsonData row)
        {
            FriendRequestInfo request = new FriendRequestInfo();
            request.UUID = Text(row, "UUID");
            request.Name = Text(row, "Name");
            request.HType = (HeroType)Int(row, "HType");
            request.CurLevel = Int(row, "CurLevel");
            request.FrameId = Int(row, "FrameId");
            request.Power = Int(row, "Power");
            request.CardType = Int(row, "CardType");
            request.Privilege = Int(row, "Privilege");
            request.UpgradeLevel = Int(row, "UpgradeLevel");
            request.RebornLevel = Int(row, "RebornLevel");
            request.OfflineTime = Time(row, "OfflineTime");
            return request;
        }

        private static string Text(JsonData row, string name)
        {
            // Returns an empty string when the field is missing or null, which Int then reads as
            // 0.
            return ((IDictionary)row).Contains(name) && row[name] != null ? row[name].ToString() : string.Empty;
        }

        private static int Int(JsonData row, string name)
        {
            int value;
            string text = Text(row, name);
            // JSON booleans come through ToString as "True" or "False". "True" gives 1 here, while
            // "False" fails int.TryParse and gives 0.
            if (text == "True" || text == "true")
            {
                return 1;
            }
            // Any text that is not an integer gives 0, for example "12.5" or "abc".
            return int.TryParse(text, out value) ? value : 0;
        }

        private static DateTime Time(JsonData row, string name)
        {
            DateTime time;
            // An unreadable or missing time falls back to the moment of reading, so such a player
            // looks as if just seen.
            return DateTime.TryParse(Text(row, name), out time) ? time : DateTime.Now;
        }

        #endregion
    }
}
