/*
 * Shows a summary of offline rewards: elapsed time, current stage, experience, gold and the number
 * of equipment pieces. OnWindowOpen reads an optional "BonusData" entry into thisBonusInfo and
 * fills the labels, then optionally overrides the title. Both the close and confirm buttons run
 * ClosePage. ClosePage closes the window and, if the hero's bag is full, opens a message popup
 * whose yes action opens MeltWindow for the bag.
 */
using System;
using System.Collections;
using System.Linq;
using IxdeZo.Network;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class OfflineBonusPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_confirm;

        UILabel label_popupTitle;

        UILabel label_time;
        UILabel label_stage;
        UILabel label_exp;
        UILabel label_gold;
        UILabel label_equip;

        /// <summary>
        /// Set only when "BonusData" is present. RefreshUI reads it, so RefreshUI is called only in
        /// that case.
        /// </summary>
        OfflineBonusInfo thisBonusInfo;

        public override void LoadContent()
        {
            base.LoadContent();
            label_popupTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "popupTitle");

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_confirm = MMUIHelper.FindDeepChild(gameObject, "btn_ok").gameObject;

            GameObject contentBg = MMUIHelper.FindDeepChild(gameObject, "contentBg").gameObject;

            label_time = MMUIHelper.FindDeepChild<UILabel>(contentBg, "label_time");
            label_stage = MMUIHelper.FindDeepChild<UILabel>(contentBg, "label_stage");
            label_exp = MMUIHelper.FindDeepChild<UILabel>(contentBg, "label_exp");
            label_gold = MMUIHelper.FindDeepChild<UILabel>(contentBg, "label_gold");
            label_equip = MMUIHelper.FindDeepChild<UILabel>(contentBg, "label_equip");
        }
		public override void OnInitialize()
		{
			base.OnInitialize();
			UIEventListener.Get(btn_close).onClick = ClosePage;
			UIEventListener.Get(btn_confirm).onClick = ClosePage;
		}

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Without bonus data the labels keep whatever they showed before.
            if (hash.ContainsKey("BonusData"))
            {
                thisBonusInfo = hash["BonusData"] as OfflineBonusInfo;
                RefreshUI();
            }
            
            if(hash.ContainsKey("Title"))
            {
                // The "as string" cast turns a non-string value into null.
                label_popupTitle.text = hash["Title"] as string;
            }
        }

        void RefreshUI()
        {
            // The time is built from the hours, the localized hour word, the minutes and the
            // localized minute word, in that order.
            label_time.text = MMUIHelper.BuildString(thisBonusInfo.hour, Localization.Get("hour"), thisBonusInfo.min, Localization.Get("minute"));
            // The stage name comes from the current StageManager stage, not from the bonus data.
            label_stage.text = Singleton<StageManager>.Instance.CurrentStage.Name;
            label_exp.text = thisBonusInfo.Exp.ToString();
            label_gold.text = thisBonusInfo.Gold.ToString();
            // Only the count of the equipment list is shown, after the localized word and "x".
            label_equip.text = MMUIHelper.BuildString(Localization.Get("equipment"), "x", thisBonusInfo.EquipList.Count);
        }

		private void ClosePage(GameObject button)
		{
			// The popup closes first, so the bag-full prompt replaces it instead of stacking on
			// it.
			MMUIManager.Instance.CloseWindow("OfflineBonusPopup");
			if(User.Me.CurHero.IsBagFull)
			{
				// This runs only if the message popup invokes its "action_yes" entry, and it opens
				// MeltWindow with From set to "Bag".
				Action action_yes = delegate
				{
					MMUIManager.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash(
					    "From", "Bag"
					));
				};
				MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash(
					"action_yes", action_yes,
					"content", "背包已满，是否进行装备熔炼？"
					));
			}
		}
    }
}
