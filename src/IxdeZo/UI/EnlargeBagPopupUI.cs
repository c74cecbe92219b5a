/*
 * Popup for buying more bag space with diamonds. LoadContent finds the buttons and labels,
 * OnInitialize binds close and purchase, and each open runs RefreshUI. RefreshUI reads the cost
 * table keyed by the current bag capacity, and a capacity with no cost entry closes the popup at
 * once. A purchase spends through the hero and refreshes, so the popup closes by itself once the
 * new capacity has no entry.
 */
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class EnlargeBagPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_purchase;

        UILabel label_price;
        UILabel label_curValue;
        UILabel label_nextValue;
        #region LoadContent
        public override void LoadContent()
        {
            base.LoadContent();
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;

            label_price = MMUIHelper.FindDeepChild<UILabel>(btn_purchase, "valueLabel");

            label_curValue = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_curValue");
            label_nextValue = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_nextValue");
        }
        #endregion
        #region Init
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_purchase).onClick = Purchase;
        }
        #endregion

        public override void OnWindowOpen(System.Collections.Hashtable hash, FensaVel.UI.MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }
        void RefreshUI()
        {
            if (!Singleton<CommonData>.Instance.EnlargeBagCost.ContainsKey((int)User.Me.CurHero.BagCapacity))//达到上限
            {
                ClosePage(btn_close);
                return;
            }
            label_curValue.text = User.Me.CurHero.BagCapacity.ToString();
            // Each purchase is shown as ten more slots: capacity 50 displays 50 and 60, with the
            // price stored under key 50.
            label_nextValue.text = ((int)User.Me.CurHero.BagCapacity + 10).ToString();
            label_price.text = Singleton<CommonData>.Instance.EnlargeBagCost[(int)User.Me.CurHero.BagCapacity].ToString();
        }

        void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("EnlargeBagPopup");
        }
        void Purchase(GameObject button)
        {
            // Indexes the cost table without a key check, relying on RefreshUI having closed the
            // popup when the current capacity has no entry.
            if (User.Me.CurHero.Diamond >= Singleton<CommonData>.Instance.EnlargeBagCost[(int)User.Me.CurHero.BagCapacity])
            {
                User.Me.CurHero.EnlargeBagCap();
                // The refresh reads the new capacity, so the labels move up one step or the popup
                // closes.
                RefreshUI();
                MessageHelper.ShowShortMessage("背包扩容成功！");
            }
            else
            {
                MessageHelper.ShowShortMessage(Localization.Get("notEnoughDiamond"));
            }
        }
    }
}
