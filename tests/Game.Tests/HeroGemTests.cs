/*
 * Checks the gem, costume and account popups of the hero and bag screens by clicking through their
 * window paths and reading the UI dump. Boot starts a game and returns the current hero.
 * WearNewWeapon puts a freshly made weapon on, so gem sockets have a piece to sit in. Do runs
 * commands and demands that each succeeds before returning the dump, and Part narrows that dump to
 * one window onward. JewelManager is read directly alongside the dump, so each test checks both
 * what the windows show and the counts and sockets behind them.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Gems set into a worn piece, taken out and merged three into one; the costume detail and
    /// show popups; the account popup and renaming for a diamond fee.
    /// </summary>
    public class HeroGemTests
    {
        /// <summary>
        /// Each command must return an empty string. Any output counts as failure, so a wrong path
        /// fails at the command and not at a later assertion.
        /// </summary>
        static string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Assert.Equal("", Player.Program.Command(command));
            }
            return GamePlayer.Show();
        }

        static string Part(string shown, string from)
        {
            // Matches a window entry indented two spaces after a line break. The substring runs to
            // the end of the dump, so windows listed after it are included too.
            int start = shown.IndexOf("\n  " + from);
            Assert.True(start >= 0, from + " not shown");
            return shown.Substring(start);
        }

        static HeroInfo Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
            return User.Me.CurHero;
        }

        static void WearNewWeapon(HeroInfo hero, EquipColor color)
        {
            // Made, forced into the bag, then worn, so the new weapon replaces whatever the hero
            // wore in that slot.
            EquipInfo weapon = Singleton<EquipManager>.Instance.CreateEquip(10, color, false, EquipPos.Weapon);
            hero.ForceAddEquipToBag(weapon, true);
            hero.WearEquip(weapon);
        }

        [Fact]
        public void GemGoesIntoTheWornWeaponAndComesOut()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                JewelManager jewels = Singleton<JewelManager>.Instance;
                WearNewWeapon(hero, EquipColor.Purple);
                // Two of gem 1; ruby is the AllJewelList entry at that same 1.
                jewels.AddJewel(1, 2);
                JewelBaseInfo ruby = jewels.AllJewelList[1];

                Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/EquipInfo/Left/Weapon/jewelPanel");
                // The choose popup lists an empty choice and the gem with its count of 2.
                string shown = Part(Do("click JewelEquipDetailPopup/bg/panel/jewel1/emptyJewel"), "ChooseJewelPopup");
                Assert.Contains("label_name [label \"空\"]", shown);
                Assert.Contains("label_name [label \"" + ruby.Name + "\"]", shown);
                Assert.Contains("label_num [label \"x2\"]", shown);

                // Setting the gem takes one from the bag (2 to 1). Socket 1 of the weapon holds
                // the very same instance, and the current gem's button turns to unload.
                shown = Do("click ChooseJewelPopup/bg/contentPanel/itemParent/ChangeJewelItem/btn_change");
                Assert.Same(ruby, jewels.EquipJewelDic[EquipPos.Weapon][1]);
                Assert.Equal(1, jewels.GetBagNum(1));
                Assert.Contains("label [label \"卸下\"]", Part(shown, "ChooseJewelPopup"));
                Assert.Contains("label_name [label \"" + ruby.Name + "\"]", Part(shown, "JewelEquipDetailPopup"));

                // Unloading returns it: the bag goes back to 2 and socket 1 is null.
                Do("click ChooseJewelPopup/bg/curJewel/btn_change");
                Assert.Null(jewels.EquipJewelDic[EquipPos.Weapon][1]);
                Assert.Equal(2, jewels.GetBagNum(1));
            });
        }

        [Fact]
        public void WornGemLeftOutOfTheBagByAReloadShowsAndUnloads()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                JewelManager jewels = Singleton<JewelManager>.Instance;
                WearNewWeapon(hero, EquipColor.Purple);
                jewels.AddJewel(1, 1);
                // Putting the only gem into socket 1 leaves a bag count of 0, which the reload
                // then drops as a key.
                Assert.True(jewels.EquipJewel(jewels.AllJewelList[1], EquipPos.Weapon, 1));
                // The save keeps no count of 0, so after a reload the worn gem has no bag entry.
                jewels.Load();
                Assert.False(jewels.JewelsBag.ContainsKey(1));

                Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Jewel");
                string shown = Part(Do("click BagWindow/bg/jewelPage/jewelList/JewelItem(Clone)"), "JewelDetailPopup");
                Assert.Contains("label_jewel [label \"一键卸下\"]", shown);

                // One-key unload still returns the gem to the bag (count 1), empties the socket
                // and closes the popup.
                Assert.DoesNotContain("JewelDetailPopup", Do("click JewelDetailPopup/bg/btn_jewel"));
                Assert.Equal(1, jewels.GetBagNum(1));
                Assert.Null(jewels.EquipJewelDic[EquipPos.Weapon][1]);
            });
        }

        [Fact]
        public void OneKeyUnloadHidesTheSlotLeftFromALargerWeapon()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                JewelManager jewels = Singleton<JewelManager>.Instance;
                WearNewWeapon(hero, EquipColor.Purple);
                jewels.AddJewel(1, 1);
                // The gem goes into socket 2 of the purple weapon before the blue one replaces it.
                Assert.True(jewels.EquipJewel(jewels.AllJewelList[1], EquipPos.Weapon, 2));
                // The one-socket weapon keeps the gem of the second socket until it is taken out.
                WearNewWeapon(hero, EquipColor.Blue);

                Do("click MenuFixWindow/bottom/btn_role");
                string shown = Part(Do("click HeroDetailWindow/bg/EquipInfo/Left/Weapon/jewelPanel"), "JewelEquipDetailPopup");
                // The detail popup still lists jewel2, as the gem remains stored under the weapon
                // slot's socket 2.
                Assert.Contains("jewel2", shown);

                // After one-key unload the gem is back in the bag and only jewel1 is listed.
                shown = Part(Do("click JewelEquipDetailPopup/bg/btn_oneKey"), "JewelEquipDetailPopup");
                Assert.Equal(1, jewels.GetBagNum(1));
                Assert.Contains("jewel1", shown);
                Assert.DoesNotContain("jewel2", shown);
            });
        }

        [Fact]
        public void ThreeGemsMergeIntoTheNextLevelAndTwoDoNot()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                JewelManager jewels = Singleton<JewelManager>.Instance;
                // Four gems: one merge uses three, leaving 1 plus 1 of the next level, and costs
                // gold equal to gem 1's Price.
                jewels.AddJewel(1, 4);
                JewelBaseInfo next = jewels.GetNextLevelJewel(jewels.AllJewelList[1]);
                float gold = hero.Gold;

                Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Jewel", "click BagWindow/bg/btn_jewelUp");
                string shown = Part(Do("click JewelGeneratePopup/bg/jewelList/JewelItem(Clone)"), "JewelGeneratePopup");
                Assert.Contains("label_generateTarget", shown);

                Do("click JewelGeneratePopup/bg/btn_generate");
                Assert.Equal(1, jewels.GetBagNum(1));
                Assert.Equal(1, jewels.GetBagNum(next.Id));
                Assert.Equal(gold - jewels.AllJewelList[1].Price, hero.Gold);

                // One left: the merge needs three.
                jewels.AddJewel(1, 1);
                jewels.AddJewelToMeltList(jewels.AllJewelList[1]);
                Assert.Contains("宝石数量不足3个！", Do("click JewelGeneratePopup/bg/btn_generate"));
                Assert.Equal(2, jewels.GetBagNum(1));
                Assert.Equal(1, jewels.GetBagNum(next.Id));
            });
        }

        [Fact]
        public void CostumeDetailAndShowPopupsShowTheCostume()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                FashionInfo hood = Singleton<FashionManager>.Instance.GetFashionCopy(1);
                // One copy is worn as the helmet and another put in the bag, so both the hero
                // screen and the bag have a costume to open.
                hero.BodyFashionList[FashionPos.Helmet] = hood;
                hero.BagFashionList.Add(Singleton<FashionManager>.Instance.GetFashionCopy(1));

                // efSwitch turns the hero screen to the costume side, where the Helmet slot opens
                // the detail popup.
                Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/btn_efSwitch");
                string shown = Part(Do("click HeroDetailWindow/bg/FashionInfo/Left/Helmet"), "FashionDetailPopup");
                Assert.Contains("fashionName [label \"" + hood.FaName + "\"]", shown);
                Assert.Contains("btn_changeFashion", shown);
                shown = Do("click FashionDetailPopup/bg/btn_changeFashion");
                Assert.Contains("ChangeFashionPopup", shown);

                shown = Part(Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Fashion", "click BagWindow/bg/fashionPage/fashionList/FashionItem"), "FashionShowPopup");
                Assert.Contains("fashionName [label \"" + hood.FaName + "\"]", shown);
                // Closing the show popup removes it from the dump.
                Assert.DoesNotContain("FashionShowPopup", Do("click FashionShowPopup/bg/btn_close"));
            });
        }

        [Fact]
        public void AccountPopupRenamesForTheDiamondFee()
        {
            GamePlayer.InFreshGame(static () =>
            {
                HeroInfo hero = Boot();
                int price = Singleton<CommonData>.Instance.ChangeNamePrice;
                // Diamonds are set to the price plus 5, so a paid rename leaves exactly 5.
                hero.Diamond = price + 5;

                string shown = Part(Do("click MenuFixWindow/top/headIcon"), "AccountDetailPopup");
                Assert.Contains("label_nameTitle [label \"" + hero.UserHeroName + "\"]", shown);
                Assert.Contains("label_heroType [label \"骑士\"]", shown);

                shown = Part(Do("click AccountDetailPopup/bg/btn_changeName"), "ChangeNamePopup");
                Assert.Contains("label_price [label \"" + price + "\"]", shown);
                // An empty name is refused before any fee.
                Assert.Contains("名字不能为空", Do("click ChangeNamePopup/bg/btn_go"));

                // Half a second of game time passes before the new name and the diamonds are read.
                Do("type ChangeNamePopup/bg/name_input Arthur", "click ChangeNamePopup/bg/btn_go", "wait 0.5");
                Assert.Equal("Arthur", hero.UserHeroName);
                Assert.Equal(5, (int)hero.Diamond);
                shown = GamePlayer.Show();
                Assert.DoesNotContain("ChangeNamePopup", shown);
                Assert.Contains("label_nameTitle [label \"Arthur\"]", Part(shown, "AccountDetailPopup"));

                Do("click AccountDetailPopup/bg/btn_changeName", "type ChangeNamePopup/bg/name_input Lancelot");
                // The second attempt finds only 5 diamonds, is refused, and the name stays.
                Assert.Contains("钻石不足！", Do("click ChangeNamePopup/bg/btn_go"));
                Assert.Equal("Arthur", hero.UserHeroName);
            });
        }
    }
}
