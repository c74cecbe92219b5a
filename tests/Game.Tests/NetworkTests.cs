/*
 * Each test runs the client against a game server of its own, started on a free port with a fresh
 * save folder, and points the client at it through the GAME_SERVER_URL, GAME_SDK_TYPE and
 * GAME_SDK_USER environment variables. Afterwards the test reads the server's records endpoint and
 * checks which logins, verifications, saves, device logs and event commands arrived. Records
 * fetches and parses that JSON, Events picks out the events of one command, and WaitFor advances
 * game time until a condition holds. Every test that sets environment variables clears them in a
 * finally block, so a later test in the same process does not inherit a server URL or SDK user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using IxdeZo;
using IxdeZo.AntiCheat;
using IxdeZo.Data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The network jobs, each with a game server of its own.</summary>
    public class NetworkTests
    {
        /// <summary>
        /// Blocks on the request's Result and appends "records" to the url exactly as given, so the
        /// url passed in must already end where that path can follow.
        /// </summary>
        static JsonObject Records(string url)
        {
            // The client lives for this one request and is disposed right after the body has been
            // read.
            using (HttpClient client = new HttpClient())
                return JsonNode.Parse(client.GetStringAsync(url + "records").Result).AsObject();
        }

        /// <summary>
        /// Keeps the events in the order the server recorded them and keeps only those whose "cmd"
        /// string equals cmd; it throws if the records have no "events" array.
        /// </summary>
        static List<JsonObject> Events(JsonObject records, string cmd)
        {
            return records["events"].AsArray().Select(e => e.AsObject()).Where(e => (string)e["cmd"] == cmd).ToList();
        }

        /// <summary>
        /// Runs at most 100 steps of 0.1 s, about 10 s of game time. Done is checked once more
        /// after the loop, so a timeout fails the assertion instead of passing unnoticed.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Player.Program.Command("wait 0.1");
            Assert.True(done());
        }

        static GameServer.GameServer StartServer()
        {
            // A new save folder per server keeps one test's server-side accounts and saves apart
            // from another's.
            return GameServer.GameServer.Start(GameServer.GameServer.FreePort(), GamePlayer.NewSaveFolder());
        }

        [Fact]
        public void SdkSignInIsVerifiedAndTheGameStartsAsThatUser()
        {
            // Disposing the server when the using block ends stops it even when an assertion
            // fails.
            using (GameServer.GameServer server = StartServer())
            {
                // RunWith hands the variables to that run alone. The SDK type and user make the
                // client sign in through the SDK, so the server has an account to verify.
                GamePlayer.RunWith(new Dictionary<string, string> { ["GAME_SERVER_URL"] = server.Url, ["GAME_SDK_TYPE"] = "IxviVex", ["GAME_SDK_USER"] = "alice" }, GamePlayer.NewSaveFolder(), "wait 6");
                JsonObject records = Records(server.Url);
                // Single asserts that exactly one verification was recorded during the run.
                JsonObject check = records["verifications"].AsArray().Single().AsObject();
                Assert.Equal("verify-ixvivexsdk-account", (string)check["check"]);
                Assert.Equal("alice", (string)check["uid"]);
                Assert.True((bool)check["isSuccess"]);
                // The login account is the SDK user behind a "-1@" prefix, and Single asserts that
                // the run signed in only once.
                Assert.Equal("-1@alice", (string)Events(records, "login").Single()["account"]);
                // The new hero reached the server under that account.
                Assert.Contains("HeroData", Events(records, "saveData").Select(e => e["data"].AsObject().Select(p => p.Key)).SelectMany(k => k));
                // The device log of the splash reached the device-log endpoint.
                Assert.Equal("ixvivex", (string)records["deviceLogs"][0]["channel"]);
            }
        }

        [Fact]
        public void DeviceSignInLogoutReturnsToSignInAndAnEmptySaveLoadsTheHeroFromTheServer()
        {
            using (GameServer.GameServer server = StartServer())
            {
                // The variable is set for the whole process because InFreshGame runs the game
                // in-process, where RunWith's per-run variables do not apply.
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                try
                {
                    GamePlayer.InFreshGame(static () =>
                    {
                        GamePlayer.BootInProcess();
                        WaitFor(() => GameManager.IsGameStart);
                        // With no SDK variables set, the client signs in with the device id as its
                        // account.
                        Assert.Equal(AccountManager.Instance.DeviceId, Events(Records(ServerManager.MainServerUri), "login").Single()["account"].ToString());

                        // IsGameStart is already false when SendLogoutRequest returns. The later
                        // WaitFor then shows that the client signs in again on its own, which is
                        // why the records hold one logout and two logins.
                        MonoSingleton<GameManager>.Instance.SendLogoutRequest();
                        Assert.False(GameManager.IsGameStart);
                        WaitFor(() => GameManager.IsGameStart);
                        JsonObject records = Records(ServerManager.MainServerUri);
                        Assert.Single(Events(records, "logout"));
                        Assert.Equal(2, Events(records, "login").Count);
                    });
                    // These stay set for both of the next fresh games, so both sign in as the same
                    // SDK account on the same server.
                    Environment.SetEnvironmentVariable("GAME_SDK_TYPE", "IxviVex");
                    Environment.SetEnvironmentVariable("GAME_SDK_USER", "bob");
                    GamePlayer.InFreshGame(static () =>
                    {
                        GamePlayer.BootInProcess();
                        WaitFor(() => GameManager.IsGameStart);
                        User.Me.CurHero.Diamond = 4321;
                        User.Me.CurHero.UserHeroName = "Bob";
                        // The wait after Save gives the saveData request time to reach the server
                        // before this game is torn down.
                        User.Me.Save();
                        Player.Program.Command("wait 0.2");
                    });
                    GamePlayer.InFreshGame(static () =>
                    {
                        GamePlayer.BootInProcess();
                        WaitFor(() => GameManager.IsGameStart);
                        // The fresh game starts from an empty local save, so these values can only
                        // have come from the server copy saved in the previous run.
                        Assert.Equal(4321, (int)User.Me.CurHero.Diamond);
                        Assert.Equal("Bob", User.Me.CurHero.UserHeroName);
                    });
                }
                finally
                {
                    // Clearing all three variables keeps later tests from signing in against this
                    // server or as this SDK user.
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                    Environment.SetEnvironmentVariable("GAME_SDK_TYPE", null);
                    Environment.SetEnvironmentVariable("GAME_SDK_USER", null);
                }
            }
        }

        [Fact]
        public void ServerTimeDailyRefreshCachedSendingCheatReportAndEventLogs()
        {
            GamePlayer.InFreshGame(static () =>
            {
                // In this test the server starts inside the fresh game, so it is disposed before
                // the fresh game ends.
                using (GameServer.GameServer server = StartServer())
                {
                    DateTime day = new DateTime(2030, 5, 1, 12, 0, 0);
                    // The lambda captures the local variable day, so later assignments to day move
                    // the server's clock too.
                    server.Clock = () => day;
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                    try
                    {
                        GamePlayer.BootInProcess();
                        WaitFor(() => GameManager.IsGameStart);
                        ServerManager serverManager = MonoSingleton<ServerManager>.Instance;
                        Assert.Equal(day.Date, serverManager.CurrentServerTime.Date);

                        // Crossing a day raises both refreshes once.
                        int common = 0, signUp = 0;
                        // The counters are captured by the handlers, so each raise of an event is
                        // counted where the assertion can see it.
                        serverManager.DailyCommonRefreshServer += () => common++;
                        serverManager.DailySignUpRefreshServer += () => signUp++;
                        day = day.AddDays(1);
                        // Two requests after the day has moved. Only the first one's reply crosses
                        // into the new day, so each refresh fires once and the count is (1, 1),
                        // not (2, 2).
                        serverManager.UserBehavior("test", "one");
                        Player.Program.Command("wait 0.2");
                        serverManager.UserBehavior("test", "two");
                        Player.Program.Command("wait 0.2");
                        Assert.Equal((1, 1), (common, signUp));
                        Assert.Equal(day.Date, serverManager.CurrentServerTime.Date);

                        // Only the newest cached item per interval goes out; nothing while blocked.
                        CacheDataHandler cache = new GameObject("cache").AddComponent<CacheDataHandler>();
                        // Sends under the command "cachedSync" with a 1 s interval.
                        cache.Init("cachedSync", 1f);
                        // All three items are cached within one interval; n = 1 and n = 2 are
                        // replaced by n = 3.
                        for (int i = 1; i <= 3; i++)
                        {
                            LitJson.JsonData item = new LitJson.JsonData();
                            item["n"] = i;
                            cache.CacheData(item);
                        }
                        // 1.2 s covers one interval, so one send goes out, carrying n = 3.
                        Player.Program.Command("wait 1.2");
                        // While the game is blocked, n = 4 is cached but stays unsent through
                        // another full interval, so the records hold only [3].
                        GameManager.BlockGame = true;
                        LitJson.JsonData blocked = new LitJson.JsonData();
                        blocked["n"] = 4;
                        cache.CacheData(blocked);
                        Player.Program.Command("wait 1.2");
                        // The game is unblocked before the assertion, so the cheat report and
                        // event log below are not held back.
                        GameManager.BlockGame = false;
                        Assert.Equal(new[] { 3 }, Events(Records(server.Url), "cachedSync").Select(e => (int)e["data"]["n"]).ToArray());

                        // The cheat report and an event log reach the server.
                        MonoSingleton<AntiCheatManager>.Instance.SendSuspection("speed");
                        // Sends a login-off event whose optype is 1, which the records check
                        // below.
                        IxviVexDataLog.LogLoginOff(1);
                        Player.Program.Command("wait 0.2");
                        JsonObject records = Records(server.Url);
                        // The report carries the hero's UUID, the device id and the description
                        // passed to SendSuspection.
                        JsonObject report = Events(records, "cheatSuspection").Single()["data"].AsObject();
                        Assert.Equal(User.Me.CurHero.HeroUUID, (string)report["heroUUID"]);
                        Assert.Equal(AccountManager.Instance.DeviceId, (string)report["deviceId"]);
                        Assert.Equal("speed", (string)report["des"]);
                        Assert.Equal(1, (int)Events(records, "ixviVexLogLoginOff").Single()["data"]["optype"]);
                    }
                    finally
                    {
                        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                    }
                }
            });
        }

        [Fact]
        public void AnUnpaidPurchaseGrantsNothingAndAnErrorReplyChangesNothing()
        {
            GamePlayer.InFreshGame(static () =>
            {
                using (GameServer.GameServer server = StartServer())
                {
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                    try
                    {
                        GamePlayer.BootInProcess();
                        WaitFor(() => GameManager.IsGameStart);
                        HeroInfo hero = User.Me.CurHero;
                        // The current diamonds are kept so the check below can show the refused
                        // purchase granted none.
                        int diamonds = hero.Diamond;
                        DateTime cardEnd = Singleton<MonthCardManager>.Instance.MonthCardEndDate;
                        // The server has no payment for this order, so the purchase ends with the
                        // failure message and the month card's end date stays the same.
                        Singleton<MonthCardManager>.Instance.StartPurchaseMonthCard();
                        Player.Program.Command("wait 0.2");
                        Assert.Contains("支付失败", Player.Program.Command("show"));
                        Assert.Equal(diamonds, (int)hero.Diamond);
                        Assert.Equal(cardEnd, Singleton<MonthCardManager>.Instance.MonthCardEndDate);
                        Assert.False(Singleton<SDKPayMentManager>.Instance.HavePurchase);

                        // A reply that is an error: a name the server refuses keeps the old name and the diamonds.
                        string name = hero.UserHeroName;
                        // A known amount makes the check below independent of the diamonds the new
                        // hero started with.
                        hero.Diamond = 1000;
                        // The server refuses the empty name, so its error reply must leave both
                        // the name and the diamonds as they were.
                        Singleton<AccountManager>.Instance.AskForChangeName("");
                        Player.Program.Command("wait 0.2");
                        Assert.Equal(name, hero.UserHeroName);
                        Assert.Equal(1000, (int)hero.Diamond);
                    }
                    finally
                    {
                        // Cleared here, before the server is disposed, so no later test points at
                        // a closed port.
                        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                    }
                }
            });
        }
    }
}
