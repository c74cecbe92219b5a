// Stand-in for the game server: the guilds' talent fragment requests, who gave to them and the fragments waiting for each requester, kept with the guilds.
using System;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// "guildGiftRequest" (GeniusID, TotalNeedNumber: one request a day, kept 24 hours) and
    /// "guildGiftSend" (RequestID, num, guildGold: each member gives to a request once; the giver
    /// gets the talent's guild gold, the fragments wait in the requester's inbox). Every guild
    /// answer carries "gift": the requests, the asker's requests left today and their inbox
    /// (emptied by the answer).
    /// </summary>
    public sealed partial class GameServer
    {
        private static JsonArray SeedGiftRequests()
        {
            return new JsonArray
            {
                new JsonObject
                {
                    ["RequestID"] = 1, ["GeniusID"] = 3, ["MemberUUID"] = "seed-1b", ["MemberName"] = "布鲁斯",
                    ["CurNumber"] = 2, ["TotalNeedNumber"] = 10, ["givers"] = new JsonArray(), ["Time"] = "2000-01-01 00:00:00", ["Seeded"] = true
                }
            };
        }

        private string GuildGiftAnswer(string cmd, JsonObject guild, string uuid, JsonObject member, JsonObject me, JsonObject data, JsonObject answer)
        {
            GuildGiftDay(me);
            JsonArray requests = GiftRequests(guild);
            if (cmd == "guildGiftRequest")
            {
                if (Int(me, "GiftRequestsLeft") <= 0)
                {
                    return "你今天的请求机会已经用尽";
                }
                me["GiftRequestsLeft"] = Int(me, "GiftRequestsLeft") - 1;
                int id = requests.Select(r => Int((JsonObject)r, "RequestID")).DefaultIfEmpty(0).Max() + 1;
                requests.Insert(0, new JsonObject
                {
                    ["RequestID"] = id, ["GeniusID"] = Int(data, "GeniusID"), ["MemberUUID"] = uuid, ["MemberName"] = (string)member["UserHeroName"],
                    ["CurNumber"] = 0, ["TotalNeedNumber"] = Int(data, "TotalNeedNumber"), ["givers"] = new JsonArray(), ["Time"] = Now()
                });
                return null;
            }
            JsonObject request = requests.Select(r => (JsonObject)r).FirstOrDefault(r => Int(r, "RequestID") == Int(data, "RequestID"));
            if (request == null)
            {
                return "该请求已过期";
            }
            if ((string)request["MemberUUID"] == uuid)
            {
                return "不能给自己赠送碎片！";
            }
            if (((JsonArray)request["givers"]).Any(g => (string)g == uuid))
            {
                return "你对该请求的赠送次数已用完";
            }
            if (Int(request, "CurNumber") >= Int(request, "TotalNeedNumber"))
            {
                return "该请求已经被赠送满额";
            }
            int num = Math.Min(Int(data, "num"), Int(request, "TotalNeedNumber") - Int(request, "CurNumber"));
            request["CurNumber"] = Int(request, "CurNumber") + num;
            ((JsonArray)request["givers"]).Add(uuid);
            JsonObject receiver = Person((string)request["MemberUUID"]);
            if (receiver["GiftInbox"] == null)
            {
                receiver["GiftInbox"] = new JsonArray();
            }
            ((JsonArray)receiver["GiftInbox"]).Add(new JsonObject { ["GeniusID"] = Int(request, "GeniusID"), ["num"] = num });
            me["GuildGold"] = Int(me, "GuildGold") + Int(data, "guildGold");
            answer["GeniusID"] = Int(request, "GeniusID");
            answer["num"] = num;
            return null;
        }

        /// <summary>Requests older than 24 hours are gone (the seeded one stays).</summary>
        private JsonArray GiftRequests(JsonObject guild)
        {
            if (guild["giftRequests"] == null)
            {
                guild["giftRequests"] = new JsonArray();
            }
            JsonArray requests = (JsonArray)guild["giftRequests"];
            foreach (JsonObject old in requests.Select(r => (JsonObject)r).Where(r => r["Seeded"] == null && DateTime.Parse((string)r["Time"]) < Clock().AddHours(-24)).ToList())
            {
                requests.Remove(old);
            }
            return requests;
        }

        private void GuildGiftDay(JsonObject me)
        {
            string today = Clock().ToString("yyyy-MM-dd");
            if ((string)me["GiftDay"] != today)
            {
                me["GiftDay"] = today;
                me["GiftRequestsLeft"] = 1;
            }
        }

        private JsonObject GuildGiftState(JsonObject guild, string uuid, JsonObject me)
        {
            GuildGiftDay(me);
            var list = new JsonArray();
            foreach (JsonObject r in GiftRequests(guild).Select(r => (JsonObject)r))
            {
                var shown = (JsonObject)r.DeepClone();
                shown.Remove("givers");
                shown["MyGiftTimeRemain"] = ((JsonArray)r["givers"]).Any(g => (string)g == uuid) ? 0 : 1;
                list.Add(shown);
            }
            JsonNode inbox = me["GiftInbox"] ?? new JsonArray();
            me["GiftInbox"] = new JsonArray();
            return new JsonObject { ["RequestChanceRemain"] = Int(me, "GiftRequestsLeft"), ["RequestList"] = list, ["inbox"] = inbox.DeepClone() };
        }
    }
}
