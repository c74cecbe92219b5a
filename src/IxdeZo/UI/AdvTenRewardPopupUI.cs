/*
 * Lists what a ten-fold throw gave, one text line per throw. LoadContent finds the close button
 * and the labels reward1 to reward10 once. OnInitialize binds the close button. Each OnWindowOpen
 * reads the "results" list from the open hash and fills the labels in the list's order, hiding
 * every label past the list's count.
 */
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// What a ten-fold throw gave: one line a throw, its number, its square and its reward.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class AdvTenRewardPopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// Fixed number of label slots; results past the tenth are not shown.
        /// </summary>
        private const int LineCount = 10;

        private GameObject btn_close;
        private UILabel[] rewardLines = new UILabel[LineCount];

        public override void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            for (int i = 0; i < LineCount; i++)
            {
                rewardLines[i] = MMUIHelper.FindDeepChild<UILabel>(gameObject, "reward" + (i + 1));
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = (go) => MMUIManager.Instance.CloseWindow("AdvTenRewardPopup");
        }

        public override void OnWindowOpen(Hashtable values, MMUIWindowInfo info)
        {
            base.OnWindowOpen(values, info);
            List<ThrowResult> results = values["results"] as List<ThrowResult>;
            for (int i = 0; i < LineCount; i++)
            {
                bool has = i < results.Count;
                rewardLines[i].gameObject.SetActive(has);
                if (has)
                {
                    ThrowResult result = results[i];
                    // A line holds the dice number, the square type and the reward text, or "-"
                    // when the throw cached no reward.
                    rewardLines[i].text = result.DiceNum + " " + result.GridType + " " + (result.CachedReward != null ? result.CachedReward.ToString() : "-");
                }
            }
        }
    }
}
