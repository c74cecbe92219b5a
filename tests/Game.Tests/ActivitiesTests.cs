/*
 * Checks the activity managers' rules without the UI. Each test boots the game inside
 * GamePlayer.InFreshGame and sets hero currencies, levels or manager fields directly. It then
 * asserts on currencies, claim flags and the text returned by the show command. Login fakes the
 * server's login answer through AccountManager.OnLogin to supply the activity list and the wheel
 * slots. The wheel test calls it before reading the wheel, and ActivityPopupTests reuses it.
 */
using System.Collections.Generic;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class ActivitiesTests
    {
        /// <summary>
        /// Runs the wait 6 command after the in-process boot and returns User.Me.CurHero, the hero
        /// the tests then set and read.
        /// </summary>
        static HeroInfo Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            return User.Me.CurHero;
        }

        /// <summary>
        /// What the server stand-in's login answers on a new day: the open activities and the
        /// wheel's slots (the wheel test's table).
        /// </summary>
        static string Key(string button, string name, int version)
        {
            // Builds one activity entry as JSON text with empty dates and a zero discount. The
            // arguments are pasted in unescaped, so they must not contain quotes. Key("btn_fund",
            // name, 0) gives ButtonName btn_fund and ActivityVersion 0.
            return "{\"ButtonName\":\"" + button + "\",\"ActivityName\":\"" + name + "\",\"BeginDate\":\"\",\"EndDate\":\"\",\"ActivityVersion\":" + version + ",\"DiscountValue\":0}";
        }

        public static void Login(string more = "")
        {
            // Holds entries for btn_sevenDay, btn_fund, btn_priGift, btn_plate and btn_changeCode.
            // When more is not empty, it adds one entry whose button and name are both more, with
            // version 1.
            string keys = "[" + Key("btn_sevenDay", "七日登录", 1) + "," + Key("btn_fund", "成长基金", 0) + "," + Key("btn_priGift", "特价礼包", 1) + "," + Key("btn_plate", "幸运转盘", 0) + "," + Key("btn_changeCode", "兑换码", 0) + (more == "" ? "" : "," + Key(more, more, 1)) + "]";
            // Slot 1 has weight 0 and slot 2 weight 1, so a weighted draw can only give slot 2 and
            // its 50 diamonds.
            string plate = "[{\"Id\":1,\"Weight\":0,\"RewardType\":\"Gold\",\"RewardID\":0,\"RewardNum\":5000},{\"Id\":2,\"Weight\":1,\"RewardType\":\"Diamond\",\"RewardID\":0,\"RewardNum\":50}]";
            LitJson.JsonData answer = new LitJson.JsonData();
            answer["serverData"] = new LitJson.JsonData();
            // A new LitJson JsonData has no type. SetJsonType makes this an empty object, as it
            // makes activityReward an empty array below.
            answer["serverData"].SetJsonType(LitJson.JsonType.Object);
            answer["DressLastRefreshTime"] = string.Empty;
            answer["needRefreshSignUp"] = true;
            answer["DressLastRefreshTime"] = "";
            answer["DressLastRefreshTime"] = string.Empty;
            answer["needRefreshCommonData"] = true;
            answer["activityKey"] = new LitJson.JsonData();
            // The list goes in as a JSON string, not as a nested array. plateReward below is built
            // the same way.
            answer["activityKey"]["activityKey"] = keys;
            answer["activityKey"]["activityReward"] = new LitJson.JsonData();
            answer["activityKey"]["activityReward"].SetJsonType(LitJson.JsonType.Array);
            answer["plateReward"] = new LitJson.JsonData();
            answer["plateReward"]["plateReward"] = plate;
            Singleton<AccountManager>.Instance.OnLogin(answer);
        }

        [Fact]
        public void FundNeedsVip2AndDiamondsAndEachTierIsClaimedOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                DevelopFundManager fund = Singleton<DevelopFundManager>.Instance;
                hero.Diamond = 5000;
                // Privilege 1 is below VIP2, so the purchase is refused and no diamonds are taken.
                Singleton<PrivilegeManager>.Instance.UserPrivilege = 1;
                fund.PurchaseFund();
                Assert.False(fund.IsFundPurchase);
                Assert.Equal(5000, (int)hero.Diamond);
                Assert.Contains("VIP2才可购买", Player.Program.Command("show"));

                Singleton<PrivilegeManager>.Instance.UserPrivilege = 2;
                // VIP2 with 100 diamonds is refused for too few diamonds.
                hero.Diamond = 100;
                fund.PurchaseFund();
                Assert.False(fund.IsFundPurchase);
                Assert.Equal(100, (int)hero.Diamond);
                Assert.Contains("钻石不足", Player.Program.Command("show"));

                hero.Diamond = 5000;
                hero.CurLevel = 9;
                fund.PurchaseFund();
                Assert.True(fund.IsFundPurchase);
                // The fund costs 1000 diamonds: 5000 - 1000 = 4000.
                Assert.Equal(4000, (int)hero.Diamond);
                // At level 9 this tier is not completed, so GetReward pays nothing.
                DevelopFundInfo tier = fund.AllDevelopFundInfo[1];
                Assert.False(tier.IsCompleted);
                tier.GetReward();
                Assert.Equal(4000, (int)hero.Diamond);

                hero.CurLevel = 10;
                // The tier is checked again when the Data/LevelUp event is cast. At level 10 it
                // completes, and of the two claims only the first pays its 200 diamonds.
                Singleton<MessageManager>.Instance.CastEvent("Data", "LevelUp");
                Assert.True(tier.IsCompleted);
                tier.GetReward();
                tier.GetReward();
                Assert.Equal(4200, (int)hero.Diamond);
                Assert.True(tier.IsReceived);
                Assert.False(fund.AllDevelopFundInfo[2].IsCompleted);
            });
        }

        [Fact]
        public void WheelDrawsByWeightAndOneSpinIsUsedPerDraw()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                // Weight 0 must never be drawn; slots 2 and 3 share the weight.
                List<RandomObject> slots = new List<RandomObject>
                {
                    new RandomObject { Id = 1, Weight = 0 },
                    new RandomObject { Id = 2, Weight = 5 },
                    new RandomObject { Id = 3, Weight = 5 }
                };
                for (int i = 0; i < 50; i++)
                {
                    Assert.NotEqual(1, RandomHelper.GetRandomList(slots, 1)[0].Id);
                }
                // Asking for three gives only the two weighted slots, each once.
                List<RandomObject> both = RandomHelper.GetRandomList(slots, 3);
                Assert.Equal(2, both.Count);
                Assert.NotEqual(both[0].Id, both[1].Id);

                // After Login the wheel holds Login's two slots and one spin. The only weighted
                // slot, Id 2, is drawn, its 50 diamonds are paid and the spin is used up.
                Login();
                TurnPlateManager plate = Singleton<TurnPlateManager>.Instance;
                Assert.Equal(2, plate.AllRewardInfo.Count);
                Assert.Equal(1, plate.AvailableTimes);
                HeroInfo hero = User.Me.CurHero;
                int diamond = hero.Diamond;
                PlateRewardInfo reward = plate.GetPlateReward();
                Assert.Equal(2, reward.Id);
                Assert.Equal(0, plate.AvailableTimes);
                Assert.Equal(diamond + 50, (int)hero.Diamond);
            });
        }

        [Fact]
        public void GiftPackIsBoughtUpToItsLimitAndNotWithTooFewDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                // The sums below trace this pack: it costs 60 diamonds, gives 30000 gold and can
                // be bought twice.
                TimeLimitedGift gift = Singleton<TimeLimitedGiftManager>.Instance.AllTimeLimitedGiftDic[1];
                hero.Diamond = 10;
                Singleton<EDActivityManager>.Instance.GetReward(gift);
                Assert.Equal(0, (int)gift.CurrentPurchaseNum);
                Assert.Contains("钻石不足", Player.Program.Command("show"));

                hero.Diamond = 1000;
                int gold = hero.Gold;
                // Of three buys only two go through, leaving 1000 - 2 * 60 = 880 diamonds and
                // 60000 more gold, and the pack is marked received.
                Singleton<EDActivityManager>.Instance.GetReward(gift);
                Singleton<EDActivityManager>.Instance.GetReward(gift);
                Singleton<EDActivityManager>.Instance.GetReward(gift);
                Assert.True(gift.IsReceived);
                Assert.Equal(1000 - 2 * 60, (int)hero.Diamond);
                Assert.Equal(gold + 2 * 30000, (int)hero.Gold);
            });
        }

        [Fact]
        public void SevenDayLoginDayIsClaimedOnceWhenReached()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                EDActivityManager manager = Singleton<EDActivityManager>.Instance;
                // On activity day 1 the day-2 claim does nothing. Day 1 pays 50 diamonds and no
                // gold, once.
                manager.ActivityDay = 1;
                EDActivityInfo day1 = manager.SevenDayLogInActivityDic[1];
                EDActivityInfo day2 = manager.SevenDayLogInActivityDic[2];
                int diamond = hero.Diamond;
                int gold = hero.Gold;
                manager.GetReward(day2);
                manager.GetReward(day1);
                manager.GetReward(day1);
                Assert.True(day1.IsReceived);
                Assert.False(day2.IsReceived);
                Assert.Equal(diamond + 50, (int)hero.Diamond);
                Assert.Equal(gold, (int)hero.Gold);
            });
        }

        [Fact]
        public void WeeklyTaskClimbsItsTiersAndIsReceivedAfterTheLast()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                WeeklyActivityInfo task = Singleton<WeeklyActivityManager>.Instance.CurrentWeeklyTaskList[0];
                Assert.Equal(2, task.MaxLevel);
                // Each GetData call with a null value counts one StageClear, so 19 calls leave the
                // first tier one short of its 20.
                for (int i = 0; i < 19; i++)
                {
                    task.GetData(null, "StageClear");
                }
                Assert.False(task.IsCompleted);
                task.GetData(null, "StageClear");
                Assert.True(task.IsCompleted);
                int gold = hero.Gold;
                // Claiming the first tier pays 5000 gold and moves the task to level 2 without
                // marking it received.
                Singleton<WeeklyActivityManager>.Instance.ReceiveTask(task);
                Assert.Equal(gold + 5000, (int)hero.Gold);
                Assert.Equal(2, (int)task.CurrentLevel);
                Assert.False(task.IsReceived);
                Assert.False(task.IsCompleted);
                // Progress carries over: 20 + 30 reaches the second tier's 50, whose claim pays
                // 10000 and marks the task received.
                for (int i = 0; i < 30; i++)
                {
                    task.GetData(null, "StageClear");
                }
                Singleton<WeeklyActivityManager>.Instance.ReceiveTask(task);
                Assert.True(task.IsReceived);
                Assert.Equal(gold + 5000 + 10000, (int)hero.Gold);
            });
        }

        [Fact]
        public void SevenDayEventTaskIsClaimedOnceAndTheChestOnlyAfterTheTasksClose()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                HappySevenDayManager manager = Singleton<HappySevenDayManager>.Instance;
                HappySevenActivityInfo task = manager.AllHappySevenActivityInfo.Find(t => t.ID == 1);
                int diamond = hero.Diamond;
                manager.ReceiveTask(task);
                Assert.False(task.IsReceived);
                // A LevelUp update of 5 completes task 1. Only the first of the two claims pays 50
                // diamonds and counts in TaskReceiveNum.
                task.GetData(5, "LevelUp");
                manager.ReceiveTask(task);
                manager.ReceiveTask(task);
                Assert.True(task.IsReceived);
                Assert.Equal(diamond + 50, (int)hero.Diamond);
                Assert.Equal(1, manager.TaskReceiveNum);

                manager.GetAllReward();
                Assert.Contains("活动结束后才能领取", Player.Program.Command("show"));
                // Moving StartDay seven days back closes the activity. The chest is then refused
                // for too few claimed tasks.
                manager.StartDay = System.DateTime.Now.Date.AddDays(-7);
                Assert.True(manager.IsActivityClose);
                manager.GetAllReward();
                Assert.Contains("完成的任务不足", Player.Program.Command("show"));
                Assert.False(manager.IsChestReceived);

                // At ChestNeededNum claimed tasks the chest opens once; a second call shows the
                // already-claimed message.
                manager.TaskReceiveNum = HappySevenDayManager.ChestNeededNum;
                manager.GetAllReward();
                Assert.True(manager.IsChestReceived);
                manager.GetAllReward();
                Assert.Contains("已经领取过了！", Player.Program.Command("show"));
            });
        }
    }
}
