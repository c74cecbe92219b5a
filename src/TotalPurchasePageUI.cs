/*
 * Activity page that lists limited-time cumulative top-up reward tiers. Awake finds the widgets,
 * subscribes to the "Data" channel and sets the rules text. Reward-claim and purchase messages
 * rebuild the list only while the page is active and the activity popup is open. RefreshActivity
 * copies TimeLimitedGiftManager's purchase entries, sorts them with ActivityComparator and binds
 * them through SingleActivityItemUI rows.
 */
using FensaVel.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using System;
using IxdeZo.UI;
using XLua;


/*
FileName: 	TotalPurchasePageUI.cs
Description : 限时累计充值
*/
 [LuaCallCSharp]
public class TotalPurchasePageUI : BaseSecondPage
{
	#region UI对象
	private UITexture announcement;
	private LoopScrollView contentPanel;
	#endregion

  
    #region SendMsg
    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }
    public void Obsolete()
    {
    }
    #endregion

    #region ReceiveMsg
    public void EventHandler(string key, Hashtable hash)
    {
        // Reward claims and the three purchase keys trigger a rebuild; any other key is ignored.
        if (key == "GetActivityReward" || key == "purchaseDiamond" || key == "purchaseMonthCard" || key == "purchaseUltraCard")
        {
            if (this.gameObject.activeSelf && MMUIManager.Instance.IsWindowOpen("EDActivityPopup"))
            {
                RefreshUI();
            }
        }
    }
    #endregion

    #region UI事件响应

    private void LoadContent()
	{
			
			
		announcement = MMUIHelper.FindDeepChild<UITexture >(gameObject, "announcement");
			
		contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject,"contentPanel");

        // label_timecount is declared on the base page.
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
    }
	#endregion
	#region 数据处理层

	
	public void Awake()
	{
		LoadContent();
        Register("Data");

        ActivityTips = "1.活动期间，累积充值达到指定要求即可获得对应的奖励。\r\n" +
       "2.本活动为累积类活动，活动不会重置。";
    }

    public void OnDestroy()
    {
        // Must use the same type string that Awake registers.
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }

    public override void RefreshUI()
	{
        RefreshActivity();
    }

	public void RefreshActivity()
	{
		List<LoopItemData> itemDataList = new List<LoopItemData>();

        List<BaseActivityInfo> activityList = new List<BaseActivityInfo>();
        // The foreach casts each value to TimeLimitedPurchaseInfo. Copying into a new list lets it
        // be sorted without reordering the manager's dictionary.
        foreach (TimeLimitedPurchaseInfo item in TimeLimitedGiftManager.Instance.AllPurchaseInfo.Values)
        {
            activityList.Add(item);
        }
        activityList.Sort(new ActivityComparator<BaseActivityInfo>());

        for (int i = 0; i < activityList.Count; i++)
		{
			var itemData = new SingleActivityItemUI.ActivityItemData(activityList[i]);
			itemDataList.Add(itemData);
		}
		// Binds the whole list; each row is filled through OnInitFriendslData.
		contentPanel.CommonInitOrReset(itemDataList,OnInitFriendslData);
	}
	#endregion

	private void OnInitFriendslData(LoopItemObject activity, LoopItemData itemData)
	{
		// Gives null for item data of another type, and the read of thisActivity then fails.
		var friendItemData = itemData as SingleActivityItemUI.ActivityItemData;
		
		var friendItem = activity.widget.GetComponent<SingleActivityItemUI>();
		// The second argument is the caption string handed to the row.
		friendItem.SetThisActivity(friendItemData.thisActivity, "累计消费");
	}
}
