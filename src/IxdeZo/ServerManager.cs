using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using BestHTTP;
using IxdeZo.Data;
using LitJson;
using UnityEngine;

namespace IxdeZo
{
    /// <summary>
    /// Talks to the game server: every command is a POST to MainServerUri + "game/" + cmd with
    /// {"account","heroUUID","deviceId","data"}; the answer {"isSuccess","serverTime","data"}
    /// sets the server clock and, when a key was given, goes to OnServerMessageEvent.
    /// </summary>
    public class ServerManager : MonoSingleton<ServerManager>
    {
        public delegate void OnServerMessageDelegate(string eventName, JsonData data);

        public event OnServerMessageDelegate OnServerMessageEvent;

        public event Action DailyCommonRefreshServer;

        public event Action DailySignUpRefreshServer;

        private static string mainServerUri;

        /// <summary>
        /// GAME_SERVER_URL, or http://127.0.0.1:GAME_SERVER_PORT/ (port 8471 when neither is set).
        /// </summary>
        public static string MainServerUri
        {
            get
            {
                if (string.IsNullOrEmpty(mainServerUri))
                {
                    string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
                    if (string.IsNullOrEmpty(url))
                    {
                        string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
                        url = "http://127.0.0.1:" + (string.IsNullOrEmpty(port) ? "8471" : port) + "/";
                    }
                    mainServerUri = url.EndsWith("/") ? url : url + "/";
                }
                return mainServerUri;
            }
            set
            {
                mainServerUri = value;
            }
        }

        private readonly Queue<KeyValuePair<string, JsonData>> sendQueue = new Queue<KeyValuePair<string, JsonData>>();
        private readonly Queue<string> keyQueue = new Queue<string>();

        private DateTime lastServerTime = DateTime.Now;
        private readonly Stopwatch sinceServerTime = Stopwatch.StartNew();
        private DateTime lastRefreshDay = DateTime.MinValue;

        private CachedOrder cacheOrder;

        private string account;

        public DateTime CurrentServerTime
        {
            get { return lastServerTime + sinceServerTime.Elapsed; }
        }

        /// <summary>
        /// Setting an order asks the server whether it was paid; a paid order comes back as "buy".
        /// </summary>
        public CachedOrder CacheOrder
        {
            get { return cacheOrder; }
            set
            {
                cacheOrder = value;
                if (cacheOrder != null)
                {
                    JsonData data = new JsonData();
                    data["HeroUUID"] = cacheOrder.HeroUUID;
                    data["userName"] = cacheOrder.UserName;
                    data["orderId"] = cacheOrder.OrderId;
                    SendImmediately("queryOrder", data, "queryOrder");
                }
            }
        }

        /// <summary>
        /// Queues the command; it goes out on the next frame, in order.
        /// </summary>
        public void Send(string cmd, JsonData data, string key = null)
        {
            sendQueue.Enqueue(new KeyValuePair<string, JsonData>(cmd, data));
            keyQueue.Enqueue(key);
        }

        public void SendImmediately(string cmd, JsonData data, string key = null)
        {
            JsonData body = new JsonData();
            body["account"] = AccountName(cmd);
            body["deviceId"] = AccountManager.Instance.DeviceId;
            body["heroUUID"] = HeroUUIDOf(data);
            if (data == null || data.GetJsonType() == JsonType.None)
            {
                // A JsonData given no field has no type yet and would be written as nothing.
                data = new JsonData();
                data.SetJsonType(JsonType.Object);
            }
            body["data"] = data;

            HTTPRequest request = new HTTPRequest(new Uri(MainServerUri + "game/" + cmd), HTTPMethods.Post);
            request.Timeout = new TimeSpan(0, 0, 8);
            request.ConnectTimeout = new TimeSpan(0, 0, 8);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");
            request.RawData = Encoding.UTF8.GetBytes(body.ToJson());
            request.Callback = (originalRequest, response) => OnAnswer(cmd, key, response);
            request.Send();
        }

        public void UserBehavior(string behavior, string detail)
        {
            JsonData data = new JsonData();
            data["behavior"] = behavior;
            data["detail"] = detail;
            data["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Send("userBehavior", data);
        }

        private void OnAnswer(string cmd, string key, HTTPResponse response)
        {
            if (response == null || !response.IsSuccess)
            {
                UnityEngine.Debug.LogError("Server command " + cmd + " failed" + (response == null ? string.Empty : ": " + response.StatusCode));
                return;
            }
            JsonData json = JsonMapper.ToObject(response.DataAsText);
            if (((System.Collections.IDictionary)json).Contains("serverTime"))
            {
                DateTime time;
                if (DateTime.TryParse(json["serverTime"].ToString(), out time))
                {
                    lastServerTime = time;
                    sinceServerTime.Restart();
                    if (lastRefreshDay == DateTime.MinValue)
                    {
                        lastRefreshDay = time.Date;
                    }
                }
            }
            JsonData data = ((System.Collections.IDictionary)json).Contains("data") ? json["data"] : new JsonData();
            if (cmd == "queryOrder")
            {
                OnOrderAnswer(data);
            }
            if (!string.IsNullOrEmpty(key) && OnServerMessageEvent != null)
            {
                OnServerMessageEvent(key, data);
            }
        }

        private void OnOrderAnswer(JsonData data)
        {
            bool isPaid = ((System.Collections.IDictionary)data).Contains("isPaid") && (bool)data["isPaid"];
            cacheOrder = null;
            if (isPaid && OnServerMessageEvent != null)
            {
                OnServerMessageEvent("buy", data);
            }
        }

        void Update()
        {
            while (sendQueue.Count > 0)
            {
                KeyValuePair<string, JsonData> next = sendQueue.Dequeue();
                SendImmediately(next.Key, next.Value, keyQueue.Dequeue());
            }

            // A new server day refreshes the daily data.
            if (lastRefreshDay != DateTime.MinValue && CurrentServerTime.Date > lastRefreshDay)
            {
                lastRefreshDay = CurrentServerTime.Date;
                if (DailyCommonRefreshServer != null)
                {
                    DailyCommonRefreshServer();
                }
                if (DailySignUpRefreshServer != null)
                {
                    DailySignUpRefreshServer();
                }
            }
        }

        /// <summary>
        /// The account that signed in, taken at each login and kept until the next, so that a
        /// logout and its save go under the account they end (the SDKs clear their user first).
        /// </summary>
        private string AccountName(string cmd)
        {
            if (cmd == "login" || account == null)
            {
                account = string.IsNullOrEmpty(MMSDKBrige.SDKUserName) ? AccountManager.Instance.DeviceId : MMSDKBrige.SDKUserName;
            }
            return account;
        }

        private static string HeroUUIDOf(JsonData data)
        {
            if (data != null && data.IsObject && ((System.Collections.IDictionary)data).Contains("HeroUUID") && data["HeroUUID"] != null)
            {
                return data["HeroUUID"].ToString();
            }
            return AccountManager.Instance.HeroUUID;
        }

        /// <summary>
        /// Whether an answer can be read: it is a table without an error (an error is shown).
        /// </summary>
        public static bool IsReadableAnswer(JsonData data)
        {
            System.Collections.IDictionary dict = data as System.Collections.IDictionary;
            if (dict == null)
            {
                return false;
            }
            if (dict.Contains("error") && data["error"] != null)
            {
                MessageHelper.ShowShortMessage(data["error"].ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// A request that says who asks, with what the other players see of the hero.
        /// </summary>
        public static JsonData NewHeroRequest()
        {
            JsonData data = new JsonData();
            HeroInfo hero = User.Me.CurHero;
            if (hero != null)
            {
                data["HeroUUID"] = hero.HeroUUID;
                data["UserHeroName"] = hero.UserHeroName;
                data["HeroType"] = (int)hero.HeroType;
                data["CurLevel"] = (int)hero.CurLevel;
                data["FightPower"] = (int)hero.TotalPower;
                data["FrameID"] = hero.FrameID;
            }
            return data;
        }
    }
}
