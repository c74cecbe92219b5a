/*
 * Tips popup that shows the current hero's honour total and offers four go-buttons that each lead
 * somewhere else and then close the popup under the name "HonourTipsPopup". LoadContent finds the
 * honour label, close button and tips panel by child name, while the four go-buttons come from
 * inspector-assigned fields. OnInitialize attaches every click handler, so both sets of references
 * must be in place before it runs. OnWindowOpen refreshes the label on each open so the number
 * follows the hero's current honour.
 */
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class HonourSkillTipsPopupUI : MMUIBaseWindow
    {
        private UILabel label_honour;
        private GameObject btn_close;

        private Transform tipsPanel;
        /// <summary>
        /// The go-buttons are set in the inspector rather than looked up in LoadContent like the
        /// other references.
        /// </summary>
        [SerializeField]
        private GameObject tips1_GoButton;
        [SerializeField]
        private GameObject tips2_GoButton;
        [SerializeField]
        private GameObject tips3_GoButton;
        [SerializeField]
        private GameObject tips4_GoButton;
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            // Each handler starts the navigation first and closes this popup afterwards.
            UIEventListener.Get(tips1_GoButton).onClick = delegate(GameObject go) {
                JumpHelper.JumpTo("EDTaskPopup");
                Singleton<MMUIManager>.Instance.CloseWindow("HonourTipsPopup");
            };
            UIEventListener.Get(tips2_GoButton).onClick = delegate(GameObject go)
            {
                JumpHelper.JumpTo("PvpWindow");
                Singleton<MMUIManager>.Instance.CloseWindow("HonourTipsPopup");
            };
            UIEventListener.Get(tips3_GoButton).onClick = delegate(GameObject go)
            {
                // The third and fourth buttons both open the same month card window.
                Singleton<MMUIManager>.Instance.OpenWindow("MonthCardPopup");
                Singleton<MMUIManager>.Instance.CloseWindow("HonourTipsPopup");
            };
            UIEventListener.Get(tips4_GoButton).onClick = delegate(GameObject go)
            {
                Singleton<MMUIManager>.Instance.OpenWindow("MonthCardPopup");
                Singleton<MMUIManager>.Instance.CloseWindow("HonourTipsPopup");
            };
        }

        public override void LoadContent()
        {
            label_honour = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_honour");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
           tipsPanel = MMUIHelper.FindDeepChild(gameObject, "tipsPanel");
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Refreshing on every open matters because honour can change while the popup is
            // closed.
            RefreshUI();
        }
        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("HonourTipsPopup");
        }

        public void RefreshUI()
        {
            // The label is a fixed prefix followed by the hero's CurrentHonour, so 250 honour
            // shows the prefix then "250".
            label_honour.text = "拥有： " + User.Me.CurHero.CurrentHonour.ToString();
        }
    }
}
