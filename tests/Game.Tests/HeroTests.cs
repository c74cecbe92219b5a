/*
 * Tests hero and gear rules, partly through windows and partly through manager calls. The gem
 * merge and the rename are driven by click commands and checked by the shown text; the rename runs
 * against a GameServer started on a free port with its own temporary data folder. The equip swap,
 * gem sockets, advance and rebirth steps, and bag enlarging are checked against the hero's
 * attributes, bag and currency after each call. Every test runs inside a fresh game and boots
 * first.
 */
using System;
using System.IO;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Hero and gear: the gem merge and the rename through their windows, then the rules the
    /// managers hold (equip swap, gem sockets, advance tasks, bag enlarge price).
    /// </summary>
    public class HeroTests
    {
        /// <summary>
        /// Boots the game in process and waits before any test reads the hero.
        /// </summary>
        static void Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        /// <summary>
        /// Runs frames until the server's answer has come (frames run faster than real time).
        /// </summary>
        /// <summary>
        /// What the screen shows a frame later (short messages appear on the next frame).
        /// </summary>
        static int Bag(int jewelId)
        {
            // Number of the given jewel held in the bag, read from the jewel manager.
            return Singleton<JewelManager>.Instance.GetBagNum(jewelId);
        }

        [Fact]
        public void GemMergeNeedsThreeThroughTheWindow()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // 1000 gold covers the merge fee, so only the jewel count can block the first try.
                hero.Gold = 1000;
                Singleton<JewelManager>.Instance.AddJewel(1, 2);
                Singleton<MMUIManager>.Instance.OpenWindow("JewelGeneratePopup");
                Player.Program.Command("wait 0.2");

                // Selecting the jewel in the list names the merge target.
                Player.Program.Command("click JewelGeneratePopup/bg/jewelList/JewelItem(Clone)");
                Assert.Contains("合成目标：Fine Ruby", GamePlayer.Show());
                // With two jewels the merge is refused, and neither jewels nor gold are taken.
                Player.Program.Command("click JewelGeneratePopup/bg/btn_generate");
                Assert.Contains("宝石数量不足3个！", GamePlayer.Show());
                Assert.Equal(2, Bag(1));
                Assert.Equal(1000, (int)hero.Gold);

                Singleton<JewelManager>.Instance.AddJewel(1, 1);
                Player.Program.Command("click JewelGeneratePopup/bg/btn_generate");
                // The short wait lets the merge finish before the counts are read.
                Player.Program.Command("wait 0.5");
                // Three of jewel 1 become one of jewel 2 for 100 gold: 1000 - 100 = 900.
                Assert.Equal(0, Bag(1));
                Assert.Equal(1, Bag(2));
                Assert.Equal(900, (int)hero.Gold);
                Assert.Contains("1_2", GamePlayer.Show());
            });
        }

        [Fact]
        public void RenameRefusesAnEmptyNameThenPaysTheFee()
        {
            GamePlayer.InFreshGame(static () =>
            {
                // A unique temporary folder gives this server its own data, deleted at the end.
                string dataDir = Path.Combine(Path.GetTempPath(), "hero-tests-" + Guid.NewGuid().ToString("N"));
                using (GameServer.GameServer server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir))
                {
                    // Points the client at the test server before booting.
                    ServerManager.MainServerUri = server.Url;
                    Boot();
                    HeroInfo hero = User.Me.CurHero;
                    hero.Diamond = 150;
                    string oldName = hero.UserHeroName;
                    Singleton<MMUIManager>.Instance.OpenWindow("ChangeNamePopup");
                    Player.Program.Command("wait 0.2");
                    // The rename fee of 100 is shown on opening.
                    Assert.Contains("100", GamePlayer.Show());

                    // An empty name is refused before any charge: name and diamonds are unchanged.
                    Player.Program.Command("click ChangeNamePopup/bg/btn_go");
                    Assert.Contains("名字不能为空", GamePlayer.Show());
                    Assert.Equal(oldName, hero.UserHeroName);
                    Assert.Equal(150, (int)hero.Diamond);

                    Player.Program.Command("type ChangeNamePopup/bg/name_input Lancelot");
                    Player.Program.Command("click ChangeNamePopup/bg/btn_go");
                    // The new name arrives with the server's answer, so the test runs frames until
                    // it is set.
                    GamePlayer.WaitFor(() => hero.UserHeroName == "Lancelot");
                    Assert.Equal("Lancelot", hero.UserHeroName);
                    // 150 - 100 = 50 diamonds left after the fee.
                    Assert.Equal(50, (int)hero.Diamond);
                    Assert.Contains("改名成功！", GamePlayer.Show());

                    Singleton<MMUIManager>.Instance.OpenWindow("ChangeNamePopup");
                    Player.Program.Command("wait 0.2");
                    Player.Program.Command("type ChangeNamePopup/bg/name_input Percival");
                    Player.Program.Command("click ChangeNamePopup/bg/btn_go");
                    // 50 diamonds is below the fee of 100, so the second rename is refused and the
                    // name stays.
                    Assert.Contains("钻石不足！", GamePlayer.Show());
                    Assert.Equal("Lancelot", hero.UserHeroName);
                }
                // Runs after the using block has disposed the server; the server address is
                // cleared and the data folder removed.
                ServerManager.MainServerUri = null;
                Directory.Delete(dataDir, true);
            });
        }

        [Fact]
        public void EquipSwapPutsTheWornPieceBackAndChangesAttributes()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Two purple weapons created with different first arguments, 10 and 30.
                EquipInfo first = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.Purple, false, EquipPos.Weapon);
                EquipInfo second = Singleton<EquipManager>.Instance.CreateEquip(30, EquipColor.Purple, false, EquipPos.Weapon);
                hero.ForceAddEquipToBag(first, true);
                hero.ForceAddEquipToBag(second, true);
                // Takes off any worn weapon so the baseline sum is measured bare.
                hero.GetOffEquip(EquipPos.Weapon);
                float before = hero.FinalAttribute.PhyAttack + hero.FinalAttribute.MagAttack + hero.FinalAttribute.HP;
                hero.WearEquip(first);
                Assert.NotEqual(before, hero.FinalAttribute.PhyAttack + hero.FinalAttribute.MagAttack + hero.FinalAttribute.HP);

                // Wearing the second weapon while the first is worn puts the first back into the
                // bag.
                hero.WearEquip(second);
                Assert.Same(second, hero.EquipedList[EquipPos.Weapon]);
                // The list's own Contains: the asserts would take pieces of one score for the same.
                Assert.True(hero.BagEquipList.Contains(first));
                Assert.False(hero.BagEquipList.Contains(second));
                Assert.False(first.IsEquiped);
            });
        }

        [Fact]
        public void GemSocketsFollowTheWornPieceAndUnloadBackToTheBag()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                JewelManager jewels = Singleton<JewelManager>.Instance;
                // A purple armour piece is worn so that its sockets can take jewels.
                EquipInfo armour = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.Purple, false, EquipPos.Armour);
                hero.ForceAddEquipToBag(armour, true);
                hero.WearEquip(armour);
                jewels.AddJewel(1, 1);
                jewels.AddJewel(21, 1);
                float strength = hero.FinalFLAttribute.Strength;

                // Jewel 21 is refused in slot 1 where jewel 1 is accepted, so the refusal here
                // comes from the jewel, not the slot.
                Assert.False(jewels.EquipJewel(jewels.AllJewelList[21], EquipPos.Armour, 1));
                // A slot number past the armour's JewelNum is refused.
                Assert.False(jewels.EquipJewel(jewels.AllJewelList[1], EquipPos.Armour, armour.JewelNum + 1));
                Assert.True(jewels.EquipJewel(jewels.AllJewelList[1], EquipPos.Armour, 1));
                Assert.Equal(0, Bag(1));
                // Socketing takes the jewel out of the bag and adds 5 strength.
                Assert.Equal(strength + 5, hero.FinalFLAttribute.Strength);
                Assert.Equal(1, (int)jewels.EquipedJewelList[1]);

                // Unloading returns the jewel to the bag, clears the socket records and removes
                // the strength.
                jewels.UnloadAllJewel();
                Assert.Equal(1, Bag(1));
                Assert.Empty(jewels.EquipedJewelRecords);
                Assert.Equal(strength, hero.FinalFLAttribute.Strength);
            });
        }

        [Fact]
        public void AdvanceWaitsForItsTasksThenRebirthStartsAgainAtLevelOne()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                UpgradeManager upgrade = Singleton<UpgradeManager>.Instance;
                // A fresh hero's next step is an advance, not a rebirth.
                Assert.Equal(UpgradeType.Upgrade, upgrade.TargetType);

                // Without the advance tasks done the call only shows a message, and the level
                // stays at 0.
                upgrade.GoUpgrade();
                Assert.Contains("进阶任务未完成！", GamePlayer.Show());
                Assert.Equal(0, (int)upgrade.currentLevel);

                // Level 20 and stage 5 meet the tasks; one advance then turns the target to
                // rebirth.
                hero.CurLevel = 20;
                hero.CurMaxStage = 5;
                upgrade.GoUpgrade();
                Assert.Equal(1, upgrade.UpgradeLevel);
                Assert.Equal(UpgradeType.Reborn, upgrade.TargetType);

                int slots = hero.UnlockedGeniusNum;
                // Rebirth resets the hero to level 1 and unlocks one more genius slot.
                upgrade.GoUpgrade();
                Assert.Equal(1, (int)upgrade.ReBornLevel);
                Assert.Equal(1, (int)hero.CurLevel);
                Assert.Equal(slots + 1, hero.UnlockedGeniusNum);
                // The rebirth result popup shows the new slot count and clears the pending flag.
                string shown = GamePlayer.Show();
                Assert.Contains("RebornPopup", shown);
                Assert.Contains("currentSlot [label \"" + hero.UnlockedGeniusNum + "\"]", shown);
                Assert.False(upgrade.OnReborn);
            });
        }

        [Fact]
        public void BagEnlargePriceFollowsTheCapacityAndTooFewDiamondsAreRefused()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // 120 diamonds pays the first enlarge of 50 but not the second.
                hero.Diamond = 120;
                Singleton<MMUIManager>.Instance.OpenWindow("EnlargeBagPopup");
                Player.Program.Command("wait 0.2");
                string shown = GamePlayer.Show();
                Assert.Contains("50", shown);

                // The first purchase raises capacity to 40 and costs 50: 120 - 50 = 70.
                Player.Program.Command("click EnlargeBagPopup/bg/btn_purchase");
                Assert.Equal(40, hero.BagCapacity);
                Assert.Equal(70, (int)hero.Diamond);
                Assert.Contains("背包扩容成功！", GamePlayer.Show());

                // The second purchase costs more than the 70 left, so it is refused and nothing
                // changes.
                Player.Program.Command("click EnlargeBagPopup/bg/btn_purchase");
                Assert.Equal(40, hero.BagCapacity);
                Assert.Equal(70, (int)hero.Diamond);
                Assert.Contains("钻石不足！", GamePlayer.Show());
            });
        }
    }
}
