// Stand-in for the game server: the guilds, kept in guilds.json in the data folder (a few seeded guilds and members).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// Guild commands ("guild..."): each answer holds "guild" (the asker's guild or null) and "me"
    /// (the asker's rank, guild gold, today's donation and learnt tech), "list" for the join page,
    /// or "error" with the message the client shows.
    /// Ranks: 0 leader, 1 vice leader, 2 member. Entry rule: 0 all, 1 none, 2 power (in 10 000s).
    /// Log actions: 0 create, 1 join, 2 kicked, 3 exit, 4 promoted, 5 demoted.
    /// </summary>
    public sealed partial class GameServer
    {
        /// <summary>Experience each guild level needs to reach the next; the last level is the top.</summary>
        public static readonly int[] GuildLevelExp = { 1000, 3000, 6000, 10000 };

        private JsonObject guildStore;

        private string GuildFile
        {
            get { return Path.Combine(dataDir, "guilds.json"); }
        }

        private JsonObject Guilds()
        {
            if (guildStore == null)
            {
                guildStore = File.Exists(GuildFile) ? JsonNode.Parse(File.ReadAllText(GuildFile)).AsObject() : SeedGuilds();
            }
            return guildStore;
        }

        private void SaveGuilds()
        {
            File.WriteAllText(GuildFile, guildStore.ToJsonString());
        }

        private static JsonObject SeedGuilds()
        {
            var list = new JsonArray
            {
                SeedGuild(1, "星辰之盟", 3, 2, 0, 0, "欢迎大家加入", new[] { "seed-1a:艾琳:2:45:120000", "seed-1b:布鲁斯:1:38:90000", "seed-1c:卡拉:4:30:60000" }),
                SeedGuild(2, "烈焰骑士团", 5, 3, 2, 50, "只收强者", new[] { "seed-2a:德拉科:2:60:300000", "seed-2b:伊芙:3:55:250000" }),
                SeedGuild(3, "静谧森林", 7, 1, 1, 0, "暂不招人", new[] { "seed-3a:芬恩:3:20:30000" })
            };
            return new JsonObject { ["nextId"] = 4, ["guilds"] = list, ["people"] = new JsonObject() };
        }

        private static JsonObject SeedGuild(int id, string name, int icon, int level, int entry, int power, string des, string[] members)
        {
            var list = new JsonArray();
            var logs = new JsonArray();
            for (int i = 0; i < members.Length; i++)
            {
                string[] p = members[i].Split(':');
                list.Add(new JsonObject
                {
                    ["HeroUUID"] = p[0], ["UserHeroName"] = p[1], ["HeroType"] = int.Parse(p[2]), ["CurLevel"] = int.Parse(p[3]),
                    ["FightPower"] = int.Parse(p[4]), ["FrameID"] = 1, ["MemberAuthor"] = i == 0 ? 0 : 2, ["OffLineTime"] = 3600 * (i + 1)
                });
                logs.Add(new JsonObject { ["Action"] = i == 0 ? 0 : 1, ["Name"] = p[1] });
            }
            return new JsonObject
            {
                ["GuildID"] = id, ["GuildName"] = name, ["GuildIconID"] = icon, ["GuildLevel"] = level, ["CurrentGuildEXP"] = 0,
                ["EntryTerm"] = entry, ["EntryPowerNeeded"] = power, ["GuildDes"] = des,
                ["members"] = list, ["logs"] = logs, ["donateLogs"] = new JsonArray(),
                ["giftRequests"] = id == 1 ? SeedGiftRequests() : new JsonArray()
            };
        }

        private JsonObject GuildAnswer(string cmd, JsonObject player, JsonObject data)
        {
            if (!cmd.StartsWith("guild"))
            {
                return null;
            }
            var store = Guilds();
            string uuid = (string)data["HeroUUID"] ?? (string)player["heroUUID"] ?? (string)player["account"];
            JsonObject guild = GuildOf(uuid);
            JsonObject member = guild == null ? null : MemberOf(guild, uuid);
            if (member != null)
            {
                CopyHero(member, data);
            }
            JsonObject me = Person(uuid);
            string error = null;
            JsonObject answer = new JsonObject();
            switch (cmd)
            {
                case "guildList":
                case "guildSearch":
                    string name = (string)data["name"] ?? string.Empty;
                    var list = new JsonArray();
                    foreach (var g in AllGuilds().Where(g => cmd == "guildList" || ((string)g["GuildName"]).Contains(name)).Take(10))
                    {
                        list.Add(ShowData(g));
                    }
                    answer["list"] = list;
                    break;
                case "guildCreate":
                    error = guild != null ? "你已经有公会了" : string.IsNullOrEmpty((string)data["name"]) ? "公会名不能为空"
                        : AllGuilds().Any(g => (string)g["GuildName"] == (string)data["name"]) ? "公会名已存在" : null;
                    if (error == null)
                    {
                        int id = (int)store["nextId"];
                        store["nextId"] = id + 1;
                        guild = SeedGuild(id, (string)data["name"], Int(data, "iconId"), 1, Int(data, "entryTerm"), Int(data, "powerNeeded"), (string)data["des"] ?? string.Empty, new string[0]);
                        member = NewMember(data, uuid, 0);
                        ((JsonArray)guild["members"]).Add(member);
                        Log(guild, 0, member);
                        ((JsonArray)store["guilds"]).Add(guild);
                        answer["cost"] = Int(data, "cost");
                    }
                    break;
                case "guildJoin":
                    JsonObject target = AllGuilds().FirstOrDefault(g => Int(g, "GuildID") == Int(data, "guildId"));
                    error = guild != null ? "你已经有公会了" : target == null ? "公会不存在"
                        : Int(target, "EntryTerm") == 1 ? "该公会不接受加入"
                        : Int(target, "EntryTerm") == 2 && Int(data, "FightPower") < Int(target, "EntryPowerNeeded") * 10000 ? "战力未达到公会要求"
                        : ((JsonArray)target["members"]).Count >= MaxMember(target) ? "公会成员已满" : null;
                    if (error == null)
                    {
                        guild = target;
                        member = NewMember(data, uuid, 2);
                        ((JsonArray)guild["members"]).Add(member);
                        Log(guild, 1, member);
                    }
                    break;
                case "guildSetting":
                    error = Rank(member) > 1 ? "权限不足" : null;
                    if (error == null)
                    {
                        guild["GuildIconID"] = Int(data, "iconId");
                        guild["EntryTerm"] = Int(data, "entryTerm");
                        guild["EntryPowerNeeded"] = Int(data, "powerNeeded");
                        guild["GuildDes"] = (string)data["des"] ?? string.Empty;
                    }
                    break;
                case "guildDonate":
                    string today = Clock().ToString("yyyy-MM-dd");
                    int level = Int(data, "level");
                    error = guild == null ? "你还没有公会" : (string)me["DonateDay"] == today ? "今日捐献次数已用完！" : level < 1 || level > 3 ? "捐献档位无效" : null;
                    if (error == null)
                    {
                        me["DonateDay"] = today;
                        me["DonateLevel"] = level;
                        me["GuildGold"] = Int(me, "GuildGold") + Int(data, "getGold");
                        AddExp(guild, Int(data, "getExp"));
                        ((JsonArray)guild["donateLogs"]).Insert(0, new JsonObject { ["DonateLevel"] = level, ["Name"] = (string)member["UserHeroName"] });
                        answer["level"] = level;
                    }
                    break;
                case "guildAddGold":
                    error = guild == null ? "你还没有公会" : null;
                    if (error == null)
                    {
                        me["GuildGold"] = Int(me, "GuildGold") + Int(data, "getGold");
                    }
                    break;
                case "guildLearnTech":
                    string field = (string)data["bonusType"] == "HP" ? "HPTechLevel" : "DMGTechLevel";
                    int techLevel = Int(data, "level");
                    error = guild == null ? "你还没有公会" : techLevel != Int(me, field) + 1 ? "必须先学习该科技树中前置的科技！"
                        : techLevel > Int(guild, "GuildLevel") ? "公会需要更高等级才能解锁此科技！"
                        : Int(me, "GuildGold") < Int(data, "cost") ? "你的公会币不足！" : null;
                    if (error == null)
                    {
                        me["GuildGold"] = Int(me, "GuildGold") - Int(data, "cost");
                        me[field] = techLevel;
                    }
                    break;
                case "guildStore":
                case "guildStoreBuy":
                case "guildStoreRefresh":
                    error = GuildStoreAnswer(cmd, me, data, answer);
                    break;
                case "guildBoss":
                case "guildBossEncourage":
                case "guildBossStart":
                case "guildBossEnd":
                case "guildBossRank":
                case "guildBossSaveReward":
                    error = guild == null ? "你还没有公会" : GuildBossAnswer(cmd, guild, member, me, data, answer);
                    break;
                case "guildGiftRequest":
                case "guildGiftSend":
                    error = guild == null ? "你还没有公会" : GuildGiftAnswer(cmd, guild, uuid, member, me, data, answer);
                    break;
                case "guildKick":
                case "guildChangeLeader":
                case "guildPromote":
                case "guildDemote":
                    JsonObject other = guild == null ? null : MemberOf(guild, (string)data["target"]);
                    error = other == null ? "该玩家不在公会中" : MemberAction(cmd, guild, member, other);
                    break;
                case "guildExit":
                    error = guild == null ? "你还没有公会" : Rank(member) == 0 ? "会长不能离开公会" : null;
                    if (error == null)
                    {
                        ((JsonArray)guild["members"]).Remove(member);
                        Log(guild, 3, member);
                        guild = null;
                    }
                    break;
                case "guildDissolve":
                    error = guild == null ? "你还没有公会" : Rank(member) != 0 ? "权限不足" : null;
                    if (error == null)
                    {
                        ((JsonArray)store["guilds"]).Remove(guild);
                        guild = null;
                    }
                    break;
            }
            if (error != null)
            {
                return new JsonObject { ["error"] = error };
            }
            SaveGuilds();
            guild = GuildOf(uuid);
            member = guild == null ? null : MemberOf(guild, uuid);
            answer["guild"] = guild == null ? null : FullData(guild);
            answer["me"] = new JsonObject
            {
                ["MyAuthor"] = member == null ? 2 : Rank(member),
                ["GuildGold"] = Int(me, "GuildGold"),
                ["DonateLevelToday"] = (string)me["DonateDay"] == Clock().ToString("yyyy-MM-dd") ? Int(me, "DonateLevel") : 0,
                ["HPTechLevel"] = Int(me, "HPTechLevel"),
                ["DMGTechLevel"] = Int(me, "DMGTechLevel")
            };
            answer["boss"] = guild == null ? null : GuildBossState(guild, me);
            answer["gift"] = guild == null ? null : GuildGiftState(guild, uuid, me);
            SaveGuilds();
            return answer;
        }

        /// <summary>
        /// Kick: the leader kicks anyone else, a vice leader kicks plain members. The rest: leader only.
        /// </summary>
        private string MemberAction(string cmd, JsonObject guild, JsonObject me, JsonObject other)
        {
            int mine = Rank(me);
            int theirs = Rank(other);
            if (other == me || mine > 1 || (cmd != "guildKick" && mine != 0) || theirs <= mine)
            {
                return "权限不足";
            }
            switch (cmd)
            {
                case "guildKick":
                    ((JsonArray)guild["members"]).Remove(other);
                    Log(guild, 2, other);
                    break;
                case "guildChangeLeader":
                    other["MemberAuthor"] = 0;
                    me["MemberAuthor"] = 2;
                    Log(guild, 4, other);
                    break;
                case "guildPromote":
                    if (theirs != 2) return "该成员已是副会长";
                    other["MemberAuthor"] = 1;
                    Log(guild, 4, other);
                    break;
                case "guildDemote":
                    if (theirs != 1) return "该成员不是副会长";
                    other["MemberAuthor"] = 2;
                    Log(guild, 5, other);
                    break;
            }
            return null;
        }

        private JsonObject GuildPowerRank(JsonObject player)
        {
            var list = new JsonArray();
            JsonObject mine = new JsonObject();
            string uuid = (string)player["heroUUID"] ?? (string)player["account"];
            var ordered = AllGuilds().OrderByDescending(Power).ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                var g = ordered[i];
                var row = new JsonObject
                {
                    ["Rank"] = i + 1, ["GuildId"] = Int(g, "GuildID"), ["GuildIcon"] = Int(g, "GuildIconID"), ["GuildName"] = (string)g["GuildName"],
                    ["GuildLevel"] = Int(g, "GuildLevel"), ["Power"] = (int)Power(g), ["GuildMember"] = ((JsonArray)g["members"]).Count + "/" + MaxMember(g)
                };
                list.Add(row);
                if (MemberOf(g, uuid) != null)
                {
                    mine = (JsonObject)row.DeepClone();
                }
            }
            return new JsonObject { ["guildTotalPowerRank"] = list, ["myRank"] = mine };
        }

        private IEnumerable<JsonObject> AllGuilds()
        {
            return ((JsonArray)Guilds()["guilds"]).Select(n => (JsonObject)n);
        }

        private JsonObject GuildOf(string uuid)
        {
            return AllGuilds().FirstOrDefault(g => MemberOf(g, uuid) != null);
        }

        private static JsonObject MemberOf(JsonObject guild, string uuid)
        {
            return ((JsonArray)guild["members"]).Select(n => (JsonObject)n).FirstOrDefault(m => (string)m["HeroUUID"] == uuid);
        }

        private JsonObject Person(string uuid)
        {
            var people = (JsonObject)Guilds()["people"];
            if (people[uuid] == null)
            {
                people[uuid] = new JsonObject { ["GuildGold"] = 0, ["HPTechLevel"] = 0, ["DMGTechLevel"] = 0 };
            }
            return (JsonObject)people[uuid];
        }

        private static JsonObject NewMember(JsonObject data, string uuid, int rank)
        {
            var member = new JsonObject { ["HeroUUID"] = uuid, ["MemberAuthor"] = rank, ["OffLineTime"] = 0 };
            CopyHero(member, data);
            return member;
        }

        private static void CopyHero(JsonObject member, JsonObject data)
        {
            foreach (string key in new[] { "UserHeroName", "HeroType", "CurLevel", "FightPower", "FrameID" })
            {
                if (data[key] != null)
                {
                    member[key] = data[key].DeepClone();
                }
            }
        }

        private static void Log(JsonObject guild, int action, JsonObject member)
        {
            ((JsonArray)guild["logs"]).Insert(0, new JsonObject { ["Action"] = action, ["Name"] = (string)member["UserHeroName"] });
        }

        private static void AddExp(JsonObject guild, int exp)
        {
            int level = Int(guild, "GuildLevel");
            int current = Int(guild, "CurrentGuildEXP") + exp;
            while (level <= GuildLevelExp.Length && current >= GuildLevelExp[level - 1])
            {
                current -= GuildLevelExp[level - 1];
                level++;
            }
            guild["GuildLevel"] = level;
            guild["CurrentGuildEXP"] = level > GuildLevelExp.Length ? 0 : current;
        }

        private static int MaxMember(JsonObject guild)
        {
            return 15 + 5 * Int(guild, "GuildLevel");
        }

        private static long Power(JsonObject guild)
        {
            return ((JsonArray)guild["members"]).Sum(m => (long)Int((JsonObject)m, "FightPower"));
        }

        private static int Rank(JsonObject member)
        {
            return member == null ? 2 : Int(member, "MemberAuthor");
        }

        private JsonObject ShowData(JsonObject g)
        {
            int rank = AllGuilds().OrderByDescending(Power).ToList().IndexOf(g) + 1;
            return new JsonObject
            {
                ["GuildID"] = Int(g, "GuildID"), ["GuildName"] = (string)g["GuildName"], ["GuildIconID"] = Int(g, "GuildIconID"),
                ["GuildLevel"] = Int(g, "GuildLevel"), ["GuildRank"] = rank, ["GuildTotalPower"] = Power(g),
                ["CurMemberCount"] = ((JsonArray)g["members"]).Count, ["CurMaxMember"] = MaxMember(g),
                ["EntryTerm"] = Int(g, "EntryTerm"), ["EntryPowerNeeded"] = Int(g, "EntryPowerNeeded")
            };
        }

        private JsonObject FullData(JsonObject g)
        {
            var show = ShowData(g);
            int level = Int(g, "GuildLevel");
            var leader = ((JsonArray)g["members"]).Select(n => (JsonObject)n).FirstOrDefault(m => Rank(m) == 0);
            show["GuildLeaderName"] = leader == null ? string.Empty : (string)leader["UserHeroName"];
            show["GuildDes"] = (string)g["GuildDes"];
            show["CurrentGuildEXP"] = Int(g, "CurrentGuildEXP");
            show["EXPNeeded"] = level > GuildLevelExp.Length ? 0 : GuildLevelExp[level - 1];
            show["IsMaxLevel"] = level > GuildLevelExp.Length;
            show["members"] = g["members"].DeepClone();
            show["logs"] = g["logs"].DeepClone();
            show["donateLogs"] = g["donateLogs"].DeepClone();
            return show;
        }

        private static int Int(JsonObject o, string key)
        {
            int value;
            return o[key] != null && int.TryParse(o[key].ToString(), out value) ? value : 0;
        }
    }
}
