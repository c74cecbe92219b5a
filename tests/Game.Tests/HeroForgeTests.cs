using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The forge reached from the bag: making a piece refused without melt value, melting the
    /// bag's pieces into melt value (after the question a new piece asks), then making the first
    /// offer.
    /// </summary>
    public class HeroForgeTests
    {
        [Fact]
        public void ForgeMeltsBagPiecesAndMakesAnOffer()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                hero.ForceAddEquipToBag(Singleton<EquipManager>.Instance.CreateEquip(1, EquipColor.Purple, false, EquipPos.Weapon), true);

                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "wait 0.2", "click BagWindow/bg/btn_melt", "wait 0.2", "click MeltWindow/bg/topButton/btn_make");
                Assert.Contains("label_meltValue [label \"100\"]", shown);
                Assert.Contains("熔炼值不足！", GamePlayer.Do("click MeltWindow/bg/makePage/makeEquip1/btn_startMake"));
                Assert.Single(hero.BagEquipList);

                // A new piece among them: the forge asks first whether to wear it; no melts them.
                Assert.Contains("有更好的装备，是否先更换？", GamePlayer.Do("click MeltWindow/bg/topButton/btn_melt", "wait 0.1", "click MeltWindow/bg/meltPage/btn_startMelt"));
                shown = GamePlayer.Do("click NormalMessagePopup/bg/btn_no");
                Assert.Contains("获得 熔炼值 x160", shown);
                Assert.Contains("des_noEquip [label \"背包里没有可熔炼的装备\"]", shown);
                Assert.Empty(hero.BagEquipList);
                Assert.Equal(160, (int)hero.MeltValue);

                shown = GamePlayer.Do("click MeltWindow/bg/topButton/btn_make", "wait 0.1", "click MeltWindow/bg/makePage/makeEquip1/btn_startMake");
                Assert.Contains("打造成功!", shown);
                Assert.Equal(60, (int)hero.MeltValue);
                Assert.Single(hero.BagEquipList);
            });
        }
    }
}
