/*
 * Shows the develop fund page: a purchase button, a finished-purchase marker, the fund price and a
 * scroll list of fund reward activities. Awake finds the widgets, subscribes to "Data" events and
 * wires the purchase button to DevelopFundManager.PurchaseFund. RefreshUI toggles the two buttons
 * on the manager's purchase flag, writes the price and rebuilds the sorted list through the loop
 * scroll view, whose callback binds each row. Reward, fund purchase and level-up events refresh
 * the page only while it is active and EDActivityPopup is open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]

public class DevelopFundPageUI : FensaVel.UI.BaseSecondPage
{
    private UITexture announcement;
    private LoopScrollView contentPanel;
    private GameObject btn_purchase;
    private GameObject btn_finishPurchase;
    private UILabel label_price;

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (key == "GetActivityReward" || key == "PurchaseDevelopFund" || key == "LevelUp")
        {
            // Both conditions must hold, the page object active and MMUIManager reporting
            // EDActivityPopup open; otherwise the event is ignored.
            if (this.gameObject.activeSelf && MMUIManager.Instance.IsWindowOpen("EDActivityPopup"))
            {
                RefreshUI();
            }
        }
    }

    private void LoadContent()
    {
        announcement = MMUIHelper.FindDeepChild<UITexture>(gameObject, "announcement");
        contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        // The two buttons are stored as GameObjects so that RefreshUI can toggle them with
        // SetActive.
        btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;
        label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
        btn_finishPurchase = MMUIHelper.FindDeepChild(gameObject, "btn_finishPurchase").gameObject;
    }

    public void Awake()
    {
        LoadContent();
        Register("Data");
        // The click only asks DevelopFundManager to purchase. The page itself redraws only through
        // EventHandler, for example on a PurchaseDevelopFund event.
        UIEventListener.Get(btn_purchase).onClick = delegate(GameObject go)
        {
            DevelopFundManager.Instance.PurchaseFund();
        };
        ActivityTips = "1.VIP2以上的玩家可购买成长基金。\r\n2.等级达到指定要求即可获得对应奖励。";
    }

    public void OnDestroy()
    {
        // Uses the same "Data" type as Awake so the listener registered there is the one removed.
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }

    public override void RefreshUI()
    {
        // Exactly one of the two is active: the buy button before purchase, the finished marker
        // after it.
        btn_purchase.SetActive(!DevelopFundManager.Instance.IsFundPurchase);
        btn_finishPurchase.SetActive(DevelopFundManager.Instance.IsFundPurchase);
        label_price.text = DevelopFundManager.Instance.FundPrice.ToString();
        RefreshActivity();
    }

    public void RefreshActivity()
    {
        List<LoopItemData> activityItemDataList = new List<LoopItemData>();

        List<BaseActivityInfo> tempList = new List<BaseActivityInfo>();
        foreach (DevelopFundInfo thisActivity in DevelopFundManager.Instance.AllDevelopFundInfo.Values)
        {
            tempList.Add(thisActivity);
        }
        // Rows appear in the order ActivityComparator defines.
        tempList.Sort(new ActivityComparator<BaseActivityInfo>());

        for (var i = 0; i < tempList.Count; i++)
        {
            SingleActivityItemUI.ActivityItemData itemData = new SingleActivityItemUI.ActivityItemData(tempList[i]);
            activityItemDataList.Add(itemData);
        }

        contentPanel.CommonInitOrReset(activityItemDataList, OnInitFriendslData);
    }

    /// <summary>
    /// Same binding as the other activity pages, but with this page's own category caption passed
    /// to SetThisActivity.
    /// </summary>
    void OnInitFriendslData(LoopItemObject activity, LoopItemData itemData)
    {
        SingleActivityItemUI.ActivityItemData tempItemData = itemData as SingleActivityItemUI.ActivityItemData;
        SingleActivityItemUI thisActivity = activity.widget.GetComponent<SingleActivityItemUI>();
        thisActivity.SetThisActivity(tempItemData.thisActivity, "成长基金");
    }
}
