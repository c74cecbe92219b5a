/*
 * Drives the game's UI layer in process and reads the shown window tree as text through
 * GamePlayer.Show and Do, asserting on node names and label values. Most tests boot a fresh game
 * and wait six seconds of game time so the main menu is up before they open windows through
 * MMUIManager or by clicks. The soft guide test instead runs one save folder twice through
 * GamePlayer.Run, to see that a guide stays ended once ended. The loading test hooks the
 * load-progress event before booting so that it sees every UI progress report.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FensaVel.UI;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    /// <summary>The window manager, the message popups and the reward display.</summary>
    public class UiFrameworkTests
    {
        [Fact]
        public void RewardPopupShowsOneIconWithNameAndCountPerReward()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                int closed = 0;
                // Gold and an item should give two RewardIcon nodes; the callback counts closes
                // and must run once when the close button is pressed.
                RewardHelper.ShowCommonRewardPopup(new List<CommonRewardData>
                {
                    RewardHelper.GetCommonReward(CommonRewardType.Gold, 0, 100),
                    RewardHelper.GetCommonReward(CommonRewardType.Item, EquipRefineManager.RankUpItemId, 3)
                }, () => closed++);
                string screen = GamePlayer.Show();
                Assert.Equal(2, Regex.Matches(screen, "RewardIcon").Count);
                Assert.Contains("label_name [label \"x100\"]\n          label_detail [label \"金币\"]", screen);
                Assert.Contains("label_name [label \"x3\"]\n          label_detail [label \"Refine Stone\"]", screen);
                Player.Program.Command("click CommonRewardPopup/bg/btn_close");
                Assert.DoesNotContain("CommonRewardPopup", GamePlayer.Show());
                Assert.Equal(1, closed);
            });
        }

        [Fact]
        public void AClickOutsideClosesTheTipsButNotAChestWhileItOpens()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                // The later click lands on the popup's root node rather than a child; the tips
                // close and SignUpWindow stays under them.
                Assert.Contains("EDCommonTipsPopup", GamePlayer.Do("click MenuFixWindow/bottom/btn_castle", "click CastleWindow/btn_signUp", "click SignUpPrizeItem(Clone)#3"));
                string screen = GamePlayer.Do("click EDCommonTipsPopup");
                Assert.DoesNotContain("EDCommonTipsPopup", screen);
                Assert.Contains("SignUpWindow", screen);

                // The added chest brings up GeniusChestPopup, and the same kind of root click must
                // leave it open.
                Singleton<EDStageChestManager>.Instance.AddStageChest(new EDStageChestInfo(5, true, new List<CommonRewardData>()));
                Assert.Contains("GeniusChestPopup", GamePlayer.Do("click GeniusChestPopup"));
            });
        }

        [Fact]
        public void MessagePopupRunsItsActionOnYesOnlyAndAWindowOpensOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                int yes = 0;
                Action onYes = () => yes++;
                MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", "Buy it?", "action_yes", onYes));
                // The second open of the same window must not add an instance; the regex matches
                // only the node line at a two-space indent, so the name elsewhere in the tree is
                // not counted.
                MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", "Buy it?", "action_yes", onYes));
                string screen = GamePlayer.Show();
                Assert.Single(Regex.Matches(screen, "  NormalMessagePopup\n"));
                Assert.Contains("label_content [label \"Buy it?\"]", screen);
                // Closing through btn_close must not run action_yes; only btn_yes does, and either
                // way the popup goes away.
                Player.Program.Command("click NormalMessagePopup/bg/btn_close");
                Assert.Equal(0, yes);
                Assert.False(MMUIManager.Instance.IsWindowOpen("NormalMessagePopup"));

                MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", "Buy it?", "action_yes", onYes));
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                Assert.Equal(1, yes);
                Assert.DoesNotContain("NormalMessagePopup", GamePlayer.Show());

                // An unknown window name is expected to open nothing and not throw.
                MMUIManager.Instance.OpenWindow("NoSuchWindow");
                Assert.DoesNotContain("NoSuchWindow", GamePlayer.Show());
            });
        }

        [Fact]
        public void SoftGuideShowsOnItsStageAndEndsOnItsTargetsClick()
        {
            string save = GamePlayer.NewSaveFolder();
            // Splitting on blank lines gives screens[0] as the first show and screens[1] as the
            // show after the fight button is clicked.
            string[] screens = GamePlayer.Run(save, "wait 7", "show", "click MenuFixWindow/bottom/btn_fight", "wait 0.2", "show").Split("\n\n");
            Assert.Contains("GuiderPanel\n    Arrow_fight(Clone)\n      arrow [sprite guide_arrow]", screens[0]);
            Assert.DoesNotContain("Arrow_fight", screens[1]);
            // This second run uses the same save folder, so a guide ended by the click must stay
            // ended when the game starts again.
            Assert.DoesNotContain("Arrow_fight", GamePlayer.Run(save, "wait 7", "show"));
        }

        [Fact]
        public void LoadingShowsItsProgressThenTheGameStarts()
        {
            GamePlayer.InFreshGame(static () =>
            {
                List<string> seen = new List<string>();
                // Subscribed before BootInProcess so no UI report is missed; each one records its
                // progress and whether LoadingPopup was open at that moment.
                IxdeZo.Utils.Singleton<IxdeZo.UI.LoadProgressEvent>.Instance.OnLoadProgress += (progress, name) =>
                {
                    if (name == "UI")
                        seen.Add(progress + (MMUIManager.Instance.IsWindowOpen("LoadingPopup") ? " loading" : ""));
                };
                GamePlayer.BootInProcess();
                GamePlayer.WaitFor(() => MMUIManager.Instance.IsWindowOpen("MenuFixWindow"));
                Assert.True(seen.Count > 1);
                Assert.All(seen, s => Assert.EndsWith(" loading", s));
                // The last UI report starts with 1, so progress reached 1 while the loading popup
                // was still open, and the popup is gone once MenuFixWindow shows.
                Assert.StartsWith("1 ", seen[seen.Count - 1]);
                Assert.False(MMUIManager.Instance.IsWindowOpen("LoadingPopup"));
            });
        }
    }
}
