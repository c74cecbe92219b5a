/*
 * Draws the adventure board from AdventureManager's state and runs the throws. The board is
 * redrawn on OnWindowOpen and on a "RefreshAdventure" message on the "Data" channel: dice count,
 * position, square sprite and pending event count. A throw button first asks the manager for the
 * results and then plays the dice animation. Only the animation's callback refreshes the board and
 * opens the next popup, so the board does not move ahead of the dice. A single throw can lead to a
 * fight popup, a reward popup and the dragon wish popup; a ten-fold throw ends in the ten-reward
 * list.
 */
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The adventure board: a single or ten-fold dice throw walks the board, and the squares it
    /// lands on give their rewards, start a fight or wait as events.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class AdventureWindowUI : MMUIBaseWindow
    {
        private GameObject btn_back;
        private GameObject btn_single;
        private GameObject btn_ten;
        private UILabel label_dice;
        private UILabel label_grid;
        private UILabel label_events;
        private UISprite sprite_grid;
        /// <summary>
        /// Dice animation component; its callbacks are where the board redraw and the popups
        /// happen.
        /// </summary>
        private DiceAniController dice;

        public override void LoadContent()
        {
            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            btn_single = MMUIHelper.FindDeepChild(gameObject, "btn_single").gameObject;
            btn_ten = MMUIHelper.FindDeepChild(gameObject, "btn_ten").gameObject;
            label_dice = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_dice");
            label_grid = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_grid");
            label_events = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_events");
            sprite_grid = MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_grid");
            dice = MMUIHelper.FindDeepChild<DiceAniController>(gameObject, "dice");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
            UIEventListener.Get(btn_single).onClick = OnSingleButtonClick;
            UIEventListener.Get(btn_ten).onClick = OnTenButtonClick;
        }

        public override void InitEventListener()
        {
            // Listens on the shared "Data" channel. RemoveEventListener drops the same handler, so
            // it is not left on the message manager.
            MessageManager.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        private void EventHandler(string key, Hashtable hash)
        {
            // Skips the redraw while the window is hidden; OnWindowOpen redraws anyway when the
            // window shows again.
            if (key == "RefreshAdventure" && gameObject.activeSelf)
            {
                RefreshUI();
            }
        }

        public override void OnWindowOpen(Hashtable values, MMUIWindowInfo info)
        {
            base.OnWindowOpen(values, info);
            RefreshUI();
        }

        public void RefreshUI()
        {
            AdventureManager manager = Singleton<AdventureManager>.Instance;
            label_dice.text = "x" + manager.DiceNum;
            // Position is shown one-based: CurGridId 0 on a 30-square board reads "1/30" followed
            // by the square type.
            label_grid.text = (manager.CurGridId + 1) + "/" + manager.GridList.Count + " " + manager.CurGrid.GridType;
            sprite_grid.spriteName = manager.CurGrid.SpriteName;
            label_events.text = manager.CachedEvents.Count.ToString();
        }

        private void OnSingleButtonClick(GameObject btn)
        {
            // A null list means the manager refused the throw; the click then only shows a short
            // message and plays no animation.
            List<ThrowResult> results = Singleton<AdventureManager>.Instance.ThrowDice(1, false);
            if (results == null)
            {
                MessageHelper.ShowShortMessage("骰子不足");
                return;
            }
            ThrowResult result = results[0];
            // The callback captures this throw's result and runs once the roll delay is over.
            dice.PerformSingleAni(result.DiceNum, () => OnSingleThrowEnd(result));
        }

        private void OnSingleThrowEnd(ThrowResult result)
        {
            RefreshUI();
            // A fight square opens the fight popup with the result in place of the reward popup.
            // Any other square shows its cached reward only when it has one.
            if (result.GridType == AdvGridType.Fight)
            {
                MMUIManager.Instance.OpenWindow("AdvFightPopup", MMUIHelper.Hash("result", result));
            }
            else if (result.CachedReward != null)
            {
                RewardHelper.ShowCommonRewardPopup(new[] { result.CachedReward });
            }
            // Checked apart from the square type, so a special throw opens the wish popup as well
            // as any fight or reward popup.
            if (result.IsSpecial)
            {
                dice.ShowSpecialDice();
                MMUIManager.Instance.OpenWindow("DragonWishPopup");
            }
        }

        private void OnTenButtonClick(GameObject btn)
        {
            // Same refusal check as the single throw: when the list is null, nothing animates.
            List<ThrowResult> results = Singleton<AdventureManager>.Instance.ThrowDice(10, true);
            if (results == null)
            {
                MessageHelper.ShowShortMessage("骰子不足");
                return;
            }
            if (results.Exists(t => t.IsSpecial))
            {
                dice.ShowSpecialDice();
            }
            // Only the dice numbers go to the animation; the full results list reaches the popup
            // once the roll ends.
            dice.PerformTenAni(results.ConvertAll(t => t.DiceNum).ToArray(), () =>
            {
                RefreshUI();
                MMUIManager.Instance.OpenWindow("AdvTenRewardPopup", MMUIHelper.Hash("results", results));
            });
        }

        private void OnBackButtonClick(GameObject btn)
        {
            // Closing this window and then opening the castle window switches back to the castle
            // screen.
            MMUIManager.Instance.CloseWindow("AdventureWindow");
            MMUIManager.Instance.OpenWindow("CastleWindow");
        }
    }
}
