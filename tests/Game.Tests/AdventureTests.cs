using System.Collections.Generic;
using System.Text.RegularExpressions;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The castle's adventure (AdventureWindow): dice throws over the board and what they give.
    /// </summary>
    public class AdventureTests
    {
        [Fact]
        public void CastleOpensTheAdventureWhoseThrowsWalkTheBoardAndShowTheTenRewards()
        {
            string shown = GamePlayer.Run(GamePlayer.NewSaveFolder(), "wait 6",
                "click MenuFixWindow/bottom/btn_castle", "wait 1",
                "click CastleWindow/btn_adventure", "wait 1", "show",
                "click AdventureWindow/btn_single", "wait 1", "show",
                "click AdventureWindow/btn_ten", "wait 1", "show",
                "click AdventureWindow/btn_ten", "wait 1", "show");
            string[] screens = shown.Split("UIRoot");
            // screens[0] is before the first show.
            Assert.Contains("label_grid [label \"1/16 Start\"]", screens[1]);
            Assert.Contains("label_dice [label \"x15\"]", screens[1]);
            Assert.DoesNotContain("CastleWindow", screens[1]);

            // One throw: one die less, the die shows its number and the hero stands that far on.
            Match single = Regex.Match(screens[2], "label_num \\[label \"([1-6])\"\\]");
            Assert.True(single.Success);
            Assert.Contains("label_grid [label \"" + (int.Parse(single.Groups[1].Value) + 1) + "/16 ", screens[2]);
            Assert.Contains("label_dice [label \"x14\"]", screens[2]);

            // Ten throws: ten dice less and a line per throw in the ten rewards popup.
            Assert.Contains("label_dice [label \"x4\"]", screens[3]);
            Assert.Contains("AdvTenRewardPopup", screens[3]);
            Assert.Matches("reward10 \\[label \"[1-6] [A-Za-z_]+ ", screens[3]);

            // Ten more with four dice left: refused, nothing thrown.
            Assert.Contains("骰子不足", screens[4]);
            Assert.Contains("label_dice [label \"x4\"]", screens[4]);
        }

        [Fact]
        public void ThrowsWrapAroundTheBoardAndFightsGiveTheWinOrLoseReward()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                AdventureManager manager = Singleton<AdventureManager>.Instance;

                // Fifteen throws walk the board (16 squares) and start over past its end.
                List<ThrowResult> results = manager.ThrowDice(10, true);
                results.AddRange(manager.ThrowDice(5, true));
                int walked = 0;
                foreach (ThrowResult result in results)
                {
                    bool passes = walked % 16 + result.DiceNum >= 15;
                    walked += result.DiceNum;
                    Assert.Equal(walked % 16, result.GridId);
                    Assert.Equal(passes, result.IsSpecial);
                }
                Assert.Equal(walked % 16, manager.CurGridId);
                Assert.Equal(0, manager.DiceNum);
                Assert.Null(manager.ThrowDice(1, true));
                Assert.Equal(walked % 16, manager.CurGridId);

                // A fight: the hero's power reaches the monster's, so the reward is a win reward;
                // with a stronger monster it is a lose reward.
                ThrowResult fight = new ThrowResult(3, AdvGridType.Fight, 3);
                manager.SettleGrid(fight);
                Assert.Contains(fight.CachedReward, ListRewards(Singleton<AdvRewardManager>.Instance.AdvWinRewardList));
                MonoSingleton<UniData>.Instance.AdvMonsterPower = 1000000;
                fight = new ThrowResult(3, AdvGridType.Fight, 3);
                manager.SettleGrid(fight);
                Assert.Contains(fight.CachedReward, ListRewards(Singleton<AdvRewardManager>.Instance.AdvLoseRewardList));

                // A merchant waits as an event with its price; the board position is saved.
                int events = manager.CachedEvents.Count;
                manager.SettleGrid(new ThrowResult(1, AdvGridType.Businessman, 10));
                Assert.Equal(events + 1, manager.CachedEvents.Count);
                Assert.True(manager.CachedEvents[events].NeedDiamond);
                manager.Save();
                manager.CurGridId = 0;
                manager.Load();
                Assert.Equal(walked % 16, manager.CurGridId);
                Assert.Equal(events + 1, manager.CachedEvents.Count);
            });
        }

        static List<CommonRewardData> ListRewards(Dictionary<int, AdvRewardInfo> table)
        {
            List<CommonRewardData> list = new List<CommonRewardData>();
            foreach (AdvRewardInfo info in table.Values)
            {
                list.Add(info.Reward);
            }
            return list;
        }
    }
}
