using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.UI;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The chat rooms, the lines of the room the player is in, and the red packs sent to it. The
    /// rooms live on the server: each chat answer holds "rooms", "room" (the current room with
    /// its lines) and "announce", or "error", the message to show.
    /// </summary>
    public class ChatRoomDataManager : Singleton<ChatRoomDataManager>
    {
        public List<ChatRoomData> RoomList = new List<ChatRoomData>();

        public ChatRoomData CurrentRoomData = new ChatRoomData();

        public bool isInGuildRoom;

        /// <summary>
        /// The current room's red packs that still have shares left.
        /// </summary>
        public List<ChatLineData> RedPackResultList = new List<ChatLineData>();

        /// <summary>
        /// The red pack the player opened last; the open popup shows it.
        /// </summary>
        public LuckyPackState waitingPack = new LuckyPackState();

        /// <summary>
        /// The two announcements of the chat (title and text).
        /// </summary>
        public string AnnounceTitle = string.Empty;

        public string AnnounceText = string.Empty;

        /// <summary>
        /// World heights between which emotions in chat lines are shown (the chat's visible area).
        /// </summary>
        public float EmotionBottomThreshold = -10000f;

        public float EmotionTopThreshold = 10000f;

        private readonly Dictionary<string, GameObject> emotionPrefebs = new Dictionary<string, GameObject>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            LocalData data = MonoSingleton<LocalData>.Instance;
            data.EmotionInfoList.Clear();
            JsonHelper.LoadJson_ListFromAB("EmotionData", data.EmotionInfoList);
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.HandleServerMessage;
            Singleton<AccountManager>.Instance.LoginEvent += this.AskRoomList;
        }

        /// <summary>
        /// The prefab of an emotion, from UI/Emotion in the resources ("labelPrefeb" is the text piece).
        /// </summary>
        public GameObject GetEmotion(string name)
        {
            GameObject prefeb;
            if (!this.emotionPrefebs.TryGetValue(name, out prefeb) || prefeb == null)
            {
                prefeb = Resources.Load<GameObject>("UI/Emotion/" + name);
                this.emotionPrefebs[name] = prefeb;
            }
            return prefeb;
        }

        #region requests

        public void AskRoomList()
        {
            this.Send("chatRooms", ServerManager.NewHeroRequest());
        }

        public void EnterRoom(string roomId)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["roomId"] = roomId;
            this.isInGuildRoom = false;
            this.Send("chatEnterRoom", data);
        }

        /// <summary>
        /// The guild's own room; only a guild member has one.
        /// </summary>
        public void EnterGuildRoom()
        {
            GuildStatusInfo guild = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus;
            if (!guild.IsInGuild)
            {
                MessageHelper.ShowShortMessage("您还没有加入公会！");
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            data["roomId"] = "guild-" + guild.BasicGuildData.GuildID;
            data["roomName"] = guild.BasicGuildData.GuildName;
            this.isInGuildRoom = true;
            this.Send("chatEnterRoom", data);
        }

        /// <summary>
        /// Sends a line to the current room; an empty line is not sent.
        /// </summary>
        public void SendChatLine(string content)
        {
            if (string.IsNullOrEmpty(content) || content.Trim().Length == 0)
            {
                MessageHelper.ShowShortMessage("不能发送空消息！");
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            data["roomId"] = this.CurrentRoomData.RoomID;
            data["content"] = content;
            this.Send("chatSendLine", data);
        }

        /// <summary>
        /// Sends one emotion as a line of its own.
        /// </summary>
        public void SendEmotion(EmotionBaseInfo emotion)
        {
            this.SendChatLine(emotion.EmoText);
        }

        public void SendRedPack(string content, int totalNumber, int price, RedPackTypeEnum type)
        {
            this.SendPack(this.CurrentRoomData.RoomID, content, totalNumber, price, type);
        }

        public void SendGuildRedPack(string content, int totalNumber, int price, RedPackTypeEnum type)
        {
            this.SendPack("guild-" + Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildID, content, totalNumber, price, type);
        }

        private void SendPack(string roomId, string content, int totalNumber, int price, RedPackTypeEnum type)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["roomId"] = roomId;
            data["content"] = content ?? string.Empty;
            data["totalNumber"] = totalNumber;
            data["price"] = price;
            data["packType"] = (int)type;
            this.Send("chatSendRedPack", data);
        }

        /// <summary>
        /// Asks for the current room's packs that have shares left, then shows them.
        /// </summary>
        public void CheckRoomRedPacks()
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["roomId"] = this.CurrentRoomData.RoomID;
            this.Send("chatRoomRedPacks", data);
        }

        public void OpenRedPack(int packId)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["packId"] = packId;
            this.Send("chatOpenRedPack", data);
        }

        /// <summary>
        /// Collects the share the player was given when opening the pack.
        /// </summary>
        public void GetRedPackDiamond(int packId, int count)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["packId"] = packId;
            data["count"] = count;
            this.Send("chatGetRedPackDiamond", data);
        }

        private void Send(string cmd, JsonData data)
        {
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        #endregion

        #region answers

        public void HandleServerMessage(string key, JsonData data)
        {
            if (key == null || !key.StartsWith("chat"))
            {
                return;
            }
            if (!ServerManager.IsReadableAnswer(data))
            {
                return;
            }
            IDictionary dict = (IDictionary)data;
            if (dict.Contains("rooms"))
            {
                this.RoomList.Clear();
                for (int i = 0; i < data["rooms"].Count; i++)
                {
                    this.RoomList.Add(ReadRoom(data["rooms"][i]));
                }
            }
            if (dict.Contains("room") && data["room"] != null)
            {
                this.CurrentRoomData = ReadRoom(data["room"]);
            }
            if (dict.Contains("announce") && data["announce"] != null)
            {
                this.AnnounceTitle = data["announce"][0].ToString();
                this.AnnounceText = data["announce"][1].ToString();
            }
            if (dict.Contains("packs"))
            {
                this.RedPackResultList.Clear();
                for (int i = 0; i < data["packs"].Count; i++)
                {
                    this.RedPackResultList.Add(ReadLine(data["packs"][i]));
                }
            }
            switch (key)
            {
                case "chatSendRedPack":
                    int price = (int)data["price"];
                    User.Me.CurHero.Diamond -= price;
                    User.Me.Save();
                    Singleton<MessageManager>.Instance.CastEvent("Data", "Diamond");
                    MMUIManager.Instance.CloseWindow("RedPackSendPopup");
                    MessageHelper.ShowShortMessage("红包发送成功！");
                    break;
                case "chatRoomRedPacks":
                    MMUIManager.Instance.OpenWindow("RedPackCheckPopup");
                    break;
                case "chatOpenRedPack":
                    this.waitingPack = ReadPack(data["pack"]);
                    MMUIManager.Instance.OpenWindow("RedPackOpenPopup");
                    break;
                case "chatGetRedPackDiamond":
                    int got = (int)data["granted"];
                    if (got > 0)
                    {
                        User.Me.CurHero.Diamond += got;
                        User.Me.Save();
                        Singleton<MessageManager>.Instance.CastEvent("Data", "Diamond");
                    }
                    this.waitingPack.isDiamondGet = true;
                    break;
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", key);
        }

        private static ChatRoomData ReadRoom(JsonData row)
        {
            ChatRoomData room = new ChatRoomData();
            room.RoomID = row["RoomID"].ToString();
            room.RoomName = row["RoomName"].ToString();
            room.OnlineNum = (int)row["OnlineNum"];
            room.RoomStatus = room.OnlineNum >= 50 ? ChatRoomStatus.high : (room.OnlineNum >= 10 ? ChatRoomStatus.medium : ChatRoomStatus.low);
            if (((IDictionary)row).Contains("lines"))
            {
                for (int i = 0; i < row["lines"].Count; i++)
                {
                    room.ChatLineList.Add(ReadLine(row["lines"][i]));
                }
            }
            return room;
        }

        private static ChatLineData ReadLine(JsonData row)
        {
            ChatLineData line = new ChatLineData();
            line.SenderUUID = row["SenderUUID"].ToString();
            line.SenderName = row["SenderName"].ToString();
            line.SenderHeroType = (HeroType)(int)row["SenderHeroType"];
            line.SendUserLevel = (int)row["SendUserLevel"];
            line.Content = row["Content"].ToString();
            line.chatLineType = (ChatLineTypeEnum)(int)row["chatLineType"];
            line.RedPackID = (int)row["RedPackID"];
            line.RedPackTotal = (int)row["RedPackTotal"];
            line.RedPackType = (RedPackTypeEnum)(int)row["RedPackType"];
            return line;
        }

        private static LuckyPackState ReadPack(JsonData row)
        {
            LuckyPackState pack = new LuckyPackState();
            pack.RedPackID = (int)row["RedPackID"];
            pack.SenderName = row["SenderName"].ToString();
            pack.SenderHeroType = (HeroType)(int)row["SenderHeroType"];
            pack.Content = row["Content"].ToString();
            pack.RedPackType = (RedPackTypeEnum)(int)row["RedPackType"];
            pack.RedPackTotal = (int)row["RedPackTotal"];
            pack.AttenderTotal = (int)row["AttenderTotal"];
            pack.curAttenderCount = (int)row["curAttenderCount"];
            pack.curDiamondOut = (int)row["curDiamondOut"];
            pack.MyDiamondCount = (int)row["MyDiamondCount"];
            pack.isDiamondGet = (bool)row["isDiamondGet"];
            for (int i = 0; i < row["LogList"].Count; i++)
            {
                LuckyPackLog log = new LuckyPackLog();
                log.Name = row["LogList"][i]["Name"].ToString();
                log.DiamondNum = (int)row["LogList"][i]["DiamondNum"];
                pack.LogList.Add(log);
            }
            return pack;
        }

        #endregion
    }
}
