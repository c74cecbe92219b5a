/*
 * A purchase confirmation popup that is filled from a Hashtable and hands the actual purchase to a
 * callback supplied by the opener. LoadContent looks up the labels, buttons and icon by child
 * name, and OnInitialize then wires the two buttons, so it has to run first. OnWindowOpen either
 * does a full base open or, if IsThisOpen shows the window is already up, raises its depth and
 * sort order above the others; both paths end in RefreshUI(hash). The purchase button only invokes
 * the callback and does not close the window. The window closes itself when an "Adventure" message
 * arrives with a recover-related key.
 */
using System;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    ///     普通购买弹窗
    /// </summary>
    public class NormalPurchasePopup : MMUIBaseWindow
    {
        private UILabel label_title;
        private UILabel label_content1;
        private UILabel label_content2;

        private GameObject btn_close;
        private GameObject btn_purchase;

        private UILabel label_price;
        private UISprite spriteIcon;

        /// <summary>
        /// Replaced on every RefreshUI(hash) from the "PurchaseCallBack" entry; a missing entry
        /// gives null, and the purchase button then does nothing.
        /// </summary>
        private Action PurchaseCallBack;

        /// <summary>
        /// True between a full open and the next ClosePage or OnDisable; it decides whether a
        /// repeat open skips base.OnWindowOpen.
        /// </summary>
        private bool IsThisOpen = false;

        /// <summary>
        /// Assigned only when the hash carries "Item", and read straight afterwards to look up the
        /// owned count.
        /// </summary>
        private ItemInfo theItem;

        public override void LoadContent()
        {
            label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
            label_content1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content1");
            label_content2 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content2");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;
            label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
            spriteIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "spriteIcon");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_purchase).onClick = PurchaseTimes;
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            // Reopening while already shown skips base.OnWindowOpen and only restacks the panels
            // and refreshes the content.
            if (IsThisOpen)
            {
                if (AutoSetDepth)
                {
                    int previousPanelDepth = Panel.depth;
                    Panel.depth = 0;
                    Panel.depth = MMUIManager.Instance.GetCurUIMaxDepth() + 15;
                    Panel.sortingOrder = MMUIManager.Instance.GetMaxUISortOrder() + 15;

                    if (windowInfoData.AssetName == "ShortPopUpWindow")
                    {
                        Panel.depth += 50;
                    }
                    // The child panels are shifted by the same amount as this panel. For example,
                    // previous depth 20 and max depth 40 give 55, a ShortPopUpWindow asset raises
                    // that to 105, and the delta is 85.
                    int deltaChanged = Panel.depth - previousPanelDepth;
                    UpdateChildPanels(deltaChanged);
                    UpdateChildSortOrder(Panel.sortingOrder);
                }

                RefreshUI(hash);
            }
            else
            {
                base.OnWindowOpen(hash, windowInfoData);

                IsThisOpen = true;
                RefreshUI(hash);
            }
        }

        public override void InitEventListener()
        {
            MessageManager.Instance.AddListener(DataEventHandler, "Adventure");
        }

        public override void RemoveEventListener()
        {
            MessageManager.Instance.RemoveListener(DataEventHandler, "Adventure");
        }

        void DataEventHandler(string key, Hashtable hash)
        {
            // Any other key on the "Adventure" channel is ignored.
            if (key == "RecoverThrowTime" || key == "UseRecoverItem")
            {
                ClosePage(null);
            }
        }


        //刷新界面
        public void RefreshUI()
        {
        }

        void OnDisable()
        {
            // Hiding the window by any route resets the flag, so the next open is a full one.
            IsThisOpen = false;
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("NormalPurchasePopup");
            IsThisOpen = false;
        }

        public void PurchaseTimes(GameObject btn)
        {
            if (PurchaseCallBack != null)
            {
                PurchaseCallBack();
            }
        }

        public void RefreshUI(Hashtable hash)
        {
            // "Title", "Content" and "ContentTips" are required, and so is "Price" whenever the
            // price is shown: a missing key yields null, and ToString then throws.
            label_title.text = hash["Title"].ToString();
            label_content1.text = hash["Content"].ToString();
            label_content2.text = hash["ContentTips"].ToString();
            PurchaseCallBack = (Action)hash["PurchaseCallBack"];

            if(hash.Contains("Item"))
            {
                theItem = hash["Item"] as ItemInfo;
                // The owned count comes from the hero's ItemInfoList keyed by the item. If the
                // hero owns any, the item icon and that count replace the price, so owning 3 shows
                // "3". Otherwise the fixed sprite and the "Price" entry are shown.
                if(User.Me.CurHero.ItemInfoList[theItem] > 0)
                {
                    spriteIcon.spriteName = ItemUIUtil.GetItemName(theItem);
                    label_price.text = User.Me.CurHero.ItemInfoList[theItem] + "";
                }
                else
                {
                    spriteIcon.spriteName = "ding_5_2";
                    label_price.text = hash["Price"].ToString();
                }
            }
            else
            {
                spriteIcon.spriteName = "ding_5_2";
                label_price.text = hash["Price"].ToString();
            }
        }
    }
}
