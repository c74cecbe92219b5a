/*
 * Checks gold refining of a worn weapon through the refine popup: each level costs more gold, and
 * a refine is refused when gold is short or when it would pass the hero's level. It also checks
 * that the strengthen popup's shortcuts close it, either opening their own screen or refusing with
 * a message. Each test runs inside GamePlayer.InFreshGame, boots in process and waits before
 * touching game state.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Refining a worn weapon's position with gold: each level dearer, refused without the gold
    /// and past the hero's level; the strengthen shortcuts.
    /// </summary>
    public class HeroRefineTests
    {
        [Fact]
        public void RefineTakesGoldUpToTheHeroLevel()
        {
            // The whole test runs inside a fresh game, so state set here does not carry into other
            // tests.
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                EquipInfo weapon = Singleton<EquipManager>.Instance.CreateEquip(1, EquipColor.Blue, false, EquipPos.Weapon);
                hero.ForceAddEquipToBag(weapon, true);
                hero.WearEquip(weapon);
                // Level 2 caps the refine level at 2, and 250 gold pays exactly the first two
                // levels: 250 - 100 = 150, then 150 - 150 = 0.
                hero.CurLevel = 2;
                hero.Gold = 250;
                RefineInfo refine = hero.PosRefineData[EquipPos.Weapon];

                // The popup receives the weapon through a hashed parameter, not through the hero's
                // slot.
                MMUIManager.Instance.OpenWindow("RefinePopup", MMUIHelper.Hash("EquipInfo", weapon));
                string shown = GamePlayer.Show();
                Assert.Contains("label_nextLevel [label \"1\"]", shown);
                Assert.Contains("label_cost [label \"100\"]", shown);
                Assert.Contains("attriName", shown);

                shown = GamePlayer.Do("click RefinePopup/bg/normalRefine/btn_refine");
                Assert.Equal(1, refine.CurLevel);
                Assert.Equal(150, (int)hero.Gold);
                Assert.Contains("label_cost [label \"150\"]", shown);

                GamePlayer.Do("click RefinePopup/bg/normalRefine/btn_refine");
                Assert.Equal(2, refine.CurLevel);
                // Gold is now 0 after the two paid levels, so the third press is refused for gold
                // and the level stays at 2.
                Assert.Contains("金币不足！", GamePlayer.Do("click RefinePopup/bg/normalRefine/btn_refine"));
                Assert.Equal(2, refine.CurLevel);

                // With plenty of gold the only bar left is the hero's level: refine level 2
                // already equals hero level 2.
                hero.Gold = 1000;
                Assert.Contains("精炼等级不能超过人物等级!", GamePlayer.Do("click RefinePopup/bg/normalRefine/btn_refine"));
                Assert.Equal(2, refine.CurLevel);
                // A refused refine takes no gold.
                Assert.Equal(1000, (int)hero.Gold);
            });
        }

        [Fact]
        public void StrengthenShortcutsOpenTheirScreenAndClose()
        {
            // Each shortcut closes the strengthen popup whether or not its target opens, so the
            // popup is reopened before the second click.
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                MMUIManager.Instance.OpenWindow("StrengthenPopup");
                GamePlayer.Do("click StrengthenPopup/bg/btn_strengthenHero");
                Assert.True(MMUIManager.Instance.IsWindowOpen("HeroDetailWindow"));
                Assert.False(MMUIManager.Instance.IsWindowOpen("StrengthenPopup"));

                MMUIManager.Instance.OpenWindow("StrengthenPopup");
                // The genius module opens later in play: its shortcut says so.
                Assert.Contains("天赋尚未开启！", GamePlayer.Do("click StrengthenPopup/bg/btn_genius"));
                Assert.False(MMUIManager.Instance.IsWindowOpen("GeniusWindow"));
                Assert.False(MMUIManager.Instance.IsWindowOpen("StrengthenPopup"));
            });
        }
    }
}
