/*
 * Shows a list of rewards and runs an optional callback on closing. On open it passes "rewardList"
 * to the reward panel and keeps "onClose"; the close button closes the window first and then runs
 * that callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The rewards just given, one icon each with name and count ("rewardList"); "onClose" runs
    /// when the popup is closed.
    /// </summary>
    public class CommonRewardPopupUI : MMUIBaseWindow
    {
        RewardPanelHelper rewardPanel;
        GameObject btn_close;

        Action onClose;

        public override void LoadContent()
        {
            rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject, "rewardPanel");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = OnClose;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The as-cast gives null when the key is missing or holds something other than an
            // Action; the popup then closes without a callback.
            onClose = hash["onClose"] as Action;
            // Direct cast: the hash has to carry a List<CommonRewardData> under "rewardList".
            rewardPanel.SetCurrentReward((List<CommonRewardData>)hash["rewardList"]);
        }

        void OnClose(GameObject btn)
        {
            // The callback is taken and cleared before the window closes. It therefore runs at
            // most once per opening, even on a repeated click or when it opens this popup again.
            Action action = onClose;
            onClose = null;
            Singleton<MMUIManager>.Instance.CloseWindow("CommonRewardPopup");
            if (action != null)
            {
                action();
            }
        }
    }
}
