/*
 * Plays through several windows in a fresh in-process game: the guild task window, a bag item's
 * detail popup, a boss stage's chest popup, a world-store good's tips, and the pet egg from a team
 * area's first clear. Each test sets manager state directly through Singleton instances and the
 * current hero, then moves game time forward with wait commands. Some steps loop until a condition
 * holds or an iteration cap runs out, and checks both the managers' data and the shown window
 * text. When a cap is hit, the asserts after the loop fail instead of the test waiting without
 * end.
 */
using System.Text.RegularExpressions;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Stage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// First-commit windows that nothing opened before: the guild tasks, a bag item's detail, a
    /// won stage chest, a reward's tips, a team area's pet egg.
    /// </summary>
    public class UnjoinedWindowsTests
    {
        [Fact]
        public void GuildTasksAreListedOneIsClaimedAndTheyAreRefreshedForDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                // Uses the guild test class's helper to join a guild, so the guild window and its
                // task manager exist before the task button is clicked.
                GuildPlayerTests.JoinFirstGuild();

                GuildTaskManager tasks = Singleton<GuildTaskManager>.Instance;
                // Slot 1 is kept so the test can check below that claiming it puts a task with
                // another ID there.
                GuildTaskInfo first = tasks.CurrentGuildTaskDic[1];
                string shown = GamePlayer.Do("click GuildMainWindow/barButtonTsk");
                Assert.Contains("chanceCount [label \"今日剩余完成次数: 5/5\"]", shown);
                Assert.Contains("title [label \"" + first.TaskName + "\"]", shown);
                // The expected text casts TargetValue to int to match the label's whole-number
                // form.
                Assert.Contains("progressLabel [label \"0/" + (int)first.TargetValue + "\"]", shown);
                Assert.Contains("goldLabel [label \"10\"]", shown);

                // The counters the tasks read are at every target but the kills, one short; the
                // stage fight going on behind the window makes the last kill.
                tasks.FastFightTimes = 5;
                tasks.MeltenTimes = 30;
                tasks.BlueGeniusTimes = tasks.PurpleGeniusTimes = tasks.GoldGeniusTimes = 1;
                tasks.MonsterKillNum = 499;
                tasks.RefreshData();
                // Waits in 0.2 s steps, at most 300 of them (60 s of game time), until the fight
                // behind the window takes MonsterKillNum from 499 to 500.
                for (int i = 0; i < 300 && tasks.MonsterKillNum < 500; i++)
                    Player.Program.Command("wait 0.2");
                Assert.All(tasks.CurrentGuildTaskDic.Values, t => Assert.True(t.IsCompleted));
                HeroInfo hero = User.Me.CurHero;
                int gold = (int)hero.Gold;
                // Claiming task 1 moves it to the finished list, draws a new task into slot 1,
                // adds RewardList[1]'s value to the hero's gold, and uses one of the five daily
                // chances.
                GamePlayer.Do("click GuildTaskWindow/Task1/btn_accept");
                Assert.Contains(first, tasks.FinishedGuildTaskList);
                Assert.NotEqual(first.ID, tasks.CurrentGuildTaskDic[1].ID);
                Assert.Equal(gold + (int)first.RewardList[1].Value, (int)hero.Gold);
                Assert.Contains("chanceCount [label \"今日剩余完成次数: 4/5\"]", GamePlayer.Show());

                // A refresh for diamonds draws three tasks, none of them the finished one.
                hero.Diamond = 10;
                shown = GamePlayer.Do("click GuildTaskWindow/btn_refresh");
                Assert.Equal(0, (int)hero.Diamond);
                Assert.Contains("goldLabel [label \"20\"]", shown);
                Assert.DoesNotContain(tasks.CurrentGuildTaskDic.Values, t => t.ID == first.ID);
                Assert.Contains("title [label \"" + tasks.CurrentGuildTaskDic[3].TaskName + "\"]", shown);

                // The refresh up to three stars on every task is refused without diamonds.
                GuildTaskInfo kept = tasks.CurrentGuildTaskDic[1];
                shown = GamePlayer.Do("click GuildTaskWindow/btn_refresh (1)");
                Assert.Matches("钻石不足！|已经全部三星！", shown);
                Assert.Same(kept, tasks.CurrentGuildTaskDic[1]);
            });
        }

        [Fact]
        public void BagItemDetailUsesOneAndItsCountGoesDown()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // Three of item 17 are added so the shown count can be seen falling from 3 to 2.
                ItemInfo usable = Singleton<ItemManager>.Instance.GetItemInfo(17);
                Singleton<ItemManager>.Instance.AddItem(17, 3);

                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "wait 0.2", "click BagWindow/bg/topButton/btn_Item", "wait 0.2", "click BagWindow/bg/itemPage/itemList/BagItem");
                Assert.Contains("label_itemName [label \"Usable Item\"]", shown);
                Assert.Contains("label_curNum [label \"3\"]", shown);
                // On this item the button named btn_sell carries the use label, and clicking it
                // below uses one item.
                Assert.Matches("btn_sell \\[sprite \\]\\s+Label \\[label \"使用\"\\]", shown);

                shown = GamePlayer.Do("click BagItemDetailPopup/bg/btn_sell");
                Assert.Equal(2, (int)User.Me.CurHero.ItemInfoList[usable]);
                Assert.DoesNotContain("BagItemDetailPopup", shown);
                // The bag list behind the closed popup is refreshed: the item_17 node now shows 2.
                Assert.Matches("BagItem \\[sprite item_17\\]\\s+frame \\[sprite [^\\]]*\\]\\s+num \\[label \"2\"\\]", shown);
            });
        }

        [Fact]
        public void BossStageChestIsShownAndOpenedIntoTheBag()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                // A hero strong enough for the fifth stage, a boss stage, from the fight's start.
                for (int i = 0; i < 100 && !StageShell.Instance.IsStart; i++)
                {
                    if (User.Me != null && User.Me.CurHero != null)
                        User.Me.CurHero.CurLevel = 40;
                    Player.Program.Command("wait 0.1");
                }
                HeroInfo hero = User.Me.CurHero;
                // The next kill brings the stage's boss.
                hero.CurMaxStage = 5;
                StageManager stages = Singleton<StageManager>.Instance;
                stages.SetStageData(5);
                // One kill short of KillsForBoss, so the next kill in stage 5 brings the boss.
                stages.mKilledInStage = StageManager.KillsForBoss - 1;
                int bag = hero.BagEquipList.Count;
                // Waits up to 1200 steps of 0.1 s (120 s of game time) for the boss to die and its
                // chest popup to open.
                for (int i = 0; i < 1200 && !Singleton<MMUIManager>.Instance.IsWindowOpen("GeniusChestPopup"); i++)
                    Player.Program.Command("wait 0.1");
                // Beating the boss raises CurMaxStage from 5 to 6; one gold chest is pending, and
                // the bag is unchanged until that chest is opened.
                Assert.Equal(6, (int)hero.CurMaxStage);
                string shown = GamePlayer.Show();
                Assert.Contains("goldChestSpine", shown);
                Assert.DoesNotContain("silverChestSpine", shown);
                Assert.Single(Singleton<EDStageChestManager>.Instance.CurrentStageChestInfo);
                Assert.Equal(bag, hero.BagEquipList.Count);

                // Opening the chest empties the pending list and adds every entry of CurDropList
                // to the bag, showing one EquipReward node per drop.
                shown = GamePlayer.Do("wait 0.6", "click GeniusChestPopup/bg/clickArea", "wait 1");
                Assert.Empty(Singleton<EDStageChestManager>.Instance.CurrentStageChestInfo);
                Assert.Equal(bag + stages.CurDropList.Count, hero.BagEquipList.Count);
                Assert.Contains(stages.CurDropList[0], hero.BagEquipList);
                Assert.Equal(stages.CurDropList.Count, Regex.Matches(shown, "EquipReward\\(Clone\\)").Count);

                // Left alone for 4.5 s more, the popup closes by itself.
                Assert.DoesNotContain("GeniusChestPopup", GamePlayer.Do("wait 4.5"));
            });
        }

        [Fact]
        public void StoreGoodOpensTheTipsOfItsReward()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_worldShop");

                WorldStoreItemInfo good = Singleton<WorldStoreManager>.Instance.AllWorldStoreInfo[1];
                // The reward type picks the child node to click and where the name comes from:
                // Item uses item, Pet and PetFrag use pet, and any other type uses genius.
                string icon = good.RewardType == CommonRewardType.Item ? "item" : good.RewardType == CommonRewardType.Pet || good.RewardType == CommonRewardType.PetFrag ? "pet" : "genius";
                string name = icon == "item" ? good.Item.Name : icon == "pet" ? good.Pet.PetName : good.Genius.Name;
                string shown = GamePlayer.Do("click StoreWindow/worldStorePage/content/WorldStoreItem(Clone)/" + icon);
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("EDCommonTipsPopup"));
                string tips = shown.Substring(shown.IndexOf("EDCommonTipsPopup"));
                // The name label may have text before the name, so the pattern allows any prefix
                // and escapes the name.
                Assert.Matches("label_name \\[label \"[^\"]*" + Regex.Escape(name), tips);
                Assert.Contains("RewardIcon(Clone)", tips);
            });
        }
    
        [Fact]
        public void TeamAreasFirstClearOpensItsPetEgg()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => StageShell.Instance.IsStart);
                SecretStageManager secret = Singleton<SecretStageManager>.Instance;
                TeamSecretInfo area = secret.AllSecretInfoList[0];
                // The team module is open; the area's last layer is left, and a teammate is chosen.
                Singleton<FensaVel.Guider.GuiderManager>.Instance.RefreshUnlockedModules(20);
                // With CurrentLayer at TotalLayer - 1, one more cleared layer is the area's first
                // full clear.
                area.CurrentLayer = area.TotalLayer - 1;
                secret.SelectTeamMate(new FriendInfo("mate", "Bob", HeroType.Warrior, 100, 1, System.DateTime.Now, 0, 0, 0));
                Assert.Contains("首通获得宠物蛋", GamePlayer.Do("click MenuFixWindow/bottom/btn_castle", "click CastleWindow/btn_team"));
                // Choosing the first listed area and pressing go makes it the current secret area,
                // which is checked by ID.
                GamePlayer.Do("click SecretItemList/SecretChooseItem(Clone)", "click ChooseSecretPopup/btn_go");
                Assert.Equal(area.ID, secret.CurrentSecretInfo.ID);

                ItemInfo gift = Singleton<ItemManager>.Instance.GetItemInfo(area.GiftDropId);
                int gifts = (int)User.Me.CurHero.ItemInfoList[gift];
                // Waits up to 600 steps of 0.2 s (120 s of game time) for the last layer to fall
                // and PetEggPopup to open.
                for (int i = 0; i < 600 && !Singleton<MMUIManager>.Instance.IsWindowOpen("PetEggPopup"); i++)
                    Player.Program.Command("wait 0.2");
                Assert.True(area.HasAllPass);
                string shown = GamePlayer.Show();
                Assert.Contains("eggSpine", shown);
                Assert.DoesNotContain("giftSpine", shown);
                // The rewards are already granted when the popup opens: no egg is left to draw,
                // one fragment of EggDropId is held, and six gift items have been added.
                Assert.Empty(Singleton<PetDrawingManager>.Instance.CurrentPetEggList);
                Assert.Equal(1, Singleton<PetManager>.Instance.GetPetFragNum(area.EggDropId));
                Assert.Equal(gifts + 6, (int)User.Me.CurHero.ItemInfoList[gift]);

                // Opening the egg shows both a pet reward and an item reward.
                shown = GamePlayer.Do("wait 0.6", "click PetEggPopup/bg/clickArea", "wait 1");
                Assert.Contains("PetReward(Clone)", shown);
                Assert.Contains("ItemReward(Clone)", shown);
            });
        }
    }
}
