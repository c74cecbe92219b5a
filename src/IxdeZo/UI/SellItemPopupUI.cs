/*
 * Runs the popup that uses or sells a chosen count of one bag item. LoadContent caches the child
 * widgets, and OnInitialize wires the buttons and the scroll bar. Each OnWindowOpen reads the item
 * and the tab from the hash, and SetSelect then resets the count to 1. The bar and the min and max
 * buttons feed SetNum, which keeps curNum and the count and price labels in step. Confirm acts on
 * curNum for the tab in curSelect and closes the window, and the held count is read from the
 * hero's ItemInfoList each time it is needed.
 */
using System.Collections;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    /// <summary>
    /// Uses or sells a count of one bag item, from 1 to the number held. "CurSelect" "Use" (the
    /// bag's usable items and boxes) opens it on the use tab; otherwise only the sell tab shows.
    /// Selling gives the item's SellPrice in gold for each one, refused for an item that cannot
    /// be sold.
    /// </summary>
    public class SellItemPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject tab_use;
        GameObject tab_sell;
        GameObject btn_min;
        GameObject btn_max;
        GameObject btn_confirm;
        UILabel label_itemName;
        UILabel label_totalNum;
        UILabel label_price;
        UISprite itemIcon;
        UISprite itemFrame;
        UIScrollBar scrollBar;
        UISprite barFillSprite;
        ItemInfo thisItemInfo;
        int curNum;
        string curSelect;

        public override void LoadContent()
        {
            base.LoadContent();
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            tab_use = MMUIHelper.FindDeepChild(gameObject, "tab_use").gameObject;
            tab_sell = MMUIHelper.FindDeepChild(gameObject, "tab_sell").gameObject;
            btn_confirm = MMUIHelper.FindDeepChild(gameObject, "btn_confirm").gameObject;
            label_itemName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_itemName");
            label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
            itemIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "itemIcon");
            // The frame is looked up under the icon's object rather than under the whole window.
            itemFrame = MMUIHelper.FindDeepChild<UISprite>(itemIcon.gameObject, "iFrame");
            GameObject panel = MMUIHelper.FindDeepChild(gameObject, "inBg").gameObject;
            btn_min = MMUIHelper.FindDeepChild(panel, "btn_min").gameObject;
            btn_max = MMUIHelper.FindDeepChild(panel, "btn_max").gameObject;
            label_totalNum = MMUIHelper.FindDeepChild<UILabel>(panel, "label_totalNum");
            scrollBar = MMUIHelper.FindDeepChild<UIScrollBar>(panel, "scrollBar");
            barFillSprite = MMUIHelper.FindDeepChild<UISprite>(panel, "fillBar");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.CloseWindow("SellItemPopup");
            };
            UIEventListener.Get(tab_use).onClick = delegate(GameObject go) { SetSelect("Use"); };
            UIEventListener.Get(tab_sell).onClick = delegate(GameObject go) { SetSelect("Sell"); };
            // Min and max only move the bar, and the bar's onChange handler below turns that into
            // a count: 0 gives 1, and 1 gives the full number held.
            UIEventListener.Get(btn_min).onClick = delegate(GameObject go) { scrollBar.value = 0; };
            UIEventListener.Get(btn_max).onClick = delegate(GameObject go) { scrollBar.value = 1; };
            UIEventListener.Get(btn_confirm).onClick = Confirm;

            // The bar picks the count as a share of the number held, at least 1.
            scrollBar.onChange.Add(new EventDelegate(delegate()
            {
                barFillSprite.fillAmount = scrollBar.value;
                // Holding 7 with the bar at 0.5 gives (int)3.5 = 3. At 0 the product is 0 and is
                // raised to 1, so the count never drops below 1.
                SetNum(Mathf.Max(1, (int)(User.Me.CurHero.ItemInfoList[thisItemInfo] * scrollBar.value)));
            }));
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            thisItemInfo = hash["ItemInfo"] as ItemInfo;
            // Without a CurSelect entry the popup opens on the sell tab. The use tab is shown only
            // when the popup is opened with Use.
            string select = hash.ContainsKey("CurSelect") ? hash["CurSelect"] as string : "Sell";
            tab_use.SetActive(select == "Use");
            label_itemName.text = thisItemInfo.Name;
            itemIcon.spriteName = ItemUIUtil.GetItemSpriteName(thisItemInfo);
            itemFrame.spriteName = ItemUIUtil.GetItemFrameSpriteName(thisItemInfo);
            SetSelect(select);
        }

        void SetSelect(string select)
        {
            curSelect = select;
            tab_use.GetComponent<UISprite>().spriteName = select == "Use" ? "5.7_button_1" : "5.7_button_2";
            tab_sell.GetComponent<UISprite>().spriteName = select == "Use" ? "5.7_button_2" : "5.7_button_1";
            MMUIHelper.FindDeepChild<UILabel>(btn_confirm, "Label").text = select == "Use" ? "使用" : "出售";
            label_price.gameObject.SetActive(select != "Use");
            scrollBar.value = 0;
            // SetNum(1) sets the count directly, so switching tabs always starts from one item,
            // whatever the bar's reset did.
            SetNum(1);
        }

        void SetNum(int num)
        {
            curNum = num;
            label_totalNum.text = curNum.ToString() + "/" + User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
            // The price is SellPrice times the count, e.g. 4 items at 25 each shows 100. The label
            // is hidden on the use tab but still updated.
            label_price.text = (thisItemInfo.SellPrice * curNum).ToString();
        }

        void Confirm(GameObject btn)
        {
            if (curSelect == "Use")
            {
                // UseItem is called with the chosen count before the item's effect is granted
                // below.
                Singleton<ItemManager>.Instance.UseItem(thisItemInfo, curNum);
                // Using gives what the item holds: a jewel box the jewel its UsedValue names, a
                // consumable UsedValue experience each.
                if (thisItemInfo.ThisItemType == ItemType.JewelBox)
                {
                    RewardHelper.GetReward(new CommonRewardData(CommonRewardType.Jewel, thisItemInfo.UsedValue, curNum), RewardSourceType.Other);
                }
                else if (thisItemInfo.ThisItemType == ItemType.UseItem)
                {
                    // For example, 3 items with a UsedValue of 50 give 150 experience.
                    User.Me.CurHero.AddExp(thisItemInfo.UsedValue * curNum);
                    Singleton<MessageManager>.Instance.CastEvent("Data", "GainExp");
                    User.Me.Save();
                }
            }
            else
            {
                if (thisItemInfo.CannotSell)
                {
                    MessageHelper.ShowShortMessage("该道具无法出售！");
                    // Returning here leaves the window open and the bag untouched.
                    return;
                }
                // The gold is granted before the items are removed, and both steps use the same
                // curNum.
                RewardHelper.GetReward(new CommonRewardData(CommonRewardType.Gold, thisItemInfo.SellPrice * curNum), RewardSourceType.Other);
                User.Me.CurHero.RemoveItem(thisItemInfo, curNum);
            }
            // Both tabs close the window after acting; only a refused sale keeps it open.
            MMUIManager.Instance.CloseWindow("SellItemPopup");
        }
    }
}
