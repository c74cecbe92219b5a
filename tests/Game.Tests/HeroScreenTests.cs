/*
 * Walks the hero screens reached from the main menu's bottom buttons by clicking paths and reading
 * the text dump that the "show" command returns. The local Do runs commands, waits a moment and
 * returns that dump. Part then cuts the dump from a window's name onward, so the asserts look at
 * that window rather than at text from windows listed before it. Each test first puts gear, items,
 * costumes or jewels on the current hero, then clicks through the screens and compares the labels
 * with values read from the hero.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hero screens reached from the main menu's tabs: hero detail, the bag's four tabs, and
    /// an equip swap through the change popup of a worn slot, and a costume put on the same way.
    /// </summary>
    public class HeroScreenTests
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
        /// Runs each command in order, then waits 0.2 before showing, so a screen opened by the
        /// last click has drawn when the dump is taken.
        /// </summary>
        static string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Player.Program.Command(command);
            }
            Player.Program.Command("wait 0.2");
            return Player.Program.Command("show");
        }

        /// <summary>
        /// Returns the dump from the first occurrence of the given name to the end, so windows
        /// listed later are still included. The test fails with a message if the name is absent.
        /// </summary>
        static string Part(string shown, string from)
        {
            int start = shown.IndexOf(from);
            Assert.True(start >= 0, from + " not shown");
            return shown.Substring(start);
        }

        /// <summary>
        /// Makes a fresh weapon of the given colour, always passing 10 as the first argument.
        /// </summary>
        static EquipInfo Weapon(EquipColor color)
        {
            return Singleton<EquipManager>.Instance.CreateEquip(10, color, false, EquipPos.Weapon);
        }

        [Fact]
        public void RoleTabShowsTheAttributesAndTheWornGear()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                EquipInfo weapon = Weapon(EquipColor.Purple);
                hero.ForceAddEquipToBag(weapon, true);
                hero.WearEquip(weapon);

                // The role button opens the hero detail window on its first attribute page.
                string shown = Part(Do("click MenuFixWindow/bottom/btn_role"), "HeroDetailWindow");
                Assert.Contains("label_strength [label \"" + hero.FinalFLAttribute.Strength.ToString("0") + "\"]", shown);
                Assert.Contains("label_fight [label \"" + hero.TotalPower + "\"]", shown);
                // A newly created weapon shows "+0 " before its name in the worn slot.
                Assert.Contains("label_level [label \"+0 " + weapon.Name + "\"]", shown);
                Assert.Contains("frame [sprite kuang_0]", shown);
                // The first page shows no slAttri part; the detailed page below drops flAttri
                // instead.
                Assert.DoesNotContain("slAttri", shown);

                // The arrow turns the page to the detailed attributes.
                shown = Part(Do("click HeroDetailWindow/bg/detailAttri"), "HeroDetailWindow");
                Assert.Contains("label_phyAtk [label \"" + hero.FinalAttribute.PhyAttack.ToString("0") + "\"]", shown);
                Assert.Contains("label_hp [label \"" + hero.FinalAttribute.HP.ToString("0") + "\"]", shown);
                Assert.DoesNotContain("flAttri", shown);
            });
        }

        [Fact]
        public void BagTabsShowTheInventory()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                EquipInfo weapon = Weapon(EquipColor.Purple);
                hero.ForceAddEquipToBag(weapon, true);
                // Seven of item 1, one costume and two of jewel 1 fill the other tabs.
                Singleton<ItemManager>.Instance.AddItem(1, 7);
                hero.BagFashionList.Add(Singleton<FashionManager>.Instance.GetFashionCopy(1));
                Singleton<JewelManager>.Instance.AddJewel(1, 2);

                string shown = Part(Do("click MenuFixWindow/bottom/btn_bag"), "BagWindow");
                Assert.Contains("btn_Equip [sprite 5.7_button_1]", shown);
                // The count shows the single weapon against the bag's size of 30.
                Assert.Contains("valueLabel [label \"1/30\"]", shown);
                Assert.Contains("EquipItem", shown);
                Assert.Contains("level [label \"Lv " + weapon.DisplayLevel + "\"]", shown);
                Assert.DoesNotContain("des_noEquip", shown);

                shown = Part(Do("click BagWindow/bg/topButton/btn_Item"), "BagWindow");
                Assert.Contains("btn_Item [sprite 5.7_button_1]", shown);
                Assert.Contains("num [label \"7\"]", shown);
                // The item tab replaces the equipment list rather than adding to it.
                Assert.DoesNotContain("EquipItem", shown);

                shown = Part(Do("click BagWindow/bg/topButton/btn_Fashion"), "BagWindow");
                Assert.Contains("label_name [label \"Red Hood\"]", shown);

                shown = Part(Do("click BagWindow/bg/topButton/btn_Jewel"), "BagWindow");
                Assert.Contains("btn_Jewel [sprite 5.7_button_1]", shown);
                Assert.Contains("JewelItem", shown);
                Assert.Contains("num [label \"2\"]", shown);
                Assert.Contains("btn_jewelUp", shown);
                Assert.DoesNotContain("btn_melt", shown);

                // A jewel of the bag shows its detail with the count owned.
                shown = Part(Do("click BagWindow/bg/jewelPage/jewelList/JewelItem(Clone)"), "JewelDetailPopup");
                Assert.Contains("jewelName [label \"" + Singleton<JewelManager>.Instance.AllJewelList[1].Name, shown);
                Assert.Contains("label_num [label \"2\"]", shown);
            });
        }

        [Fact]
        public void ChangeEquipPopupSwapsTheWornWeapon()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                EquipInfo first = Weapon(EquipColor.Blue);
                EquipInfo second = Weapon(EquipColor.Purple);
                hero.ForceAddEquipToBag(first, true);
                hero.ForceAddEquipToBag(second, true);
                hero.WearEquip(first);
                // The attack with the first weapon worn, compared after the swap.
                float attack = hero.FinalAttribute.PhyAttack;

                Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/detailAttri");
                // Clicking the worn weapon slot opens the change popup, which lists both the worn
                // piece and the bag piece.
                string shown = Part(Do("click HeroDetailWindow/bg/EquipInfo/Left/Weapon"), "ChangeEquipPopup");
                Assert.Contains("curEquip", shown);
                Assert.Contains(first.Name + "[-] Lv" + first.DisplayLevel, shown);
                Assert.Contains(second.Name + "[-] Lv" + second.DisplayLevel, shown);

                // The first entry of the available list is the purple weapon, so its button wears
                // that weapon in place of the blue one.
                shown = Do("click ChangeEquipPopup/bg/availableEquipList/itemParent/ChangeEquipItem/btn_loadOrUnload");
                Assert.DoesNotContain("ChangeEquipPopup", shown);
                // Same checks identity: the very object from the bag is now in the weapon slot.
                Assert.Same(second, hero.EquipedList[EquipPos.Weapon]);
                Assert.True(hero.BagEquipList.Contains(first));
                Assert.NotEqual(attack, hero.FinalAttribute.PhyAttack);
                // The detail window underneath has refreshed with the new name and attack.
                Assert.Contains("label_level [label \"+0 " + second.Name + "\"]", Part(shown, "HeroDetailWindow"));
                Assert.Contains("label_phyAtk [label \"" + hero.FinalAttribute.PhyAttack.ToString("0") + "\"]", Part(shown, "HeroDetailWindow"));
            });
        }

        [Fact]
        public void ChangeFashionPopupPutsOnACostume()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                FashionInfo hood = Singleton<FashionManager>.Instance.GetFashionCopy(1);
                hero.BagFashionList.Add(hood);

                // The switch button turns the detail window to its costume page, whose slots open
                // the costume change popup.
                Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/btn_efSwitch");
                string shown = Part(Do("click HeroDetailWindow/bg/FashionInfo/Left/Helmet"), "ChangeFashionPopup");
                Assert.Contains("label_fTitle", shown);
                Assert.Contains(hood.FaName, shown);

                shown = Do("click ChangeFashionPopup/bg/availableFashionList/itemParent/ChangeFashionItem/btn_loadOrUnload");
                Assert.DoesNotContain("ChangeFashionPopup", shown);
                // The hood object itself is now worn in the helmet slot.
                Assert.Same(hood, hero.BodyFashionList[FashionPos.Helmet]);
                Assert.Contains("label_name [label \"" + hood.FaName + "\"]", Part(shown, "FashionInfo"));
            });
        }
}
}
