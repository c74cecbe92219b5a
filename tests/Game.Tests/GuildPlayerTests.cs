using System;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild through its windows, in a fresh game pointed at its own server stand-in.
    /// </summary>
    public class GuildPlayerTests
    {
        /// <summary>
        /// Frames run faster than real time: runs frames until the server's answer has come.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            // The deadline is ten real seconds. If done never turns true the loop just ends
            // without failing, and the assertion that follows reports the problem.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Player.Program.Command("wait 0.1");
                System.Threading.Thread.Sleep(20);
            }
            // One more frame after the condition holds (or the deadline passes), so windows
            // reacting to the answer are drawn before Show is read.
            Player.Program.Command("wait 0.1");
        }

        [Fact]
        public void JoinPageListsAndSearchesThenCreateChecksNameAndDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                // Setting 100 diamonds lets the first named create attempt fail on cost rather
                // than on the name.
                hero.Diamond = 100;

                // The castle's guild button: without a guild it opens create and join.
                Singleton<GuildDataManager>.Instance.InitGuildMainData();
                // The window opens before the server's guild list fills it, so the test waits
                // twice: once for the window, then for a seeded guild name in the dump.
                WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildCreateJoinWindow"));
                WaitFor(() => GamePlayer.Show().Contains("静谧森林"));
                string join = GamePlayer.Show();
                Assert.Contains("星辰之盟", join);
                Assert.Contains("烈焰骑士团", join);

                // A search for part of one name; the other seeded guild vanishing from the dump
                // marks the server's filtered answer.
                Player.Program.Command("type GuildCreateJoinWindow/JoinGuild/SearchGuild 烈焰");
                Player.Program.Command("click GuildCreateJoinWindow/JoinGuild/btn_search");
                WaitFor(() => !GamePlayer.Show().Contains("星辰之盟"));
                Assert.Contains("烈焰骑士团", GamePlayer.Show());
                Assert.DoesNotContain("星辰之盟", GamePlayer.Show());

                Player.Program.Command("click GuildCreateJoinWindow/btn_create");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                // With an empty name and only 100 diamonds the empty-name message appears, so the
                // name check runs before the cost check.
                Assert.Contains("公会名不能为空", GamePlayer.Show());
                Player.Program.Command("type GuildCreateJoinWindow/CreateGuild/inputName 新公会");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                // With a name but too few diamonds, creation stops on cost and no guild status is
                // set.
                Assert.Contains("您的剩余钻石不足！", GamePlayer.Show());
                Assert.False(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild);

                // A power that is no number is refused only when the guild asks for power.
                hero.Diamond = 1500;
                Player.Program.Command("type GuildCreateJoinWindow/CreateGuild/needpowerinput 很多");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/option3");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                // A non-numeric power under option3 is refused before any confirmation popup
                // opens, and the 1500 diamonds stay untouched.
                Assert.Contains("请输入有效的战力数值", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("NormalMessagePopup"));
                Assert.Equal(1500, (int)hero.Diamond);

                // Under option1 the same non-numeric text no longer blocks creation. The yes
                // button confirms the cost popup, and WaitFor covers the server round trip.
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/option1");
                Player.Program.Command("click GuildCreateJoinWindow/CreateGuild/btn_createGuild");
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                WaitFor(() => Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild);
                Assert.Contains("公会创建成功！", GamePlayer.Show());
                Assert.Equal("新公会", Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName);
                // Exactly CreateGuildCost() diamonds are taken from the 1500.
                Assert.Equal(1500 - GuildDataManager.CreateGuildCost(), (int)hero.Diamond);

                // The leader's settings apply the same rule; a refused save keeps the popup open.
                // (The short messages above are gone after their 2 seconds.)
                Player.Program.Command("wait 2");
                // Path from the guild home through the hall to the leader's settings popup.
                Player.Program.Command("click GuildMainWindow/btn_hall");
                Player.Program.Command("click GuildHallWindow/GuildInfo/btn_setting");
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("GuildSettingPopup"));
                Player.Program.Command("type GuildSettingPopup/needpowerinput 很多");
                Player.Program.Command("click GuildSettingPopup/option3");
                Player.Program.Command("click GuildSettingPopup/btn_save");
                Assert.Contains("请输入有效的战力数值", GamePlayer.Show());
                // The refused save leaves the popup open; switching to option1 lets the same save
                // go through and close it.
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("GuildSettingPopup"));
                Player.Program.Command("click GuildSettingPopup/option1");
                Player.Program.Command("click GuildSettingPopup/btn_save");
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("GuildSettingPopup"));
            });
        }

        /// <summary>
        /// A new game joins the first guild from the castle; the guild home opens.
        /// </summary>
        internal static void JoinFirstGuild()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            // The castle path is clicked only after StageShell reports IsStart.
            GamePlayer.WaitFor(() => Singleton<IxdeZo.Stage.StageShell>.Instance.IsStart);
            Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
            Player.Program.Command("click CastleWindow/btn_guild");
            GamePlayer.WaitFor(() => GamePlayer.Show().Contains("星辰之盟"));
            // The path names the first cloned guild bar, which the summary takes to be the first
            // listed guild.
            Player.Program.Command("click GuildCreateJoinWindow/JoinGuild/GuildScroll/itemParent/GuildInfoShowBar(Clone)/btn_join");
            GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("GuildMainWindow"));
        }

        /// <summary>
        /// Joins a guild and opens its tasks, the first two slots holding the table's rows 1
        /// (击杀100只怪物) and 3 (熔炼10件装备).
        /// </summary>
        static GuildTaskManager OpenGuildTasks()
        {
            JoinFirstGuild();
            GuildTaskManager tasks = Singleton<GuildTaskManager>.Instance;
            // Slots 1 and 2 are overwritten with entries 0 and 2 of GuildTaskDataList before the
            // task window opens, so the window shows these tasks.
            tasks.CurrentGuildTaskDic[1] = new GuildTaskInfo(MonoSingleton<LocalData>.Instance.GuildTaskDataList[0]);
            tasks.CurrentGuildTaskDic[2] = new GuildTaskInfo(MonoSingleton<LocalData>.Instance.GuildTaskDataList[2]);
            Player.Program.Command("click GuildMainWindow/barButtonTsk");
            return tasks;
        }

        [Fact]
        public void ClaimedGuildTaskRaisesTheGuildCoins()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GuildTaskManager tasks = OpenGuildTasks();
                // A kill count of 100 meets the first task's target, and RefreshData recomputes
                // progress so Task1's button claims it.
                tasks.MonsterKillNum = 100;
                tasks.RefreshData();
                Player.Program.Command("click GuildTaskWindow/Task1/btn_accept");
                GamePlayer.WaitFor(() => Singleton<GuildDataManager>.Instance.MyGuildGoldNumber > 0);
                // Claiming gives 20 guild coins. The regex checks that the goldLabel on the line
                // after btn_curGuildGold shows 20.
                Assert.Equal(20, Singleton<GuildDataManager>.Instance.MyGuildGoldNumber);
                Assert.Matches("btn_curGuildGold[^\\n]*\\n\\s+goldLabel \\[label \"20\"\\]", GamePlayer.Show());
            });
        }

        [Fact]
        public void PaidRefreshUpToThreeStarsSavesTheNewTasks()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GuildTaskManager tasks = OpenGuildTasks();
                // Enough diamonds for a paid refresh; a drop below 10000 shows the refresh was
                // charged.
                User.Me.CurHero.Diamond = 10000;
                Player.Program.Command("click GuildTaskWindow/btn_refresh (1)");
                Assert.True((int)User.Me.CurHero.Diamond < 10000);
                // Slot 3 must exist after the refresh. The IDs saved under "CurrentData" must
                // match slots 1 to 3 in that order.
                int[] current = { tasks.CurrentGuildTaskDic[1].ID, tasks.CurrentGuildTaskDic[2].ID, tasks.CurrentGuildTaskDic[3].ID };
                Assert.Equal(current, LocalSaveDataManager.Instance.LoadHeroDataList<GuildTaskSaveData>("CurrentData").ConvertAll(t => t.ID).ToArray());
            });
        }

        [Fact]
        public void UnfinishedMeltingTaskOpensTheMeltWindow()
        {
            GamePlayer.InFreshGame(static () =>
            {
                OpenGuildTasks();
                // Task 2 is a melting task that is not done, so its button opens MeltWindow
                // instead of claiming.
                Player.Program.Command("click GuildTaskWindow/Task2/btn_accept");
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("MeltWindow"));
            });
        }
    }
}
