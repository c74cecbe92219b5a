// Stand-in for the game server: keeps each player's saved data in a folder and answers the client's requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    /// <summary>
    /// A plain game server on 127.0.0.1.
    /// POST /game/{cmd}    body {"account","heroUUID","deviceId","data":{...}} -> {"isSuccess","serverTime","data":{...}}
    /// POST /ixvivexDataLog/device-log   form fields, recorded
    /// POST /verify/verify-{sdk}-account form fields -> {"isSuccess","uId","sessionId"}
    /// GET  /time, GET /records, GET /players/{account}
    /// </summary>
    public sealed partial class GameServer : IDisposable
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly HttpListener listener = new HttpListener();
        private readonly object gate = new object();
        private readonly string dataDir;
        private readonly string playersDir;
        private readonly JsonArray events = new JsonArray();
        private readonly JsonArray deviceLogs = new JsonArray();
        private readonly JsonArray verifications = new JsonArray();
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        private Task loop;

        public int Port { get; private set; }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        /// <summary>The clock the server answers with; tests may move it.</summary>
        public Func<DateTime> Clock { get; set; } = () => DateTime.Now;

        private GameServer(int port, string dataDir)
        {
            Port = port;
            this.dataDir = dataDir;
            playersDir = Path.Combine(dataDir, "players");
            Directory.CreateDirectory(playersDir);
            LoadRecords();
        }

        public static GameServer Start(int port, string dataDir)
        {
            var server = new GameServer(port, dataDir);
            server.listener.Prefixes.Add(server.Url);
            server.listener.Start();
            server.loop = Task.Run(server.Loop);
            return server;
        }

        /// <summary>A port that is free on 127.0.0.1 right now.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Stop()
        {
            if (listener.IsListening)
            {
                listener.Stop();
                listener.Close();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            JsonNode answer;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                lock (gate)
                {
                    answer = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Url.Query, context.Request.ContentType, body, out status);
                }
            }
            catch (Exception e)
            {
                status = 500;
                answer = new JsonObject { ["isSuccess"] = false, ["error"] = e.Message };
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        private JsonNode Route(string method, string path, string query, string contentType, string body, out int status)
        {
            status = 200;
            path = path.Trim('/');
            if (method == "GET" && path == "time")
            {
                return new JsonObject { ["serverTime"] = Now() };
            }
            if (method == "GET" && path == "records")
            {
                return Records(ParseForm(query.TrimStart('?')));
            }
            if (method == "GET" && path.StartsWith("players/"))
            {
                var player = LoadPlayer(Uri.UnescapeDataString(path.Substring("players/".Length)), false);
                if (player == null)
                {
                    status = 404;
                    return new JsonObject { ["isSuccess"] = false, ["error"] = "no such player" };
                }
                return player;
            }
            if (method == "POST" && path == "ixvivexDataLog/device-log")
            {
                var fields = ToObject(ParseForm(body));
                fields["received"] = Now();
                deviceLogs.Add(fields);
                SaveRecords();
                return new JsonObject { ["isSuccess"] = true };
            }
            if (method == "POST" && path.StartsWith("verify/"))
            {
                return Verify(path.Substring("verify/".Length), ParseForm(body));
            }
            if (method == "POST" && path.StartsWith("game/"))
            {
                var request = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject();
                return Game(path.Substring("game/".Length), request);
            }
            status = 404;
            return new JsonObject { ["isSuccess"] = false, ["error"] = "unknown path " + path };
        }

        // ---- account checks ----

        private JsonNode Verify(string what, Dictionary<string, string> fields)
        {
            // The SDK's answer: uid and token as form fields, or packed as JSON in "data".
            string uid = Field(fields, "uid");
            string token = Field(fields, "token") ?? Field(fields, "sessionId");
            string data = Field(fields, "data");
            if (uid == null && data != null)
            {
                try
                {
                    var packed = JsonNode.Parse(data).AsObject();
                    uid = (string)packed["uid"];
                    token = (string)packed["token"];
                }
                catch (Exception)
                {
                }
            }
            if (uid == null && token != null && token.Contains('.'))
            {
                // A token alone (YueWen's) names its user before its last dot.
                uid = token.Substring(0, token.LastIndexOf('.'));
            }
            bool ok = !string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(token);
            var answer = new JsonObject { ["isSuccess"] = ok };
            if (ok)
            {
                string sessionId;
                if (!sessions.TryGetValue(uid, out sessionId))
                {
                    sessionId = Guid.NewGuid().ToString("N");
                    sessions[uid] = sessionId;
                }
                answer["uId"] = uid;
                answer["sessionId"] = sessionId;
            }
            var record = ToObject(fields);
            record["check"] = what;
            record["isSuccess"] = ok;
            record["received"] = Now();
            verifications.Add(record);
            SaveRecords();
            return answer;
        }

        // ---- game commands ----

        private JsonNode Game(string cmd, JsonObject request)
        {
            string account = (string)request["account"] ?? string.Empty;
            var data = request["data"] as JsonObject ?? new JsonObject();
            events.Add(new JsonObject
            {
                ["cmd"] = cmd,
                ["account"] = account,
                ["heroUUID"] = (string)request["heroUUID"],
                ["deviceId"] = (string)request["deviceId"],
                ["data"] = data.DeepClone(),
                ["received"] = Now()
            });
            SaveRecords();

            JsonObject result = new JsonObject();
            if (account.Length > 0)
            {
                var player = LoadPlayer(account, true);
                if (request["heroUUID"] != null)
                {
                    player["heroUUID"] = (string)request["heroUUID"];
                }
                result = Answer(cmd, player, data);
                SavePlayer(account, player);
            }
            return new JsonObject { ["isSuccess"] = true, ["serverTime"] = Now(), ["data"] = result };
        }

        private JsonObject Answer(string cmd, JsonObject player, JsonObject data)
        {
            switch (cmd)
            {
                case "login":
                    return Login(player);
                case "saveData":
                    var saved = (JsonObject)player["saved"];
                    foreach (var pair in data)
                    {
                        saved[pair.Key] = pair.Value == null ? null : pair.Value.DeepClone();
                    }
                    return new JsonObject { ["saved"] = data.Count };
                case "vipValue":
                    var privilege = (JsonObject)player["privilegeInfo"];
                    privilege["UserMoney"] = (int)privilege["UserMoney"] + (data["vipValue"] == null ? 0 : (int)data["vipValue"]);
                    return new JsonObject { ["privilegeInfo"] = privilege.DeepClone() };
                case "exchangeGift":
                    return ExchangeGift(player, (string)data["giftId"]);
                case "getPowerRank":
                    return Rank(player, "Power", "pvpRank");
                case "getActivityPowerRank":
                    return Rank(player, "Power", "pvpRank");
                case "getStageRank":
                    return Rank(player, "CurMaxStage", "pvpRank");
                case "getBonusRank":
                    return Rank(player, "BonusScore", "pvpRank");
                case "getPvpDamageRank":
                    // The client records no arena damage, so a hero stands with what is kept or 0;
                    // the client reads its place on this board as PvpRank.
                    var damageRank = Rank(player, "PvpDamage", "pvpRank");
                    foreach (JsonObject row in (JsonArray)damageRank["pvpRank"])
                    {
                        row["PvpDamage"] = (long)Number(row["PvpDamage"]);
                        row["PvpRank"] = (int)row["CurrentRank"];
                    }
                    return damageRank;
                case "queryOrder":
                    // No billing reaches this server, so no order is ever paid.
                    return new JsonObject { ["orderId"] = (string)data["orderId"], ["isPaid"] = false };
                case "getPetActivityRank":
                    return PetActivityRank(player, data);
                case "getGuildTotalPowerRank":
                    return GuildPowerRank(player);
                default:
                    return GuildAnswer(cmd, player, data) ?? HeroAnswer(cmd, player, data) ?? SocialAnswer(cmd, player, data) ?? PvpAnswer(cmd, player, data) ?? WorldStoreAnswer(cmd, player, data) ?? new JsonObject();
            }
        }

        private JsonObject Login(JsonObject player)
        {
            DateTime now = Clock();
            DateTime last;
            bool newDay = !DateTime.TryParse((string)player["lastLogin"], out last) || last.Date < now.Date;
            player["lastLogin"] = now.ToString(TimeFormat);
            var saved = (JsonObject)player["saved"];
            return SavesLogin(ActivityLogin(new JsonObject
            {
                ["serverData"] = saved.DeepClone(),
                ["privilegeInfo"] = player["privilegeInfo"].DeepClone(),
                ["DressLastRefreshTime"] = saved["DressLastRefreshTime"] == null ? string.Empty : saved["DressLastRefreshTime"].ToString(),
                ["needRefreshSignUp"] = newDay,
                ["needRefreshCommonData"] = newDay,
                ["isNewAccount"] = saved.Count == 0,
                // The store is open; billing itself still answers unpaid (queryOrder).
                ["isPurchaseOpen"] = true
            }), saved);
        }

        private JsonObject ExchangeGift(JsonObject player, string code)
        {
            // Codes the server keeps: gift-codes.json in the data folder, {"CODE":"message"}.
            string file = Path.Combine(dataDir, "gift-codes.json");
            JsonObject codes = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
            var used = (JsonArray)player["usedGiftCodes"];
            if (string.IsNullOrEmpty(code) || codes[code] == null)
            {
                return new JsonObject { ["isSuccess"] = false, ["error"] = "兑换码无效" };
            }
            if (used.Any(n => (string)n == code))
            {
                return new JsonObject { ["isSuccess"] = false, ["error"] = "兑换码已使用" };
            }
            used.Add(code);
            return new JsonObject { ["isSuccess"] = true, ["message"] = codes[code].ToString() };
        }

        /// <summary>
        /// Ranks every kept player that has a "RankInfo" entry (saved by the client) by the given field.
        /// </summary>
        private JsonObject Rank(JsonObject me, string field, string listName)
        {
            var rows = new List<JsonObject>();
            foreach (var file in Directory.GetFiles(playersDir, "*.json"))
            {
                var player = JsonNode.Parse(File.ReadAllText(file)).AsObject();
                if ((string)player["account"] == (string)me["account"])
                {
                    player = me;
                }
                // The hero's rank fields as the client saves them (HeroCommonData), unless a
                // rank entry of its own was saved.
                var info = (player["saved"]?["RankInfo"] ?? player["saved"]?["HeroCommonData"]) as JsonObject;
                if (info != null)
                {
                    rows.Add((JsonObject)info.DeepClone());
                }
            }
            rows = rows.OrderByDescending(r => Number(r[field])).ToList();
            var list = new JsonArray();
            int myRank = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i]["CurrentRank"] = i + 1;
                if ((string)rows[i]["HeroUUID"] == (string)me["heroUUID"])
                {
                    myRank = i + 1;
                }
                list.Add(rows[i]);
            }
            return new JsonObject { [listName] = list, ["myRank"] = myRank };
        }

        private static double Number(JsonNode node)
        {
            double value;
            return node != null && double.TryParse(node.ToString(), out value) ? value : 0;
        }

        // ---- keeping ----

        private string PlayerFile(string account)
        {
            var safe = new StringBuilder();
            foreach (char c in account)
            {
                safe.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c.ToString() : "%" + ((int)c).ToString("X2"));
            }
            return Path.Combine(playersDir, safe + ".json");
        }

        private JsonObject LoadPlayer(string account, bool create)
        {
            string file = PlayerFile(account);
            if (File.Exists(file))
            {
                return JsonNode.Parse(File.ReadAllText(file)).AsObject();
            }
            if (!create)
            {
                return null;
            }
            return new JsonObject
            {
                ["account"] = account,
                ["heroUUID"] = null,
                ["lastLogin"] = null,
                ["saved"] = new JsonObject(),
                ["privilegeInfo"] = new JsonObject { ["UserPrivilege"] = 0, ["UserMoney"] = 0 },
                ["usedGiftCodes"] = new JsonArray()
            };
        }

        private void SavePlayer(string account, JsonObject player)
        {
            File.WriteAllText(PlayerFile(account), player.ToJsonString());
        }

        private JsonObject Records(Dictionary<string, string> filter)
        {
            string cmd = Field(filter, "cmd");
            var list = new JsonArray();
            foreach (var e in events)
            {
                if (cmd == null || (string)e["cmd"] == cmd)
                {
                    list.Add(e.DeepClone());
                }
            }
            return new JsonObject
            {
                ["events"] = list,
                ["deviceLogs"] = deviceLogs.DeepClone(),
                ["verifications"] = verifications.DeepClone()
            };
        }

        private string RecordsFile
        {
            get { return Path.Combine(dataDir, "records.json"); }
        }

        private void LoadRecords()
        {
            if (!File.Exists(RecordsFile))
            {
                return;
            }
            var kept = JsonNode.Parse(File.ReadAllText(RecordsFile)).AsObject();
            foreach (var e in kept["events"].AsArray()) events.Add(e.DeepClone());
            foreach (var e in kept["deviceLogs"].AsArray()) deviceLogs.Add(e.DeepClone());
            foreach (var e in kept["verifications"].AsArray()) verifications.Add(e.DeepClone());
        }

        private void SaveRecords()
        {
            File.WriteAllText(RecordsFile, Records(new Dictionary<string, string>()).ToJsonString());
        }

        private string Now()
        {
            return Clock().ToString(TimeFormat);
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) && value.Length > 0 ? value : null;
        }

        private static JsonObject ToObject(Dictionary<string, string> fields)
        {
            var o = new JsonObject();
            foreach (var pair in fields)
            {
                o[pair.Key] = pair.Value;
            }
            return o;
        }

        private static Dictionary<string, string> ParseForm(string text)
        {
            var fields = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(text))
            {
                return fields;
            }
            foreach (var part in text.Split('&'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                int eq = part.IndexOf('=');
                string key = eq < 0 ? part : part.Substring(0, eq);
                string value = eq < 0 ? string.Empty : part.Substring(eq + 1);
                fields[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
            }
            return fields;
        }
    }
}
