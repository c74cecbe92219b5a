/*
 * Checks three small popups. The item source popup opens from a pet feed the hero has none of; it
 * can buy one for diamonds and sends the player to the map. The reward tips popup shows name,
 * owned count and description for an item and for pet fragments. The account popup's QQ binding
 * starts a platform sign-in. Each test boots in a fresh game and drives the screens with click
 * paths, then compares the shown text and the hero's counts.
 */
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Where an item comes from (reached from a pet feed the player has none of), the reward tips,
    /// and the account's binding bar.
    /// </summary>
    public class HeroSourceTests
    {
        [Fact]
        public void PetFeedSourceBuysOneForDiamondsAndLeadsToTheMap()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                ItemInfo feed = Singleton<ItemManager>.Instance.GetItemInfo(30);
                // Five diamonds is less than the price of one feed, so the first buy is refused.
                hero.Diamond = 5;

                // Opens the first pet's cultivate window, then the source popup of the first feed
                // slot.
                string shown = GamePlayer.Do("click MenuFixWindow/bottom/btn_pet", "wait 0.2", "click PetWindow/slots/slot1/unlocked/equiped/petIcon", "wait 0.2",
                    "click PetCultivateWindow/contentBg/itemLevel/feed1/curse");
                Assert.Contains("label_itemName [label \"Small Pet Feed\"]", shown);
                Assert.Contains("label_curNum [label \"0\"]", shown);
                Assert.Contains("label_diamondTip [label \"10 购买一个\"]", shown);
                Assert.Contains("label_commonTip [label \"击败关卡首领时掉落\"]", shown);

                // The refused buy leaves both the feed count and the diamonds unchanged.
                Assert.Contains("钻石不足！", GamePlayer.Do("click ItemFromDetailPopup/bg/fromDiamondTip/btn_diamondTip"));
                Assert.Equal(0, (int)hero.ItemInfoList[feed]);
                Assert.Equal(5, (int)hero.Diamond);

                // 25 diamonds buys one feed at 10, leaving 15. The popup's own count label updates
                // to 1.
                hero.Diamond = 25;
                shown = GamePlayer.Do("click ItemFromDetailPopup/bg/fromDiamondTip/btn_diamondTip");
                Assert.Contains("购买成功！", shown);
                Assert.Contains("label_curNum [label \"1\"]", shown);
                Assert.Equal(1, (int)hero.ItemInfoList[feed]);
                Assert.Equal(15, (int)hero.Diamond);

                // The common source button closes the popup and opens the big map.
                GamePlayer.Do("click ItemFromDetailPopup/bg/btn_commonTip");
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("ItemFromDetailPopup"));
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("BigMapWindow"));
            });
        }

        [Fact]
        public void RewardTipsShowNameCountAndDescription()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                ItemInfo stone = Singleton<ItemManager>.Instance.GetItemInfo(EquipRefineManager.RankUpItemId);
                Singleton<ItemManager>.Instance.AddItem(EquipRefineManager.RankUpItemId, 4);
                // The reward carries a count of 2, but the owned-count label shows the 4 in the
                // bag, not the reward's count.
                MMUIManager.Instance.OpenWindow("EDCommonTipsPopup", MMUIHelper.Hash("ThisReward", new CommonRewardData(CommonRewardType.Item, stone, 2)));
                string shown = GamePlayer.Show();
                Assert.Contains("label_name [label \"Refine Stone\"]", shown);
                Assert.Contains("label_ownNum [label \"持有数量:  4\"]", shown);
                Assert.Contains("label_describe [label \"Used to refine equipment.\"]", shown);
                Assert.Contains("RewardIcon(Clone)", shown);

                // Pet 2 is the owl; adding three of its fragments gives the fragment count shown
                // below.
                PetInfo owl = Singleton<PetManager>.Instance.AllPetList[2];
                Singleton<PetManager>.Instance.AddPetFrag(2, 3);
                // The same popup is reopened with a pet-fragment reward, so its labels switch to
                // the fragment wording.
                MMUIManager.Instance.OpenWindow("EDCommonTipsPopup", MMUIHelper.Hash("ThisReward", new CommonRewardData(CommonRewardType.PetFrag, owl, 1)));
                shown = GamePlayer.Show();
                Assert.Contains("label_name [label \"Wind Owl\"]", shown);
                Assert.Contains("label_ownNum [label \"碎片数量:  3\"]", shown);
                Assert.Contains("label_describe [label \"An owl that rides the wind beside its hero.\"]", shown);
                // After the reopen the reward area holds exactly one reward item.
                Assert.Single(MMUIHelper.FindDeepChild(MMUIManager.Instance.GetWindow("EDCommonTipsPopup").Window.gameObject, "rewarditem").GetComponentsInChildren<ActivityRewardItemUI>());
            });
        }

        [Fact]
        public void AccountBindingAsksThePlatformToSignInThroughQQ()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // Clicking the head icon opens the account popup, whose binding bar contains the
                // wechat button.
                Assert.Contains("binding_wechat", GamePlayer.Do("click MenuFixWindow/top/headIcon"));
                Assert.False(IxdeZo.UI.LoginWindowUI.IsBinding);

                // The QQ button marks binding as under way and makes the Java-side QQLogin call
                // that Calls records.
                GamePlayer.Do("click AccountDetailPopup/bg/binding/binding_qq");
                Assert.True(IxdeZo.UI.LoginWindowUI.IsBinding);
                Assert.Contains("QQLogin()", UnityEngine.AndroidJavaObject.Calls);

                // Closing the popup removes the binding bar from the dump.
                Assert.DoesNotContain("binding_wechat", GamePlayer.Do("click AccountDetailPopup/bg/binding/btn_close"));
            });
        }
    }
}
