/*
 * Drives the bag, the item popup and the attribute window through the in-process game's click
 * commands, then checks both the shown text and the player's data. Each test runs inside
 * GamePlayer.InFreshGame. It boots, lets six seconds of play pass, seeds the hero with equipment,
 * items or experience through the managers, then clicks along paths of UI object names. The text
 * returned by GamePlayer.Do is cut with Part, so assertions look only at the window under test and
 * whatever follows it in the dump. The last test points two runs at one save folder, so the second
 * run loads what the first one saved.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.Guider;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The equipment detail of the bag with its ways on (refine, gems, change), using and selling
    /// a bag item, and the free attribute points a level-up gives, spent in the attribute window.
    /// </summary>
    public class EquipSellAttriTests
    {
        /// <summary>
        /// Starts the game in this process and lets six seconds of play pass, so the menus and
        /// User.Me.CurHero exist before a test touches them.
        /// </summary>
        static void Boot()
        {
            GamePlayer.BootInProcess();
            Player.Program.Command("wait 6");
        }

        /// <summary>
        /// Returns the shown text from the first occurrence of from to its end, and fails the test
        /// when from is absent. Anything after the window stays in the result, so later windows in
        /// the dump are still searched. Example: Part("a Bag x Sell y", "Sell") gives "Sell y".
        /// </summary>
        static string Part(string shown, string from)
        {
            int start = shown.IndexOf(from);
            Assert.True(start >= 0, from + " not shown");
            return shown.Substring(start);
        }

        /// <summary>The hero window's attribute button as shown, with its badge when it has one.</summary>
        static string AttriButton(string shown)
        {
            // Narrows the text to the hero window, then to its attribute button, and cuts it at
            // the skill button that follows, so a haveNew found here is on the attribute button
            // and not on a later one. If btn_skill is absent, Split returns the whole remainder.
            return Part(Part(shown, "HeroDetailWindow"), "btn_attri").Split("btn_skill")[0];
        }

        [Fact]
        public void BagEquipmentShowsItsDetailThenRefineGemsAndChange()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Two weapons of the same level: the blue one is worn and the purple one stays in
                // the bag. The first bag EquipItem is therefore expected to be the purple piece,
                // and the change popup has a piece to swap in.
                EquipInfo worn = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.Blue, false, EquipPos.Weapon);
                EquipInfo other = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.Purple, false, EquipPos.Weapon);
                hero.ForceAddEquipToBag(worn, true);
                hero.WearEquip(worn);
                hero.ForceAddEquipToBag(other, true);

                string shown = Part(GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/equipPage/equipList/EquipItem"), "EquipDetailPopup");
                // The name label wraps the name in the color code from EquipUIUtil and closes it
                // with [-], the label's colored-text markup.
                Assert.Contains("equipName [label \"[" + EquipUIUtil.GetColorString(EquipColor.Purple) + "]" + other.Name + "[-]\"]", shown);
                Assert.Contains("label_des [label \"" + other.Description + "\"]", shown);
                Assert.Contains("btn_change", shown);

                // A fresh piece's refine popup shows next level 1. Each popup is closed before the
                // detail popup's next button is clicked, so that click reaches the detail popup
                // again.
                shown = Part(GamePlayer.Do("click EquipDetailPopup/bg/btn_refine"), "RefinePopup");
                Assert.Contains("label_nextLevel [label \"1\"]", shown);
                GamePlayer.Do("click RefinePopup/bg/btn_close");

                // The gem popup names the worn piece, prefixed +0, even though the detail popup
                // was opened on the bag piece.
                shown = Part(GamePlayer.Do("click EquipDetailPopup/bg/btn_jewel"), "JewelEquipDetailPopup");
                Assert.Contains("+0 " + worn.Name, shown);
                GamePlayer.Do("click JewelEquipDetailPopup/bg/btn_close");

                shown = Part(GamePlayer.Do("click EquipDetailPopup/bg/btn_change"), "ChangeEquipPopup");
                Assert.Contains(other.Name + "[-] Lv" + other.DisplayLevel, shown);
                // Loading the listed piece puts other in the weapon slot and closes both the
                // change popup and the detail popup.
                shown = GamePlayer.Do("click ChangeEquipPopup/bg/availableEquipList/itemParent/ChangeEquipItem/btn_loadOrUnload");
                Assert.Same(other, hero.EquipedList[EquipPos.Weapon]);
                Assert.DoesNotContain("EquipDetailPopup", shown);
                Assert.DoesNotContain("ChangeEquipPopup", shown);
            });
        }

        [Fact]
        public void UseItemIsUsedThenSoldForItsPriceTimesTheCount()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Item 2's SellPrice prices the sale checked below.
                ItemInfo potion = Singleton<ItemManager>.Instance.GetItemInfo(2);
                Singleton<ItemManager>.Instance.AddItem(2, 5);
                int gold = hero.Gold;

                // The popup opens on the use tab with a count of 1 out of the 5 held.
                string shown = Part(GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Item", "click BagWindow/bg/itemPage/itemList/BagItem"), "SellItemPopup");
                Assert.Contains("tab_use [sprite 5.7_button_1]", shown);
                Assert.Contains("label_totalNum [label \"1/5\"]", shown);
                Assert.Contains("Label [label \"使用\"]", shown);
                // Confirming on the use tab uses one item: the count drops to 4 and the gold stays
                // the same.
                GamePlayer.Do("click SellItemPopup/bg/btn_confirm");
                Assert.Equal(4, Singleton<ItemManager>.Instance.GetItemNumById(2));
                Assert.Equal(gold, (int)hero.Gold);

                // Reopens the popup, switches to the sell tab and presses max, which selects the
                // whole remaining 4. The price label is then the unit SellPrice times 4.
                shown = Part(GamePlayer.Do("click BagWindow/bg/itemPage/itemList/BagItem", "click SellItemPopup/bg/tab_sell", "click SellItemPopup/bg/inBg/btn_max"), "SellItemPopup");
                Assert.Contains("label_totalNum [label \"4/4\"]", shown);
                Assert.Contains("label_price [label \"" + (potion.SellPrice * 4) + "\"]", shown);
                // Selling everything closes the popup, and the bag window shows no BagItem
                // afterwards.
                shown = GamePlayer.Do("click SellItemPopup/bg/btn_confirm");
                Assert.Equal(0, Singleton<ItemManager>.Instance.GetItemNumById(2));
                Assert.Equal(gold + potion.SellPrice * 4, (int)hero.Gold);
                Assert.DoesNotContain("SellItemPopup", shown);
                Assert.DoesNotContain("BagItem", Part(shown, "BagWindow"));
            });
        }

        [Fact]
        public void TwoPiecesOfASlotAreListedBestFirstAndTheWornOneOpensItsGems()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Two unworn weapons of the same level, one white and one purple. Nothing is worn,
                // so the change popup lists both.
                EquipInfo weak = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.White, false, EquipPos.Weapon);
                EquipInfo best = Singleton<EquipManager>.Instance.CreateEquip(10, EquipColor.Purple, false, EquipPos.Weapon);
                hero.ForceAddEquipToBag(weak, true);
                hero.ForceAddEquipToBag(best, true);

                string shown = Part(GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/equipPage/equipList/EquipItem", "click EquipDetailPopup/bg/btn_change"), "ChangeEquipPopup");
                // InRange with 0 as its lower bound checks two things: best's point label is
                // found, and it appears no later than weak's. In other words, the list runs best
                // first.
                Assert.InRange(shown.IndexOf("label_ePoint [label \"" + best.Point + "\"]"), 0, shown.IndexOf("label_ePoint [label \"" + weak.Point + "\"]"));
                // The first ChangeEquipItem is the one loaded, and the next assert expects it to
                // be best, so the list order decides which piece gets worn.
                GamePlayer.Do("click ChangeEquipPopup/bg/availableEquipList/itemParent/ChangeEquipItem/btn_loadOrUnload");
                Assert.Same(best, hero.EquipedList[EquipPos.Weapon]);

                // With best now worn, the bag's first EquipItem is weak. Its gem button still
                // shows the worn piece's name.
                shown = Part(GamePlayer.Do("click BagWindow/bg/equipPage/equipList/EquipItem", "click EquipDetailPopup/bg/btn_jewel"), "JewelEquipDetailPopup");
                Assert.Contains("+0 " + best.Name, shown);
            });
        }

        [Fact]
        public void ExpPotionsGiveTheirExperienceAndAJewelBoxItsJewel()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                hero.CurLevel = 10;
                // CurExp is read after the level is set, so the check below measures only what the
                // potions add.
                int exp = hero.CurExp;
                Singleton<ItemManager>.Instance.AddItem(2, 3);
                Singleton<ItemManager>.Instance.AddItem(26, 1);

                // BagItem#2 picks the BagItem entry that the check below expects to hold item 2.
                // Pressing max and then confirm uses all 3 at once.
                GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Item", "click BagItem#2",
                    "click SellItemPopup/bg/inBg/btn_max", "click SellItemPopup/bg/btn_confirm");
                Assert.Equal(exp + 3 * Singleton<ItemManager>.Instance.GetItemInfo(2).UsedValue, (int)hero.CurExp);

                // Once the potions are gone, the only BagItem clicked is item 26. Using it is
                // expected to add one jewel under index 1 to the jewel bag, and the jewel tab then
                // shows that jewel's sprite from AllJewelList[1].
                string shown = Part(GamePlayer.Do("click BagWindow/bg/itemPage/itemList/BagItem", "click SellItemPopup/bg/btn_confirm", "click BagWindow/bg/topButton/btn_Jewel"), "BagWindow");
                Assert.Equal(1, Singleton<JewelManager>.Instance.GetBagNum(1));
                Assert.Contains("JewelItem(Clone) [sprite " + JewelUIUtil.GetJewelSpriteName(Singleton<JewelManager>.Instance.AllJewelList[1]) + "]", shown);
            });
        }

        [Fact]
        public void AnItemThatCannotBeSoldIsRefused()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Item 26 is the item this test expects the sell tab to refuse.
                Singleton<ItemManager>.Instance.AddItem(26, 2);
                int gold = hero.Gold;

                // Confirming on the sell tab is expected to show the refusal text and keep the
                // popup open, with the item count and the gold unchanged.
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "click BagWindow/bg/topButton/btn_Item", "click BagWindow/bg/itemPage/itemList/BagItem",
                    "click SellItemPopup/bg/tab_sell", "click SellItemPopup/bg/btn_confirm");
                Assert.Contains("该道具无法出售！", shown);
                Assert.Contains("SellItemPopup", shown);
                Assert.Equal(2, Singleton<ItemManager>.Instance.GetItemNumById(26));
                Assert.Equal(gold, (int)hero.Gold);
            });
        }

        [Fact]
        public void LevelUpPointsSpentOnTwoAttributesAndConfirmed()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                // Marks the attribute module unlocked in the guider's list before the level-up and
                // the badge check below.
                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Attribute);
                // Adds exactly the experience the next level needs. The window then expects 5 free
                // points.
                hero.AddExp(hero.LvlUpNeedExp);
                // The final values are read before any points are spent, so later labels can be
                // compared against them plus the points.
                float strength = hero.FinalFLAttribute.Strength;
                float agility = hero.FinalFLAttribute.Agility;

                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_role");
                Assert.Contains("haveNew", AttriButton(shown));
                shown = Part(GamePlayer.Do("click HeroDetailWindow/bg/BottomButton/btn_attri"), "AddAttriWindow");
                Assert.Contains("label_leftPoint [label \"5\"]", shown);

                // Three strength points and two agility points spend all 5, after which the add
                // buttons disappear from the window.
                shown = Part(GamePlayer.Do("click AddAttriWindow/bg/attriList/Strength/add", "click AddAttriWindow/bg/attriList/Strength/add", "click AddAttriWindow/bg/attriList/Strength/add",
                    "click AddAttriWindow/bg/attriList/Agility/add", "click AddAttriWindow/bg/attriList/Agility/add"), "AddAttriWindow");
                Assert.Contains("label_leftPoint [label \"0\"]", shown);
                // Unsaved points show as the base value plus a green count. Example: strength 12
                // with three pending points shows "12 + [00FF00FF]3[-]".
                Assert.Contains("label_value [label \"" + strength.ToString("0") + " + [00FF00FF]3[-]\"]", shown);
                Assert.DoesNotContain(" add [", shown);
                // Back without confirming leaves the hero screen as it was; the points wait unsaved.
                Assert.Contains("label_strength [label \"" + strength.ToString("0") + "\"]", Part(GamePlayer.Do("click AddAttriWindow/bg/btn_back"), "HeroDetailWindow"));
                // Reopens the window after going back, with the pending points still in place.
                GamePlayer.Do("click HeroDetailWindow/bg/BottomButton/btn_attri");

                // Confirm folds the pending points into the values. The labels show strength+3 and
                // agility+2 without the green part, AddedAttribute.Strength holds 3, and
                // UnSavedAttriNum is 0.
                shown = Part(GamePlayer.Do("click AddAttriWindow/bg/btn_confirm"), "AddAttriWindow");
                Assert.Contains("label_value [label \"" + (strength + 3).ToString("0") + "\"]", shown);
                Assert.Contains("label_value [label \"" + (agility + 2).ToString("0") + "\"]", shown);
                Assert.Equal(3f, hero.AddedAttribute.Strength);
                Assert.Equal(0, (int)hero.UnSavedAttriNum);

                // Going back closes the window. With no free points left, the attribute button
                // loses its badge and the hero screen shows the raised strength.
                shown = GamePlayer.Do("click AddAttriWindow/bg/btn_back");
                Assert.DoesNotContain("AddAttriWindow", shown);
                Assert.DoesNotContain("haveNew", AttriButton(shown));
                Assert.Contains("label_strength [label \"" + (strength + 3).ToString("0") + "\"]", Part(shown, "HeroDetailWindow"));
            });
        }

        [Fact]
        public void AnUnconfirmedPointIsTakenBack()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                HeroInfo hero = User.Me.CurHero;
                hero.AddExp(hero.LvlUpNeedExp);
                float strength = hero.FinalFLAttribute.Strength;

                GamePlayer.Do("click MenuFixWindow/bottom/btn_role", "click HeroDetailWindow/bg/BottomButton/btn_attri");
                // One add leaves 4 free points and shows a minus button that can take the point
                // back.
                string shown = Part(GamePlayer.Do("click AddAttriWindow/bg/attriList/Strength/add"), "AddAttriWindow");
                Assert.Contains("label_leftPoint [label \"4\"]", shown);
                Assert.Contains(" minus [", shown);

                // Minus returns the point: 5 are free again, the minus button is gone, and the
                // final strength is unchanged.
                shown = Part(GamePlayer.Do("click AddAttriWindow/bg/attriList/Strength/minus"), "AddAttriWindow");
                Assert.Contains("label_leftPoint [label \"5\"]", shown);
                Assert.DoesNotContain(" minus [", shown);
                Assert.Equal(strength, hero.FinalFLAttribute.Strength);
                Assert.Equal(0, (int)hero.UnSavedAttriNum);
            });
        }

        [Fact]
        public void UnconfirmedPointsGoBackToTheFreeOnesAtTheNextStart()
        {
            // The save folder goes into an environment variable before both runs, so both fresh
            // games read and write the same save.
            System.Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
            GamePlayer.InFreshGame(static () =>
            {
                // Boots on the save rather than with BootInProcess, so the state written by
                // User.Me.Save is what the second run loads.
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                hero.AddExp(hero.LvlUpNeedExp);
                // Two strength points are saved through SaveAttri. The agility point added
                // afterwards is still unsaved when User.Me.Save writes the save.
                hero.AddAttri(FLAttri.Strength, 2);
                hero.SaveAttri();
                hero.AddAttri(FLAttri.Agility, 1);
                User.Me.Save();
            });
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                // The unsaved agility point is back among the free points: 5 from the level-up
                // minus the 2 saved leaves 3, and agility's added value is 0.
                Assert.Equal(3, (int)hero.LeftAttribute);
                Assert.Equal(2f, hero.AddedAttribute.Strength);
                Assert.Equal(0f, hero.AddedAttribute.Agility);
            });
        }
    }
}
