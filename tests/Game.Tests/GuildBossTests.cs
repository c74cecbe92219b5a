/*
 * Drives the guild features end to end against a local GameServer. The first four tests boot a
 * fresh in-process game, join a seeded guild through the castle and join windows, then click
 * through the boss, loot, gift and store windows, checking both the screen text and the state of
 * the hero and the guild manager. Clicks are Player.Program commands, and many results arrive only
 * with a server answer, so steps that depend on one poll with GamePlayer.WaitFor before asserting.
 * The last test skips the game and posts JSON straight to the server to check its boss,
 * encouragement and gift rules. Each server gets a free port, its own temporary data folder and a
 * pinned clock.
 */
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
            // A new folder per call, so the seeded guild and boss state start over each time; it
            // is deleted after the server is disposed.
            string dataDir = Path.Combine(Path.GetTempPath(), "guild-boss-" + Guid.NewGuid().ToString("N"));
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
            {
                // A fixed clock makes the server's time-based rules, such as open fight hours and
                // daily counts, answer the same way on every run.
                server.Clock = () => new DateTime(2026, 12, 16, 12, 0, 0);
                // This must be set before BootInProcess: OwnServerPort returns early when
                // GAME_SERVER_URL is set, so the game talks to this server instead of starting its
                // own.
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                try
                {
                    GamePlayer.BootInProcess();
                    // Six seconds of frames let the opening scenes load before any click.
                    Player.Program.Command("wait 6");
                    // The stage starts once the role models are loaded (which takes longer on a
                    // busy machine); its start clears the pending fights, so it comes first.
                    GamePlayer.WaitFor(() => IxdeZo.Utils.Singleton<IxdeZo.Stage.StageShell>.Instance.IsStart);
                    // The guild list on the join page comes from the server, so the wait below
                    // polls the screen for the seeded guild's name; until then the join button's
                    // path is not on screen.
                    Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                    Player.Program.Command("click CastleWindow/btn_guild");
                    GamePlayer.WaitFor(() => GamePlayer.Show().Contains("星辰之盟"));
                    // Joining is answered by the server, and the main guild window opens only
                    // after that, which is what the next wait checks.
                    Player.Program.Command("click GuildCreateJoinWindow/JoinGuild/GuildScroll/itemParent/GuildInfoShowBar(Clone)/btn_join");
                    GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildMainWindow"));
                    body(server);
                }
                finally
                {
                    // Tests share this process's environment, so clearing the variable keeps a
                    // later test from pointing at this server once it is disposed.
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                }
            }
            Directory.Delete(dataDir, true);
        }

        [Fact]
        public void BossWindowEncouragesChallengesAndShowsDamageAndRanking()
        {
            // InFreshGame reloads the body's method by name and invokes it with no arguments, so
            // both lambdas are static; the server reaches the inner one as InJoinedGuild's
            // argument.
            GamePlayer.InFreshGame(static () => InJoinedGuild(static server =>
            {
                HeroInfo hero = User.Me.CurHero;
                // Read once: the waits below poll this object's counters, so they only see server
                // answers that update it in place.
                GuildBossStatusInfo boss = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo;
                Player.Program.Command("click GuildMainWindow/barButtonB");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("Goblin King"));
                string shown = GamePlayer.Show();
                // A fresh member has all three daily challenges.
                Assert.Contains("今日剩余挑战次数: 3/3", shown);
                Assert.Contains("Bone Lord", shown);

                // 100 diamonds buy boosts at 20, 30 and 40; the fourth (50) is refused.
                hero.Diamond = 100;
                // Each click waits for the count to reach i, so no click goes out before the last
                // answer; 100 - 20 - 30 - 40 leaves the 10 diamonds checked below, short of the
                // fourth boost's 50.
                for (int i = 1; i <= 3; i++)
                {
                    Player.Program.Command("click GuildBossWindow/btn_encourage");
                    GamePlayer.WaitFor(() => boss.EncourageCount == i);
                }
                // The fourth click is refused; the bonus stays at the 30% the three boosts gave.
                Player.Program.Command("click GuildBossWindow/btn_encourage");
                shown = GamePlayer.Show();
                Assert.Contains("钻石不足！", shown);
                Assert.Contains("当前攻击加成: 30%", shown);
                Assert.Equal(10, (int)hero.Diamond);

                // The stage runs (its start belongs to the fight): challenges may begin.
                IxdeZo.Utils.Singleton<IxdeZo.Stage.StageShell>.Instance.IsStart = true;
                // Challenging the first boss asks for confirmation; once confirmed, the boss
                // window closes and the fight is left pending on the stage.
                Player.Program.Command("click GuildBossWindow/BossScroll/itemParent/GuildBossBar/btn_challenge");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("NormalMessagePopup"));
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                GamePlayer.WaitFor(() => !Singleton<MMUIManager>.Instance.IsWindowOpen("GuildBossWindow"));
                Assert.True(IxdeZo.Utils.Singleton<IxdeZo.Stage.StageShell>.Instance.m_PendingGuildBoss);
                // The start used one of the three daily challenges.
                Assert.Equal(2, boss.ChallengeChanceRemain);

                // The stage's end of the fight sends its damage: the first boss has 40% left.
                Singleton<GuildDataManager>.Instance.FightDamageCount = 30000;
                // The end call sends FightDamageCount to the server; 30000 against the first
                // boss's 50000 HP (the cap seen in the last test) gives the 60% progress checked
                // below.
                Singleton<GuildDataManager>.Instance.EndGuildBossFight();
                GamePlayer.WaitFor(() => boss.TotalDamage == 30000);
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("x40"));
                shown = GamePlayer.Show();
                Assert.Contains("dmgCountLabel [label \"30000\"]", shown);
                Assert.Contains("label_progress [label \"60%\"]", shown);
                Assert.Equal(40, Singleton<GuildDataManager>.Instance.MyGuildGoldNumber);
                // Fetching the boss data again refreshes the window to the remaining 40% and the
                // 2/3 challenges left.
                Singleton<GuildDataManager>.Instance.InitGuildBossData();
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("剩余生命 40%"));
                Assert.Contains("今日剩余挑战次数: 2/3", GamePlayer.Show());

                // The rank popup lists the guild with its total damage.
                Player.Program.Command("click GuildBossWindow/btn_rank");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildBossDamagePopup"));
                shown = GamePlayer.Show();
                Assert.Contains("星辰之盟", shown);
                Assert.Contains("伤害量: 30000", shown);

                // The members' tab: the player's own row leads with the guild's damage.
                Player.Program.Command("click GuildBossDamagePopup/tag2state");
                // The members' rows load after the tab switch, so the test waits for the player's
                // rank row.
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("PlayerRank"));
                shown = GamePlayer.Show();
                Assert.Contains("公会内伤害排行榜", shown);
                Assert.Contains("布鲁斯", shown);
                Assert.Contains("MyRankItem", shown);
            }));
        }
    
        [Fact]
        public void LootGivesKillAndTotalDamagePrizesOnce()
        {
            GamePlayer.InFreshGame(static () => InJoinedGuild(static server =>
            {
                HeroInfo hero = User.Me.CurHero;
                GuildDataManager guild = Singleton<GuildDataManager>.Instance;
                // Starting level 1 directly skips the window; the wait on the challenge count
                // shows the server accepted it.
                guild.StartGuildBossFight(1);
                GamePlayer.WaitFor(() => guild.MyCurrentGuildStatus.BossInfo.ChallengeChanceRemain == 2);
                // 50000 equals the first boss's HP, so the fight kills it and reaches the damage
                // prizes.
                guild.FightDamageCount = 50000;
                guild.EndGuildBossFight();
                GamePlayer.WaitFor(() => guild.MyCurrentGuildStatus.BossInfo.TotalDamage == 50000);

                // Fetching the boss data again leads to the boss window opening, which the next
                // wait expects, with the loot button on it.
                guild.InitGuildBossData();
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildBossWindow"));
                Player.Program.Command("click GuildBossWindow/btn_loot");
                string shown = GamePlayer.Show();
                Assert.Contains("可领取", shown);
                int diamond = hero.Diamond;
                int gold = hero.Gold;
                // Receiving all gives 20 diamonds and 3000 gold; the second click finds nothing
                // left and the diamonds stay put, so each prize is given once.
                Player.Program.Command("click GuildBossLootPopup/RecieveAllButton");
                Assert.Equal(diamond + 20, (int)hero.Diamond);
                Assert.Equal(gold + 3000, (int)hero.Gold);
                Player.Program.Command("click GuildBossLootPopup/RecieveAllButton");
                Assert.Contains("没有可领取的奖励", GamePlayer.Show());
                Assert.Equal(diamond + 20, (int)hero.Diamond);

                // Both total damage rows are reached; the first is taken with its own button.
                Player.Program.Command("click GuildBossLootPopup/tag2state");
                // The first total-damage row's own button adds 30 more diamonds (50 over the
                // start), marks record 0 taken and shows the row as already received.
                Player.Program.Command("click GuildBossLootPopup/TotalDMGReward/ItemParent/GuildBossTotalDMGColumn(Clone)/RecieveButton");
                Assert.Equal(diamond + 50, (int)hero.Diamond);
                Assert.True(guild.BossTotalDamagePrizeRecordList[0]);
                Assert.Contains("AlreadyRec", GamePlayer.Show());
            }));
        }

        [Fact]
        public void GiftWindowSendsFragmentsOnceAndRequestsATalentOnceADay()
        {
            GamePlayer.InFreshGame(static () => InJoinedGuild(static server =>
            {
                HeroInfo hero = User.Me.CurHero;
                GuildDataManager guild = Singleton<GuildDataManager>.Instance;
                // The gift tab shows the seeded request with 2 of its 10 fragments.
                Player.Program.Command("click GuildMainWindow/barButtonG");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("布鲁斯"));
                Assert.Contains("2/10", GamePlayer.Show());

                // The same button path is clicked three times: without fragments, with them, and
                // once more.
                const string send = "click GuildGiftWindow/RequestScroll/itemParent/GeniusRequestItem/btn_send";
                Player.Program.Command(send);
                Assert.Contains("你的碎片不足！", GamePlayer.Show());
                // Five fragments of talent 3; one send leaves the 4 the wait checks, pays 20 guild
                // gold and moves the request to 3/10.
                hero.AddGeniusFrag(3, 5);
                Player.Program.Command(send);
                GamePlayer.WaitFor(() => hero.GeniusFragList[3] == 4);
                Assert.Equal(20, guild.MyGuildGoldNumber);
                Assert.Contains("3/10", GamePlayer.Show());
                // A third click is refused, since the player's sends to this request are used up.
                Player.Program.Command(send);
                Assert.Contains("你对该请求的赠送次数已用完", GamePlayer.Show());

                // The player's own talent is asked for once today.
                hero.AddGenius(1, 1);
                Player.Program.Command("click GuildGiftWindow/btn_request");
                // Splitting on the row's clone name gives one more piece than there are rows,
                // hence the minus one.
                int rows = GamePlayer.Show().Split("OptionalRequestGeniusItem(Clone)").Length - 1;
                Assert.True(rows > 0);
                // Opened again, the popup lists its talents once.
                Player.Program.Command("click GuildGeniusRequestPopup/CloseButton");
                Player.Program.Command("click GuildGiftWindow/btn_request");
                Assert.Equal(rows, GamePlayer.Show().Split("OptionalRequestGeniusItem(Clone)").Length - 1);
                // Picking the first listed talent and accepting adds the player's request, so the
                // guild's list grows to two.
                Player.Program.Command("click GuildGeniusRequestPopup/ItemParent/OptionalRequestGeniusItem(Clone)");
                Player.Program.Command("click GuildGeniusRequestPopup/acceptBtn");
                GamePlayer.WaitFor(() => guild.MyCurrentGuildStatus.GiftInfo.RequestList.Count == 2);
                string shown = GamePlayer.Show();
                Assert.Contains("今日剩余请求次数:0/1", shown);
                Assert.Contains("Magic Strength", shown);
                // With the daily request used, the button shows a refusal and the popup stays
                // closed.
                Player.Program.Command("click GuildGiftWindow/btn_request");
                Assert.Contains("你今天的请求机会已经用尽", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("GuildGeniusRequestPopup"));
            }));
        }

        [Fact]
        public void GuildStorePageSellsForGuildCoinsAndRefreshes()
        {
            GamePlayer.InFreshGame(static () => InJoinedGuild(static server =>
            {
                HeroInfo hero = User.Me.CurHero;
                GuildDataManager guild = Singleton<GuildDataManager>.Instance;
                Player.Program.Command("click GuildMainWindow/btn_shop");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("GuildStoreItem"));
                // The buy button of the store's first item, clicked first with no guild coins,
                // then with 100, then once sold out.
                const string buy = "click StoreWindow/guildStorePage/content/GuildStoreItem(Clone)/btn_purchase";
                Player.Program.Command(buy);
                Assert.Contains("你的公会币不足！", GamePlayer.Show());

                // The donation brings the guild coins to exactly 100, which the wait confirms
                // before buying.
                guild.GuildDonate(3, 100, 10);
                GamePlayer.WaitFor(() => guild.MyGuildGoldNumber == 100);
                // The item's price is read before buying, so the balance 100 - price can be
                // checked on both the manager and the label.
                GuildStoreItemInfo first = Singleton<GuildStoreManager>.Instance.AllGuildStoreInfo[1];
                Player.Program.Command(buy);
                GamePlayer.WaitFor(() => Singleton<GuildStoreManager>.Instance.AllGuildStoreInfo[1].IsSoldOut);
                Assert.Equal(100 - first.Price, guild.MyGuildGoldNumber);
                string shown = GamePlayer.Show();
                Assert.Contains("soldOut", shown);
                Assert.Contains("label_guildCoin [label \"" + (100 - first.Price) + "\"]", shown);
                Player.Program.Command(buy);
                Assert.Contains("该商品已售罄！", GamePlayer.Show());

                // The first refresh of the day is free, the next costs 20 diamonds.
                int diamond = hero.Diamond;
                // The free refresh leaves the diamonds unchanged; the wait on the item no longer
                // being sold out shows the stock was replaced, and the next refresh is priced 20.
                Player.Program.Command("click StoreWindow/guildStorePage/btn_refresh");
                GamePlayer.WaitFor(() => !Singleton<GuildStoreManager>.Instance.AllGuildStoreInfo[1].IsSoldOut);
                Assert.Equal(diamond, (int)hero.Diamond);
                Assert.Contains("label_refreshPrice [label \"20\"]", GamePlayer.Show());
            }));
        }

        [Fact]
        public void BossesFallInOrderWithThreeChallengesADayAndCloseForTheSettlementAndGiftsReachTheRequester()
        {
            // This test talks to the server alone over HTTP, with no game booted.
            string dataDir = Path.Combine(Path.GetTempPath(), "guild-boss-rules-" + Guid.NewGuid().ToString("N"));
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
            using (HttpClient http = new HttpClient())
            {
                DateTime now = new DateTime(2026, 12, 16, 12, 0, 0);
                // The clock returns the captured variable, so assigning now later moves the
                // server's time without restarting it.
                server.Clock = () => now;
                // Posts {account, data} to game/<cmd> with the hero's id and an upper-cased name
                // added, blocks on the answer and returns its data object; refusals come back as
                // its error string.
                Func<string, JsonObject, string, JsonObject> askAs = (cmd, data, hero) =>
                {
                    data["HeroUUID"] = hero;
                    data["UserHeroName"] = hero.ToUpper();
                    var body = new JsonObject { ["account"] = "acc-" + hero, ["data"] = data };
                    var answer = http.PostAsync(server.Url + "game/" + cmd, new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")).Result;
                    return JsonNode.Parse(answer.Content.ReadAsStringAsync().Result)["data"].AsObject();
                };
                // Calls as hero a unless askAs names another.
                Func<string, JsonObject, JsonObject> ask = (cmd, data) => askAs(cmd, data, "a");
                ask("guildJoin", new JsonObject { ["guildId"] = 1 });

                // Bosses open in order: level 2 is refused until level 1 is beaten.
                Assert.Equal("请先击败前一个首领", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);
                ask("guildBossStart", new JsonObject { ["LevelID"] = 1 });
                // A damage of 999999 is counted as 50000, the boss's whole HP, leaving it at 0.
                var end = ask("guildBossEnd", new JsonObject { ["Damage"] = 999999 });
                Assert.Equal(50000, (long)end["damage"]);
                Assert.Equal(0, (long)end["boss"]["bosses"][0]["HPRemain"]);
                // A beaten boss cannot be started again.
                Assert.Equal("该首领已被击败", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 1 })["error"]);
                // These two starts and the one on level 1 use all three daily challenges, so the
                // fourth is refused.
                ask("guildBossStart", new JsonObject { ["LevelID"] = 2 });
                ask("guildBossStart", new JsonObject { ["LevelID"] = 2 });
                Assert.Equal("今天的挑战次数已用尽，请等待刷新！", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);

                // At this later moment the challenges are back to 3, yet starting is refused
                // because the fight is settling.
                now = new DateTime(2026, 12, 20, 22, 0, 0);
                Assert.Equal(3, (int)ask("guildBoss", new JsonObject())["boss"]["ChallengeChanceRemain"]);
                Assert.Equal("公会首领战正在结算，暂不开放！", (string)ask("guildBossStart", new JsonObject { ["LevelID"] = 2 })["error"]);

                // Ten encouragements are accepted; the eleventh hits the daily cap.
                for (int i = 0; i < 10; i++)
                {
                    ask("guildBossEncourage", new JsonObject { ["cost"] = 1 });
                }
                Assert.Equal("已达今天激励上限！", (string)ask("guildBossEncourage", new JsonObject { ["cost"] = 1 })["error"]);

                // b asks for talent 2; a's gift waits in b's inbox until b's next answer.
                askAs("guildJoin", new JsonObject { ["guildId"] = 1 }, "b");
                // The id of b's request is read from the first entry of b's list.
                int request = (int)askAs("guildGiftRequest", new JsonObject { ["GeniusID"] = 2, ["TotalNeedNumber"] = 5 }, "b")["gift"]["RequestList"][0]["RequestID"];
                // A hero cannot give to their own request.
                Assert.Equal("不能给自己赠送碎片！", (string)askAs("guildGiftSend", new JsonObject { ["RequestID"] = request, ["num"] = 1 }, "b")["error"]);
                // a's send of one fragment is accepted and reported as 1.
                Assert.Equal(1, (int)ask("guildGiftSend", new JsonObject { ["RequestID"] = request, ["num"] = 1, ["guildGold"] = 10 })["num"]);
                // The gift shows up once in b's inbox; the second read finds it empty, so reading
                // the inbox drains it.
                var inbox = askAs("guildMine", new JsonObject(), "b")["gift"]["inbox"].AsArray();
                Assert.Equal(2, (int)Assert.Single(inbox)["GeniusID"]);
                Assert.Empty(askAs("guildMine", new JsonObject(), "b")["gift"]["inbox"].AsArray());
            }
            // The server and client are disposed by now, so its data folder can be removed.
            Directory.Delete(dataDir, true);
        }
    }
}
