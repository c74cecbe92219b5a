/*
 * Checks screens that update only when an event reaches their listeners: the menu's gold and
 * experience after a stage is won in play, the guild kill task, the bag capacity after an enlarge,
 * the new-equipment marks after making a piece, and the menu clock. The file's own Do sends each
 * command, waits 0.2 s of play after it, and returns GamePlayer.Show's dump of the screen.
 */
using System;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// What the screens show once an event is cast under the name its listeners wait for: the
    /// menu after a won stage, the bag after an enlarge or a new piece, the tasks after kills,
    /// the menu's clock.
    /// </summary>
    public class EventNameTests
    {
        static void Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        /// <summary>
        /// Each command is followed by 0.2 s of play, so handlers and redraws run before the next
        /// command and before the final dump.
        /// </summary>
        static string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Player.Program.Command(command);
                Player.Program.Command("wait 0.2");
            }
            return GamePlayer.Show();
        }

        [Fact]
        public void WonStageShowsItsGoldAndExperienceAndItsKillsCountTowardTasks()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                GuildTaskManager guild = Singleton<GuildTaskManager>.Instance;
                // Places a guild task built from the local data row whose DataString is
                // NormalMonsterKill into slot 1. Kills made while the loop below waits then count
                // toward it.
                GuildTaskInfo killTask = new GuildTaskInfo(MonoSingleton<LocalData>.Instance.GuildTaskDataList.Find(t => t.DataString == "NormalMonsterKill"));
                guild.CurrentGuildTaskDic[1] = killTask;
                // Waits in 5 s steps until the hero's highest stage reaches 2, giving up after 200
                // s of play. If the stage is never reached, the asserts below fail instead of the
                // test hanging.
                for (int waited = 0; (int)User.Me.CurHero.CurMaxStage < 2 && waited < 200; waited += 5)
                    Player.Program.Command("wait 5");

                // The gold label scrolls to its new sum in 0.4 s.
                string menu = GamePlayer.Do("wait 0.5");
                Assert.Contains("label_gold [label \"1100\"]", menu);
                Assert.Contains("expLabel [label \"经验 50/100\"]", menu);

                // Ten kills bring the boss; each kill counts for the guild's kill task.
                Assert.True(guild.MonsterKillNum >= 10);
                Assert.Equal(guild.MonsterKillNum, (int)killTask.CurrentValue);
                string tasks = Do("click MenuFixWindow/tagButtons/btn_task");
                // The lazy match ties the task name to the nearest progress label after it, which
                // must read from 1 to 9 out of 10.
                Assert.Matches("label_taskName \\[label \"清剿怪物\"\\][\\s\\S]*?label_go \\[label \"[1-9]/10\"\\]", tasks);
            });
        }

        [Fact]
        public void EnlargedBagShowsItsCapacityAtOnceAndARefusalIsReadable()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // The test expects 120 diamonds to pay for one enlarge, from 30 to 40 slots, and a
                // second purchase to be refused while the capacity stays at 40.
                User.Me.CurHero.Diamond = 120;
                Assert.Contains("valueLabel [label \"0/30\"]", Do("click MenuFixWindow/bottom/btn_bag"));

                string shown = Do("click BagWindow/bg/bagCapacity/enlargeButton", "click EnlargeBagPopup/bg/btn_purchase");
                Assert.Contains("valueLabel [label \"0/40\"]", shown);

                shown = Do("click EnlargeBagPopup/bg/btn_purchase");
                Assert.Contains("label_message [label \"钻石不足！\"]", shown);
                Assert.Contains("valueLabel [label \"0/40\"]", shown);
            });
        }

        [Fact]
        public void NewEquipmentLightsTheBagAndHeroMarks()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // Gives enough melt value for the make page to build a piece. The new piece is
                // expected to appear in the equip list at Lv 1 with an isNew mark, the bag count
                // to read 1/30, and the role button to show its haveNew badge.
                User.Me.CurHero.MeltValue = 1000;
                string shown = Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/btn_melt", "click MeltWindow/bg/topButton/btn_make",
                    "click MeltWindow/bg/makePage/makeEquip1/btn_startMake");
                Assert.Matches("equipList\\s+EquipItem \\[sprite [0-9]+\\]\\s+frame \\[sprite \\w+\\]\\s+level \\[label \"Lv 1\"\\]\\s+isNew", shown);
                Assert.Contains("valueLabel [label \"1/30\"]", shown);
                Assert.Matches("btn_role \\[sprite \\w+\\]\\s+haveNew \\[sprite \\]\\s+equip_new", shown);
            });
        }

        [Fact]
        public void MenuClockMoves()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // Overwrites the clock label and then waits over a minute, so the label shows the
                // real time only if the menu refreshed it.
                Player.UiDriver.Find("top/localTime").GetComponent<UILabel>().text = "0:00";
                Player.Program.Command("wait 61");
                // The time is read both before and after the dump and either value is accepted,
                // which covers a minute boundary crossed while the screen is read.
                string before = DateTime.Now.ToString("H:mm");
                string shown = GamePlayer.Show();
                string after = DateTime.Now.ToString("H:mm");
                Assert.True(shown.Contains("localTime [label \"" + before + "\"]") || shown.Contains("localTime [label \"" + after + "\"]"), shown);
            });
        }
    }
}
