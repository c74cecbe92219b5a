// Stand-in for the game server: the arena ranking and the world boss, kept in pvp.json in the data folder (a few seeded players).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// Arena commands ("pvp..."): the ranking is one list, best first; a newcomer joins at its end.
    /// Each answer holds "myRank", "leftTimes" (challenges left today, 5 a day, 5 more bought),
    /// "opponents" (the three above the asker), and the daily reward of the rank.
    /// World boss commands ("worldBoss..."): one boss shared by all, its health falling by the
    /// damage sent; a killed boss comes back one level higher. 3 challenges and 10 boosts a day.
    /// </summary>
    public sealed partial class GameServer
    {
        public const int PvpDailyTimes = 5;

        public const int WorldBossDailyChallenges = 3;

        private JsonObject pvpStore;

        private string PvpFile
        {
            get { return Path.Combine(dataDir, "pvp.json"); }
        }

        private JsonObject PvpStore()
        {
            if (pvpStore == null)
            {
                pvpStore = File.Exists(PvpFile) ? JsonNode.Parse(File.ReadAllText(PvpFile)).AsObject() : SeedPvp();
            }
            return pvpStore;
        }

        private static JsonObject SeedPvp()
        {
            var ranking = new JsonArray();
            string[] names = { "艾琳", "布鲁斯", "卡拉", "德拉科", "伊芙", "芬恩" };
            for (int i = 0; i < names.Length; i++)
            {
                ranking.Add(new JsonObject
                {
                    ["HeroUUID"] = "npc" + (i + 1), ["Name"] = names[i], ["HeroType"] = "Warrior",
                    ["CurLevel"] = 40 - i * 5, ["Power"] = 60000 - i * 8000, ["CurMaxStage"] = 50 - i * 5,
                    ["BonusScore"] = 0, ["UpgradeLevel"] = 0
                });
            }
            // Two members of the seeded guilds have fought the boss already.
            var damages = new JsonArray();
            foreach (var (i, guild, damage) in new[] { (0, "星辰之盟", 6000L), (3, "烈焰骑士团", 4000L) })
            {
                var r = ranking[i];
                damages.Add(new JsonObject
                {
                    ["HeroUUID"] = (string)r["HeroUUID"], ["UserHeroName"] = (string)r["Name"], ["HeroType"] = "Warrior", ["CurLevel"] = (int)r["CurLevel"],
                    ["FightPower"] = (int)r["Power"], ["FrameID"] = 0, ["GuildName"] = guild, ["Damage"] = damage
                });
            }
            var boss = new JsonObject { ["BossID"] = 1, ["totalHP"] = 100000, ["HPRemain"] = 90000 };
            return new JsonObject { ["ranking"] = ranking, ["days"] = new JsonObject(), ["records"] = new JsonObject(), ["boss"] = boss, ["bossDamage"] = damages };
        }

        private void SavePvp()
        {
            File.WriteAllText(PvpFile, pvpStore.ToJsonString());
        }

        /// <summary>The asker's counts of today (arena tries, boss challenges and boosts).</summary>
        private JsonObject PvpDay(string uuid)
        {
            var days = (JsonObject)PvpStore()["days"];
            string today = Clock().ToString("yyyy-MM-dd");
            var day = days[uuid] as JsonObject;
            if (day == null || (string)day["date"] != today)
            {
                day = new JsonObject { ["date"] = today, ["pvpLeft"] = PvpDailyTimes, ["bossLeft"] = WorldBossDailyChallenges, ["encourage"] = 0 };
                days[uuid] = day;
            }
            return day;
        }

        private JsonObject PvpAnswer(string cmd, JsonObject player, JsonObject data)
        {
            if (cmd.StartsWith("worldBoss"))
            {
                return WorldBossAnswer(cmd, data);
            }
            if (!cmd.StartsWith("pvp"))
            {
                return null;
            }
            var store = PvpStore();
            var ranking = (JsonArray)store["ranking"];
            string uuid = (string)data["HeroUUID"] ?? (string)player["heroUUID"];
            int index = IndexOf(ranking, uuid);
            if (index < 0)
            {
                ranking.Add(new JsonObject());
                index = ranking.Count - 1;
            }
            var me = (JsonObject)ranking[index];
            foreach (string key in new[] { "HeroUUID", "Name", "HeroType", "CurLevel", "Power", "CurMaxStage", "BonusScore", "UpgradeLevel" })
            {
                me[key] = data[key] == null ? (key == "HeroUUID" ? uuid : (JsonNode)0) : data[key].DeepClone();
            }
            var day = PvpDay(uuid);
            var answer = new JsonObject();
            switch (cmd)
            {
                case "pvpRank":
                    answer["rankList"] = new JsonArray(ranking.Take(20).Select((p, i) => (JsonNode)Shown((JsonObject)p, i + 1)).ToArray());
                    break;
                case "pvpRecord":
                    var records = (JsonObject)store["records"];
                    answer["records"] = records[uuid] == null ? new JsonArray() : records[uuid].DeepClone();
                    break;
                case "pvpPurchaseTimes":
                    day["pvpLeft"] = (int)day["pvpLeft"] + PvpDailyTimes;
                    break;
                case "pvpResult":
                    if ((int)day["pvpLeft"] <= 0)
                    {
                        return new JsonObject { ["error"] = "今日挑战次数已用完！" };
                    }
                    day["pvpLeft"] = (int)day["pvpLeft"] - 1;
                    bool isWin = data["IsWin"] != null && (bool)data["IsWin"];
                    int other = IndexOf(ranking, (string)data["Opponent"]);
                    answer["oldRank"] = index + 1;
                    answer["isWin"] = isWin;
                    if (isWin && other >= 0 && other < index)
                    {
                        var them = ranking[other];
                        ranking[other] = null;
                        ranking[index] = null;
                        ranking[other] = me;
                        ranking[index] = them;
                        index = other;
                    }
                    if (other >= 0)
                    {
                        AddRecord(store, uuid, (JsonObject)ranking[IndexOf(ranking, (string)data["Opponent"])], isWin, index + 1 - (int)answer["oldRank"]);
                    }
                    break;
            }
            answer["myRank"] = index + 1;
            answer["leftTimes"] = (int)day["pvpLeft"];
            answer["rewardDiamond"] = Math.Max(10, 200 - 10 * index);
            answer["rewardHonour"] = Math.Max(50, 1000 - 50 * index);
            var opponents = new JsonArray();
            for (int i = Math.Max(0, index - 3); i < ranking.Count && opponents.Count < 3; i++)
            {
                if (i != index)
                {
                    opponents.Add(Shown((JsonObject)ranking[i], i + 1));
                }
            }
            answer["opponents"] = opponents;
            SavePvp();
            return answer;
        }

        private static long Long(JsonNode node)
        {
            return node == null ? 0L : long.Parse(node.ToString());
        }

        private static int IndexOf(JsonArray list, string uuid)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if ((string)list[i]["HeroUUID"] == uuid)
                {
                    return i;
                }
            }
            return -1;
        }

        private static JsonObject Shown(JsonObject p, int rank)
        {
            var shown = (JsonObject)p.DeepClone();
            shown["PvpRank"] = rank;
            shown["CardType"] = 0;
            shown["Privilege"] = 0;
            return shown;
        }

        private void AddRecord(JsonObject store, string uuid, JsonObject them, bool isWin, int delta)
        {
            var records = (JsonObject)store["records"];
            var list = records[uuid] as JsonArray ?? new JsonArray();
            records[uuid] = null;
            var r = (JsonObject)them.DeepClone();
            r["Time"] = Now();
            r["IsWin"] = isWin;
            r["RankDelta"] = delta;
            list.Insert(0, r);
            records[uuid] = list;
        }

        private JsonObject WorldBossAnswer(string cmd, JsonObject data)
        {
            var store = PvpStore();
            var boss = (JsonObject)store["boss"];
            var damages = (JsonArray)store["bossDamage"];
            string uuid = (string)data["HeroUUID"] ?? string.Empty;
            var day = PvpDay(uuid);
            JsonObject mine = damages.Select(d => (JsonObject)d).FirstOrDefault(d => (string)d["HeroUUID"] == uuid);
            var answer = new JsonObject();
            switch (cmd)
            {
                case "worldBossEncourage":
                    if ((int)day["encourage"] >= 10)
                    {
                        return new JsonObject { ["error"] = "已达今天激励上限！" };
                    }
                    day["encourage"] = (int)day["encourage"] + 1;
                    break;
                case "worldBossStart":
                    if ((int)day["bossLeft"] <= 0)
                    {
                        return new JsonObject { ["error"] = "今天的挑战次数已用尽，请等待刷新！" };
                    }
                    day["bossLeft"] = (int)day["bossLeft"] - 1;
                    break;
                case "worldBossEnd":
                    long damage = data["Damage"] == null ? 0 : Long(data["Damage"]);
                    if (mine == null)
                    {
                        mine = new JsonObject { ["HeroUUID"] = uuid, ["Damage"] = 0L };
                        damages.Add(mine);
                    }
                    foreach (string key in new[] { "UserHeroName", "HeroType", "CurLevel", "FightPower", "FrameID", "GuildName" })
                    {
                        mine[key] = data[key] == null ? null : data[key].DeepClone();
                    }
                    mine["Damage"] = Long(mine["Damage"]) + damage;
                    long left = Long(boss["HPRemain"]) - damage;
                    if (left <= 0)
                    {
                        int level = (int)boss["BossID"] + 1;
                        boss["BossID"] = level;
                        boss["totalHP"] = 100000L * level;
                        left = 100000L * level;
                    }
                    boss["HPRemain"] = left;
                    break;
                case "worldBossRank":
                    answer["rankList"] = new JsonArray(damages.Select(d => (JsonObject)d).OrderByDescending(d => Long(d["Damage"])).Take(20).Select(d => (JsonNode)d.DeepClone()).ToArray());
                    break;
                case "worldBossGuildRank":
                    answer["guildList"] = new JsonArray(damages.Select(d => (JsonObject)d).Where(d => !string.IsNullOrEmpty((string)d["GuildName"]))
                        .GroupBy(d => (string)d["GuildName"]).Select(g => new { Name = g.Key, Damage = g.Sum(d => Long(d["Damage"])) }).OrderByDescending(g => g.Damage)
                        .Select(g => (JsonNode)new JsonObject
                        {
                            ["GuildName"] = g.Name, ["Damage"] = g.Damage,
                            ["GuildIconID"] = AllGuilds().Where(x => (string)x["GuildName"] == g.Name).Select(x => Int(x, "GuildIconID")).FirstOrDefault()
                        }).ToArray());
                    break;
                case "worldBossSaveCommon":
                    if (store["bossKillPrizes"] == null)
                    {
                        store["bossKillPrizes"] = new JsonObject();
                    }
                    store["bossKillPrizes"][uuid] = data["killPrizes"] == null ? new JsonArray() : data["killPrizes"].DeepClone();
                    break;
            }
            answer["killPrizes"] = store["bossKillPrizes"]?[uuid] == null ? new JsonArray() : store["bossKillPrizes"][uuid].DeepClone();
            answer["boss"] = new JsonObject
            {
                ["BossID"] = (int)boss["BossID"], ["BossType"] = ((int)boss["BossID"] - 1) / 50 % 3 + 1,
                ["HPRemain"] = Long(boss["HPRemain"]), ["totalHP"] = Long(boss["totalHP"])
            };
            answer["challengeRemain"] = (int)day["bossLeft"];
            answer["encourageCount"] = (int)day["encourage"];
            answer["available"] = Clock().Hour >= 5;
            answer["myDamage"] = mine == null ? 0L : Long(mine["Damage"]);
            SavePvp();
            return answer;
        }
    }
}
