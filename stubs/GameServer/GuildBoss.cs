// Stand-in for the game server: the guild bosses of each guild and each member's challenges, boosts and prizes taken, kept with the guilds.
using System;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// Guild boss commands: "guildBoss" (state), "guildBossEncourage" (a boost, cost echoed for the
    /// client to pay), "guildBossStart" (LevelID: uses a challenge), "guildBossEnd" (Damage: hurts
    /// the boss being fought, pays guild coins), "guildBossRank" (guilds by boss damage), "guildBossSaveReward"
    /// (prizes taken). Every guild answer carries "boss": the guild's bosses in level order and the
    /// asker's day. Bosses are fought in order; three challenges and ten boosts a day.
    /// </summary>
    public sealed partial class GameServer
    {
        /// <summary>Health of the guild boss of each level (LevelID 1, 2, 3).</summary>
        public static readonly long[] GuildBossHP = { 50000L, 100000L, 200000L };

        public const int GuildBossChallenges = 3;

        public const int GuildBossMaxEncourage = 10;

        private string GuildBossAnswer(string cmd, JsonObject guild, JsonObject member, JsonObject me, JsonObject data, JsonObject answer)
        {
            JsonArray bosses = GuildBosses(guild);
            GuildBossDay(me);
            switch (cmd)
            {
                case "guildBossEncourage":
                    if (Int(me, "BossEncourage") >= GuildBossMaxEncourage)
                    {
                        return "已达今天激励上限！";
                    }
                    me["BossEncourage"] = Int(me, "BossEncourage") + 1;
                    answer["cost"] = Int(data, "cost");
                    break;
                case "guildBossStart":
                    int level = Int(data, "LevelID");
                    if (Int(me, "BossLeft") <= 0)
                    {
                        return "今天的挑战次数已用尽，请等待刷新！";
                    }
                    if (!GuildBossOpen())
                    {
                        return "公会首领战正在结算，暂不开放！";
                    }
                    if (level < 1 || level > bosses.Count || Long(bosses[level - 1]["HPRemain"]) == 0)
                    {
                        return "该首领已被击败";
                    }
                    if (level > 1 && Long(bosses[level - 2]["HPRemain"]) != 0)
                    {
                        return "请先击败前一个首领";
                    }
                    me["BossLeft"] = Int(me, "BossLeft") - 1;
                    me["BossFighting"] = level;
                    answer["LevelID"] = level;
                    break;
                case "guildBossEnd":
                    int fought = Int(me, "BossFighting");
                    if (fought < 1 || fought > bosses.Count)
                    {
                        return "没有正在进行的首领战";
                    }
                    JsonObject boss = (JsonObject)bosses[fought - 1];
                    long damage = Math.Min(Math.Max(0L, Long(data["Damage"])), Long(boss["HPRemain"]));
                    boss["HPRemain"] = Long(boss["HPRemain"]) - damage;
                    member["GuildBossDamage"] = Long(member["GuildBossDamage"]) + damage;
                    guild["BossTotalDamage"] = Long(guild["BossTotalDamage"]) + damage;
                    me["BossFighting"] = 0;
                    int reward = GuildBossAttendGold(damage);
                    me["GuildGold"] = Int(me, "GuildGold") + reward;
                    answer["guildGold"] = reward;
                    answer["damage"] = damage;
                    answer["HPRemain"] = Long(boss["HPRemain"]);
                    answer["totalHP"] = Long(boss["totalHP"]);
                    break;
                case "guildBossRank":
                    var list = new JsonArray();
                    foreach (var g in AllGuilds().OrderByDescending(g => Long(g["BossTotalDamage"])))
                    {
                        list.Add(new JsonObject { ["GuildName"] = (string)g["GuildName"], ["GuildIconID"] = Int(g, "GuildIconID"), ["TotalDamage"] = Long(g["BossTotalDamage"]) });
                    }
                    answer["rankList"] = list;
                    break;
                case "guildBossSaveReward":
                    me["BossKillPrizes"] = data["killPrizes"] == null ? new JsonArray() : data["killPrizes"].DeepClone();
                    me["BossDamagePrizes"] = data["damagePrizes"] == null ? new JsonArray() : data["damagePrizes"].DeepClone();
                    break;
            }
            return null;
        }

        /// <summary>Every challenge pays guild coins: 10, and 1 more for each 1000 damage.</summary>
        public static int GuildBossAttendGold(long damage)
        {
            return 10 + (int)(damage / 1000);
        }

        /// <summary>The guild's bosses, made at full health the first time they are asked for.</summary>
        private static JsonArray GuildBosses(JsonObject guild)
        {
            if (guild["bosses"] == null)
            {
                var bosses = new JsonArray();
                for (int i = 0; i < GuildBossHP.Length; i++)
                {
                    bosses.Add(new JsonObject { ["BossID"] = i + 1, ["HPRemain"] = GuildBossHP[i], ["totalHP"] = GuildBossHP[i] });
                }
                guild["bosses"] = bosses;
            }
            return (JsonArray)guild["bosses"];
        }

        /// <summary>A new day gives the member back the day's challenges and no boosts.</summary>
        private void GuildBossDay(JsonObject me)
        {
            string today = Clock().ToString("yyyy-MM-dd");
            if ((string)me["BossDay"] != today)
            {
                me["BossDay"] = today;
                me["BossLeft"] = GuildBossChallenges;
                me["BossEncourage"] = 0;
            }
        }

        /// <summary>The fight is open from Monday 5:00 to Sunday 21:00; the rest of the week it is settled.</summary>
        private bool GuildBossOpen()
        {
            DateTime now = Clock();
            return !(now.DayOfWeek == DayOfWeek.Sunday && now.Hour >= 21) && !(now.DayOfWeek == DayOfWeek.Monday && now.Hour < 5);
        }

        private JsonObject GuildBossState(JsonObject guild, JsonObject me)
        {
            GuildBossDay(me);
            return new JsonObject
            {
                ["ChallengeChanceRemain"] = Int(me, "BossLeft"),
                ["EncourageCount"] = Int(me, "BossEncourage"),
                ["IsGuildBossFightAvailable"] = GuildBossOpen(),
                ["TotalDamage"] = Long(guild["BossTotalDamage"]),
                ["bosses"] = GuildBosses(guild).DeepClone(),
                ["killPrizes"] = me["BossKillPrizes"] == null ? new JsonArray() : me["BossKillPrizes"].DeepClone(),
                ["damagePrizes"] = me["BossDamagePrizes"] == null ? new JsonArray() : me["BossDamagePrizes"].DeepClone()
            };
        }
    }
}
