using System;
using System.Text.Json.Nodes;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild rules the server stand-in holds, driven through its guild commands.
    /// </summary>
    public class GuildTests : ServerCommandTests
    {
        /// <summary>
        /// Declared new, so only calls made through this class get the default power.
        /// </summary>
        private new JsonObject Ask(string hero, string cmd, JsonObject data = null)
        {
            // A null payload becomes empty. A FightPower the caller already set is kept, which is
            // how the last join below sends 600000.
            data = data ?? new JsonObject();
            if (data["FightPower"] == null)
            {
                data["FightPower"] = 1000;
            }
            return base.Ask(hero, cmd, data);
        }

        private void MakeGuild(string leader, string name)
        {
            // entryTerm 0 and powerNeeded 0 leave the guild open to any joiner. The client states
            // the cost of 500 itself.
            var made = Ask(leader, "guildCreate", new JsonObject { ["name"] = name, ["iconId"] = 2, ["entryTerm"] = 0, ["powerNeeded"] = 0, ["des"] = "d", ["cost"] = 500 });
            Assert.Null(made["error"]);
        }

        [Fact]
        public void CreateListJoinAndEntryRules()
        {
            // Three seeded guilds exist before any creation.
            Assert.Equal(3, Ask("a", "guildList")["list"].AsArray().Count);
            Assert.Equal("公会名不能为空", (string)Ask("a", "guildCreate", new JsonObject { ["name"] = "" })["error"]);

            MakeGuild("a", "新公会");
            var search = Ask("b", "guildSearch", new JsonObject { ["name"] = "新" })["list"].AsArray();
            Assert.Single(search);
            // The new guild's id is read from the search result, since the server assigns it.
            int id = (int)search[0]["GuildID"];
            Assert.Equal("公会名已存在", (string)Ask("b", "guildCreate", new JsonObject { ["name"] = "新公会" })["error"]);

            var joined = Ask("b", "guildJoin", new JsonObject { ["guildId"] = id });
            Assert.Equal(2, joined["guild"]["members"].AsArray().Count);
            Assert.Equal("name-a", (string)joined["guild"]["GuildLeaderName"]);
            // A joiner gets MyAuthor 2; the hand-over below shows 0 is what the new leader gets.
            Assert.Equal(2, (int)joined["me"]["MyAuthor"]);
            Assert.Equal("你已经有公会了", (string)Ask("b", "guildJoin", new JsonObject { ["guildId"] = 1 })["error"]);

            // Seeded guild 2 asks for 50万 power, guild 3 takes nobody.
            Assert.Equal("战力未达到公会要求", (string)Ask("c", "guildJoin", new JsonObject { ["guildId"] = 2 })["error"]);
            Assert.Equal("该公会不接受加入", (string)Ask("c", "guildJoin", new JsonObject { ["guildId"] = 3 })["error"]);
            // The same guild 2 accepts c once the sent power is 600000, above its 500000
            // requirement.
            Assert.Null(Ask("c", "guildJoin", new JsonObject { ["guildId"] = 2, ["FightPower"] = 600000 })["error"]);
        }

        [Fact]
        public void RanksDecideWhoMayKickPromoteAndChangeSettings()
        {
            MakeGuild("a", "G");
            int id = (int)Ask("a", "guildMine")["guild"]["GuildID"];
            Ask("b", "guildJoin", new JsonObject { ["guildId"] = id });
            Ask("c", "guildJoin", new JsonObject { ["guildId"] = id });

            // A plain member can neither kick nor change settings, and the member count stays at
            // 3.
            Assert.Equal("权限不足", (string)Ask("b", "guildKick", new JsonObject { ["target"] = "c" })["error"]);
            Assert.Equal("权限不足", (string)Ask("b", "guildSetting", new JsonObject { ["des"] = "x" })["error"]);
            Assert.Equal(3, Ask("a", "guildMine")["guild"]["members"].AsArray().Count);

            // After promotion b may kick c but still not the leader a. The kick is recorded with
            // Action 2 at logs[0].
            Assert.Null(Ask("a", "guildPromote", new JsonObject { ["target"] = "b" })["error"]);
            Assert.Equal("权限不足", (string)Ask("b", "guildKick", new JsonObject { ["target"] = "a" })["error"]);
            var kicked = Ask("b", "guildKick", new JsonObject { ["target"] = "c" });
            Assert.Equal(2, kicked["guild"]["members"].AsArray().Count);
            Assert.Equal(2, (int)kicked["guild"]["logs"][0]["Action"]);

            // The leader must hand over before leaving. After guildChangeLeader, a's exit returns
            // no guild.
            Assert.Equal("会长不能离开公会", (string)Ask("a", "guildExit")["error"]);
            Assert.Null(Ask("a", "guildChangeLeader", new JsonObject { ["target"] = "b" })["error"]);
            Assert.Equal(0, (int)Ask("b", "guildMine")["me"]["MyAuthor"]);
            Assert.Null(Ask("a", "guildExit")["guild"]);
        }

        [Fact]
        public void DonationOncePerDayAndTechPaidWithGuildGold()
        {
            MakeGuild("a", "G");
            var tech = new JsonObject { ["level"] = 1, ["bonusType"] = "HP", ["cost"] = 20 };
            // Learning tech is refused while the guild coins are 0.
            Assert.Equal("你的公会币不足！", (string)Ask("a", "guildLearnTech", tech)["error"]);

            // A level-3 donation gives 100 coins and 1200 experience. The guild reaches level 2
            // with 200 left over, so going from level 1 to 2 took 1000.
            var donated = Ask("a", "guildDonate", new JsonObject { ["level"] = 3, ["getGold"] = 100, ["getExp"] = 1200 });
            Assert.Equal(100, (int)donated["me"]["GuildGold"]);
            Assert.Equal(3, (int)donated["me"]["DonateLevelToday"]);
            Assert.Equal(2, (int)donated["guild"]["GuildLevel"]);
            Assert.Equal(200, (int)donated["guild"]["CurrentGuildEXP"]);
            // A second donation on the same day is refused whatever its level.
            Assert.Equal("今日捐献次数已用完！", (string)Ask("a", "guildDonate", new JsonObject { ["level"] = 1, ["getGold"] = 10, ["getExp"] = 50 })["error"]);

            // Moving the server clock a day ahead resets the daily donation.
            server.Clock = () => DateTime.Now.AddDays(1);
            Assert.Null(Ask("a", "guildDonate", new JsonObject { ["level"] = 1, ["getGold"] = 10, ["getExp"] = 50 })["error"]);

            // Level 2 is refused before level 1. Level 1 then costs 20, so coins go from 100 + 10
            // to 90.
            Assert.Equal("必须先学习该科技树中前置的科技！", (string)Ask("a", "guildLearnTech", new JsonObject { ["level"] = 2, ["bonusType"] = "HP", ["cost"] = 60 })["error"]);
            var learnt = Ask("a", "guildLearnTech", new JsonObject { ["level"] = 1, ["bonusType"] = "HP", ["cost"] = 20 });
            Assert.Equal(1, (int)learnt["me"]["HPTechLevel"]);
            Assert.Equal(90, (int)learnt["me"]["GuildGold"]);
        }

        [Fact]
        public void StoreSellsEachGoodOnceForGuildCoinsAndRefreshesCount()
        {
            MakeGuild("a", "G");
            var store = Ask("a", "guildStore")["store"];
            Assert.Equal(6, store["items"].AsArray().Count);
            Assert.Equal(0, (int)store["refreshTimes"]);
            // Buying with no coins fails. Index 1 addresses items[0], so the index counts from
            // one.
            Assert.Equal("你的公会币不足！", (string)Ask("a", "guildStoreBuy", new JsonObject { ["index"] = 1 })["error"]);

            Ask("a", "guildDonate", new JsonObject { ["level"] = 3, ["getGold"] = 100, ["getExp"] = 10 });
            // The price comes from the store read before the donation, and the purchase leaves 100
            // minus that price.
            int price = (int)store["items"][0]["Price"];
            var bought = Ask("a", "guildStoreBuy", new JsonObject { ["index"] = 1 });
            Assert.True((bool)bought["store"]["items"][0]["IsSoldOut"]);
            Assert.Equal(100 - price, (int)bought["me"]["GuildGold"]);
            Assert.Equal("该商品已售罄！", (string)Ask("a", "guildStoreBuy", new JsonObject { ["index"] = 1 })["error"]);

            // A refresh raises refreshTimes to 1 and restocks, so no good is sold out.
            var refreshed = Ask("a", "guildStoreRefresh")["store"];
            Assert.Equal(1, (int)refreshed["refreshTimes"]);
            Assert.DoesNotContain(refreshed["items"].AsArray(), g => (bool)g["IsSoldOut"]);
        }
    }
}
