using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild boss, loot, gifts and talent requests through their windows, in a fresh game
    /// pointed at its own server stand-in (on a Wednesday noon, when the boss fight is open).
    /// </summary>
    public class GuildBossTests
    {
        /// <summary>
        /// Boots the game on its own server, opens the castle and joins the first seeded guild
        /// through the join page, then runs body; the server is given to body.
        /// </summary>
        static void InJoinedGuild(Action<GameServer.GameServer> body)
        {
            string dataDir = Path.Combine(Path.GetTempPath(), "guild-boss-" + Guid.NewGuid().ToString("N"));
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
            {
                server.Clock = () => new DateTime(2026, 12, 16, 12, 0, 0);
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                try
                {
                    GamePlayer.BootInProcess();
                    Player.Program.Command("wait 6");
                    Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                    Player.Program.Command("click CastleWindow/btn_guild");
                    GamePlayer.WaitFor(() => GamePlayer.Show().Contains("星辰之盟"));
                    Player.Program.Command("click GuildCreateJoinWindow/JoinGuild/GuildScroll/itemParent/GuildInfoShowBar(Clone)/btn_join");
                    GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildMainWindow"));
                    body(server);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                }
            }
            Directory.Delete(dataDir, true);
        }

        [Fact]
        public void BossWindowEncouragesChallengesAndShowsDamageAndRanking()
        {
            GamePlayer.InFreshGame(static () => InJoinedGuild(static server =>
            {
                HeroInfo hero = User.Me.CurHero;
                GuildBossStatusInfo boss = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo;
                Player.Program.Command("click GuildMainWindow/barButtonB");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("Goblin King"));
                string shown = GamePlayer.Show();
                Assert.Contains("今日剩余挑战次数: 3/3", shown);
                Assert.Contains("Bone Lord", shown);

                // 100 diamonds buy boosts at 20, 30 and 40; the fourth (50) is refused.
                hero.Diamond = 100;
                for (int i = 1; i <= 3; i++)
                {
                    Player.Program.Command("click GuildBossWindow/btn_encourage");
                    GamePlayer.WaitFor(() => boss.EncourageCount == i);
                }
                Player.Program.Command("click GuildBossWindow/btn_encourage");
                shown = GamePlayer.Show();
                Assert.Contains("钻石不足！", shown);
                Assert.Contains("当前攻击加成: 30%", shown);
                Assert.Equal(10, (int)hero.Diamond);

                Player.Program.Command("click GuildBossWindow/BossScroll/itemParent/GuildBossBar/btn_challenge");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("NormalMessagePopup"));
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                GamePlayer.WaitFor(() => !Singleton<MMUIManager>.Instance.IsWindowOpen("GuildBossWindow"));
                Assert.True(IxdeZo.Utils.Singleton<IxdeZo.Stage.StageShell>.Instance.m_PendingGuildBoss);
                Assert.Equal(2, boss.ChallengeChanceRemain);

                // The stage's end of the fight sends its damage: the first boss has 40% left.
                Singleton<GuildDataManager>.Instance.FightDamageCount = 30000;
                Singleton<GuildDataManager>.Instance.EndGuildBossFight();
                GamePlayer.WaitFor(() => boss.TotalDamage == 30000);
                Singleton<GuildDataManager>.Instance.InitGuildBossData();
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("剩余生命 40%"));
                Assert.Contains("今日剩余挑战次数: 2/3", GamePlayer.Show());

                Player.Program.Command("click GuildBossWindow/btn_rank");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildBossDamagePopup"));
                shown = GamePlayer.Show();
                Assert.Contains("星辰之盟", shown);
                Assert.Contains("伤害量: 30000", shown);
            }));
        }
    
        [Fact]
        public void BossesFallInOrderWithThreeChallengesADayAndCloseForTheSettlement()
        {
            string dataDir = Path.Combine(Path.GetTempPath(), "guild-boss-rules-" + Guid.NewGuid().ToString("N"));
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
            using (HttpClient http = new HttpClient())
            {
                DateTime now = new DateTime(2026, 12, 16, 12, 0, 0);
                server.Clock = () => now;
                Func<string, JsonObject, JsonObject> ask = (cmd, data) =>
                {
                    data["HeroUUID"] = "a";
                    data["UserHeroName"] = "A";
                    var body = new JsonObject { ["account"] = "acc-a", ["data"] = data };
                    var answer = http.PostAsync(server.Url + "game/" + cmd, new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")).Result;
                    return JsonNode.Parse(answer.Content.ReadAsStringAsync().Result)["data"].AsObject();
                };
                ask("guildJoin", new JsonObject { ["guildId"] = 1 });

                Assert.Equal("请先击败前一个首领", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);
                ask("guildBossStart", new JsonObject { ["LevelID"] = 1 });
                var end = ask("guildBossEnd", new JsonObject { ["Damage"] = 999999 });
                Assert.Equal(50000, (long)end["damage"]);
                Assert.Equal(0, (long)end["boss"]["bosses"][0]["HPRemain"]);
                Assert.Equal("该首领已被击败", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 1 })["error"]);
                ask("guildBossStart", new JsonObject { ["LevelID"] = 2 });
                ask("guildBossStart", new JsonObject { ["LevelID"] = 2 });
                Assert.Equal("今天的挑战次数已用尽，请等待刷新！", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);

                now = new DateTime(2026, 12, 20, 22, 0, 0);
                Assert.Equal(3, (int)ask("guildBoss", new JsonObject())["boss"]["ChallengeChanceRemain"]);
                Assert.Equal("公会首领战正在结算，暂不开放！", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);

                for (int i = 0; i < 10; i++)
                {
                    ask("guildBossEncourage", new JsonObject { ["cost"] = 1 });
                }
                Assert.Equal("已达今天激励上限！", (string)ask("guildBossEncourage", new JsonObject { ["cost"] = 1 })["error"]);
            }
            Directory.Delete(dataDir, true);
        }
    }
}
