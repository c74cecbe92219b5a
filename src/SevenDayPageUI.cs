/*
 * Shows the seven-day login activity list. RefreshUI collects the activities from
 * EDActivityManager.SevenDayLogInActivityDic, sorts them with ActivityComparator, and hands them
 * to a LoopScrollView. That view's init callback binds each row to a SingleActivityItemUI. The
 * page listens on "Data" from Awake until OnDestroy and redraws when a "GetActivityReward" message
 * arrives while it is active.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;
using System.Collections.Generic;


[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SevenDayPageUI : BaseSecondPage
{
    private UITexture announcement;
    private LoopScrollView contentPanel;

    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
    }
    public void Obsolete()
    {
    }
    public void EventHandler(string key, Hashtable hash)
    {
        if (gameObject.activeSelf == false)
            return;

        // Only this key triggers a redraw; other "Data" messages are ignored.
        if (key == "GetActivityReward")
        {
            RefreshUI();
        }
    }

    void LoadContent()
    {
        announcement = MMUIHelper.FindDeepChild<UITexture>(gameObject, "announcement");
        contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");

        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
    }
    public void Awake()
    {
        LoadContent();
        Register("Data");
        ActivityTips = "1.活动期间，累积登陆即可获得对应的奖励。\r\n2.本活动为累积类活动，活动不会重置。";
    }
    void OnDestroy()
    {
        Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Data");
    }


    public override void RefreshUI()
    {
        RefreshActivity();
    }

    public void RefreshActivity()
    {
        List<LoopItemData> datas = new List<LoopItemData>();

        List<EDActivityInfo> sortActivityList = new List<EDActivityInfo>();
        // The collection's values are copied into a list so they can be sorted; the sort sets the
        // display order.
        foreach (EDActivityInfo info in Singleton<EDActivityManager>.Instance.SevenDayLogInActivityDic.Values)
        {
            sortActivityList.Add(info);
        }
        sortActivityList.Sort(new ActivityComparator<EDActivityInfo>());

        for (int i = 0; i < sortActivityList.Count; i++)
        {
            SingleActivityItemUI.ActivityItemData d1 = new SingleActivityItemUI.ActivityItemData(sortActivityList[i]);
            datas.Add(d1);
        }
        // CommonInitOrReset receives the full data list and the callback below, which it calls
        // with a row object and that row's data.
        contentPanel.CommonInitOrReset(datas, OnInitFriendslData);


    }

    private void OnInitFriendslData(LoopItemObject activity, LoopItemData itemData)
    {
        // The as cast yields null for payloads of any other type, so datas must hold only
        // ActivityItemData entries.
        SingleActivityItemUI.ActivityItemData data = itemData as SingleActivityItemUI.ActivityItemData;
        SingleActivityItemUI ui = activity.widget.GetComponent<SingleActivityItemUI>();
        // Every row is tagged with the same fixed source string before it redraws.
        ui.SetThisActivity(data.thisActivity, "七日登陆");
    }


}
