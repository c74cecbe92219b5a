/*
 * Second page listing the daily diamond activities held by PurchaseActivityManager. Awake finds
 * the widgets, subscribes to "Data" events and sets the tips text. RefreshUI copies the
 * activities, sorts them, wraps each in an ActivityItemData and hands the list to the loop scroll
 * view, whose callback binds each row. Reward and purchase events rebuild the list only while the
 * page is active, and OnDestroy removes the listener.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.UI;
using FensaVel.UI;
using IxdeZo.Data;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DailyDiamondPageUI : FensaVel.UI.BaseSecondPage
{
    private UITexture announcement;
    private LoopScrollView contentPanel;

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    /// <summary>
    /// Only these four keys trigger a rebuild, and only while this page's GameObject is active.
    /// </summary>
    public void EventHandler(string key, Hashtable hash)
    {
        if (key == "GetActivityReward" || key == "purchaseDiamond" || key == "purchaseMonthCard" || key == "purchaseUltraCard")
        {
            if (this.gameObject.activeSelf)
            {
                RefreshUI();
            }
        }
    }

    private void LoadContent()
    {
        announcement = MMUIHelper.FindDeepChild<UITexture>(gameObject, "announcement");
        contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");
        // label_timecount and ActivityTips are BaseSecondPage members filled in here.
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
    }

    public void Awake()
    {
        LoadContent();
        Register("Data");
        ActivityTips = "1.活动期间每天充值达到6元即可获得丰厚奖励。\r\n2.本活动每天重置。";
    }

    /// <summary>
    /// Removes the listener under the same "Data" type used in Awake, so a destroyed page is no
    /// longer called back.
    /// </summary>
    public void OnDestroy()
    {
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }

    public override void RefreshUI()
    {
        RefreshActivity();
    }

    public void RefreshActivity()
    {
        List<LoopItemData> activityItemDataList = new List<LoopItemData>();

        List<BaseActivityInfo> tempList = new List<BaseActivityInfo>();
        foreach (DailyDiamondActivityInfo thisActivity in PurchaseActivityManager.Instance.DailyDiamondList.Values)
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

        // The full list is passed on every refresh; CommonInitOrReset calls OnInitFriendslData to
        // fill each row object.
        contentPanel.CommonInitOrReset(activityItemDataList, OnInitFriendslData);
    }

    /// <summary>
    /// Binds one scroll row: the data is an ActivityItemData built in RefreshActivity, and the
    /// row's SingleActivityItemUI receives the activity plus this page's fixed category caption.
    /// </summary>
    void OnInitFriendslData(LoopItemObject activity, LoopItemData itemData)
    {
        SingleActivityItemUI.ActivityItemData tempItemData = itemData as SingleActivityItemUI.ActivityItemData;
         SingleActivityItemUI thisActivity = activity.widget.GetComponent<SingleActivityItemUI>();
         thisActivity.SetThisActivity(tempItemData.thisActivity, "每日消费");
    }
}
