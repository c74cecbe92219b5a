/*
 * Runs the game several times as one SDK user against one server. The first and second runs each
 * start on an empty save folder, and each test checks that what one run saved comes back from the
 * server in the next. Starts sets the server, SDK and save-folder variables the game reads, runs
 * each action in a fresh game, and clears those variables even when an assertion fails. Start
 * boots the game and waits for it to report started. One test goes through the task and sign-up
 * windows; the other changes and saves each manager, then checks them with Check twice.
 */
using System;
using System.Linq;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The managers' saves that the server keeps come back on a start with an empty save folder
    /// (same account, same server).
    /// </summary>
    public class ServerSaveTests
    {
        /// <summary>
        /// Starts of the game as the same SDK user on one server: the first and the second each with
        /// a new save folder, a third (when given) on the second's folder.
        /// </summary>
        static void Starts(Action first, Action second, Action third = null)
        {
            // The server has a data folder of its own, apart from every run's save folder. So
            // whatever survives from one run to the next is what the server kept.
            using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), GamePlayer.NewSaveFolder()))
            {
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
                Environment.SetEnvironmentVariable("GAME_SDK_TYPE", "IxviVex");
                Environment.SetEnvironmentVariable("GAME_SDK_USER", "carol");
                try
                {
                    // A new folder before the first and the second run leaves each with nothing
                    // saved locally.
                    Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
                    GamePlayer.InFreshGame(first);
                    Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
                    GamePlayer.InFreshGame(second);
                    // The third run gets no new folder, so it starts on the save folder the second
                    // run used.
                    if (third != null)
                        GamePlayer.InFreshGame(third);
                }
                finally
                {
                    // The variables are cleared in finally, so later games in this process do not
                    // use this server or user.
                    Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
                    Environment.SetEnvironmentVariable("GAME_SDK_TYPE", null);
                    Environment.SetEnvironmentVariable("GAME_SDK_USER", null);
                    Environment.SetEnvironmentVariable("GAME_SAVE_DIR", null);
                }
            }
        }

        static void Start()
        {
            GamePlayer.BootInProcessOnSave();
            // Blocks until GameManager.IsGameStart turns true.
            GamePlayer.WaitFor(() => GameManager.IsGameStart);
            // One second more of game time runs before the test acts.
            Player.Program.Command("wait 1");
        }

        [Fact]
        public void AStartWithAnEmptySaveShowsTheSignUpDayAndTheTaskAlreadyClaimed()
        {
            Starts(static () =>
            {
                Start();
                // Daily task 1 is brought to its target value so its claim button in the popup can
                // be clicked.
                DailyTaskInfo login = EDTaskManager.Instance.CurrentDailyTaskList.Find(t => t.ID == 1);
                login.RefreshData(login.TargetValue);
                Player.Program.Command("click MenuFixWindow/tagButtons/btn_task");
                Player.Program.Command("click EDTaskPopup/bg/page_daily/contentPanel/itemParent/DailyTaskItem/btn_Get");
                Player.Program.Command("click EDTaskPopup/bg/btn_close");
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                Player.Program.Command("click CastleWindow/btn_signUp");
                Player.Program.Command("click SignUpWindow/SignUpButton");
                // One sign-up puts the progress at 1 of 5.
                Assert.Contains("progressText [label \"1/5\"]", GamePlayer.Show());
                Player.Program.Command("wait 0.5");
            }, static () =>
            {
                Start();
                Player.Program.Command("click MenuFixWindow/tagButtons/btn_task");
                // bg_finish shows the task claimed in the first run, even though this run's save
                // folder is empty.
                Assert.Contains("bg_finish", GamePlayer.Show());
                Player.Program.Command("click EDTaskPopup/bg/btn_close");
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                Player.Program.Command("click CastleWindow/btn_signUp");
                Assert.Contains("progressText [label \"1/5\"]", GamePlayer.Show());
                Player.Program.Command("click SignUpWindow/SignUpButton");
                string screen = GamePlayer.Show();
                // The sign-up from the first run counts for today. The click is refused and the
                // progress stays at 1/5.
                Assert.Contains("今天已经完成签到，请明天再来", screen);
                Assert.Contains("progressText [label \"1/5\"]", screen);
            });
        }

        [Fact]
        public void AStartWithAnEmptySaveReadsEachManagersServerSaveWithNoErrorAndKeepsItForTheNext()
        {
            Starts(static () =>
            {
                Start();
                // Each manager's state is changed and then written by that manager's own save
                // call. Check reads this data back in the later runs.
                DressStoreManager.Instance.AllDressItemDic[1].IsSoldOut = true;
                DressStoreManager.Instance.Save();
                SignUpManager.Instance.TotalSignUpCount = 3;
                SignUpManager.Instance.SaveSignUpManagerData();
                DailyTaskInfo daily = EDTaskManager.Instance.CurrentDailyTaskList[0];
                daily.RefreshData(daily.TargetValue);
                // The task reaches its target and is then finished, which Check reads as
                // IsReceived.
                daily.FinishTask();
                EDTaskManager.Instance.Save();
                GuildTaskManager guild = GuildTaskManager.Instance;
                guild.MonsterKillNum = 7;
                // A copy of guild task 1 goes into the finished list, and Check expects exactly
                // one entry there.
                guild.FinishedGuildTaskList.Add(guild.CurrentGuildTaskDic[1].GetCopy());
                guild.SaveTaskList();
                PurchaseActivityManager purchase = PurchaseActivityManager.Instance;
                purchase.SumUpAcitvityList.Values.First().IsReceived = true;
                purchase.Save();
                // The first seven-day entry is marked received through a save record that carries
                // that entry's own key as its ID.
                purchase.AllSevenDayDic.Values.First().RefreshSaveData(new SevenDayActivitySaveData { ID = purchase.AllSevenDayDic.Keys.First(), IsReceived = true });
                purchase.SaveSevenDayData();
                EDActivityManager.Instance.ActivityDay = 3;
                EDActivityManager.Instance.Save();
                TimeLimitedGiftManager.Instance.TotalLoginDays = 4;
                TimeLimitedGiftManager.Instance.Save();
                DevelopFundManager.Instance.AllDevelopFundInfo.Values.First().IsReceived = true;
                DevelopFundManager.Instance.Save();
                PrivilegeRewardInfo gift = PrivilegeManager.Instance.PrivilegeRewardDic.Values.First();
                gift.RefreshRewardData(new PrivilegeRewardSaveData { VIPID = gift.ID, IsReceived = true });
                PrivilegeManager.Instance.Save();
                WeeklyActivityManager.Instance.WeeklyActivityVersion = 5;
                WeeklyActivityManager.Instance.Save();
                TurnPlateManager.Instance.TurnPlateTimes = 2;
                TurnPlateManager.Instance.Save();
                EDTotalRankManager.Instance.AllRankChestInfo.Values.First().IsReceived = true;
                EDTotalRankManager.Instance.Save();
                Player.Program.Command("wait 0.5");
            }, Check, Check);
        }

        /// <summary>A start that loads with no error and finds each manager as the first start saved it.</summary>
        static void Check()
        {
            // Start runs inside GamePlayer.ErrorsOf, and no error it gathers may come from
            // SingletonData.
            Assert.DoesNotContain("Error: SingletonData", GamePlayer.ErrorsOf(Start));
            Assert.True(DressStoreManager.Instance.AllDressItemDic[1].IsSoldOut);
            Assert.Equal(3, SignUpManager.Instance.TotalSignUpCount);
            Assert.True(EDTaskManager.Instance.CurrentDailyTaskList[0].IsReceived);
            GuildTaskManager guild = GuildTaskManager.Instance;
            Assert.Equal(7, guild.MonsterKillNum);
            Assert.Single(guild.FinishedGuildTaskList);
            PurchaseActivityManager purchase = PurchaseActivityManager.Instance;
            Assert.True(purchase.SumUpAcitvityList.Values.First().IsReceived);
            Assert.True(purchase.AllSevenDayDic.Values.First().IsReceived);
            // The casts let these properties be compared as int whatever type they hold.
            Assert.Equal(3, (int)EDActivityManager.Instance.ActivityDay);
            Assert.Equal(4, (int)TimeLimitedGiftManager.Instance.TotalLoginDays);
            Assert.True(DevelopFundManager.Instance.AllDevelopFundInfo.Values.First().IsReceived);
            Assert.True(PrivilegeManager.Instance.PrivilegeRewardDic.Values.First().IsReceived);
            Assert.Equal(5, WeeklyActivityManager.Instance.WeeklyActivityVersion);
            Assert.Equal(2, TurnPlateManager.Instance.TurnPlateTimes);
            Assert.True(EDTotalRankManager.Instance.AllRankChestInfo.Values.First().IsReceived);
        }
    }
}
