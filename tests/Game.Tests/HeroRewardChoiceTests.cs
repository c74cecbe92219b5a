/*
 * Checks opening several reward-choice boxes at once from the bag. The popup refuses to open
 * anything until a reward is picked, and then pays the chosen reward once for each box opened.
 * Three boxes go into the bag, and the test reads the hero's item counts before and after.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A choice box opened many at once from the bag: refused with no reward chosen, then the
    /// chosen reward comes once per box opened.
    /// </summary>
    public class HeroRewardChoiceTests
    {
        [Fact]
        public void ManyChoiceBoxesGiveTheChosenRewardTimesTheCount()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                ItemInfo box = Singleton<ItemManager>.Instance.GetItemInfo(41);
                // Three boxes give the popup a count to reach: the label reads chosen over owned.
                Singleton<ItemManager>.Instance.AddItem(41, 3);
                ItemInfo stone = Singleton<ItemManager>.Instance.GetItemInfo(EquipRefineManager.RankUpItemId);

                // The boxes are the only entry on the bag's item tab, so clicking its BagItem
                // opens the choice popup.
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_bag", "wait 0.2", "click BagWindow/bg/topButton/btn_Item", "wait 0.2", "click BagWindow/bg/itemPage/itemList/BagItem");
                Assert.Contains("label_itemName [label \"Supply Choice Box\"]", shown);
                Assert.Contains("label_totalNum [label \"0/3\"]", shown);

                // Without a chosen reward the popup shows a message and all three boxes stay in
                // the bag.
                Assert.Contains("请选择一个奖励！", GamePlayer.Do("click ChooseManyRewardPopup/bg/btn_sell"));
                Assert.Equal(3, (int)hero.ItemInfoList[box]);

                // Picks the first reward, then max sets the amount to all three boxes.
                GamePlayer.Do("click ChooseManyRewardPopup/bg/rewardPanel/oneReward1/choosebg", "click ChooseManyRewardPopup/bg/inBg/btn_max");
                Assert.Contains("label_totalNum [label \"3/3\"]", GamePlayer.Show());
                GamePlayer.Do("click ChooseManyRewardPopup/bg/btn_sell");
                // Six stones from three boxes means two stones per box for the first reward.
                Assert.Equal(6, (int)hero.ItemInfoList[stone]);
                // Every box is spent, and the popup closes once it has paid out.
                Assert.Equal(0, (int)hero.ItemInfoList[box]);
                Assert.False(MMUIManager.Instance.IsWindowOpen("ChooseManyRewardPopup"));
            });
        }
    }
}
