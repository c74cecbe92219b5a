/*
 * Lists every time-limited gift from Singleton<TimeLimitedGiftManager>, sorted by
 * ActivityComparator, in a LoopScrollView of PriGiftItemUI rows. Awake looks up the widgets,
 * subscribes to "Data" messages and sets the tips text. RefreshUI rebuilds the whole list. A
 * "GetActivityReward" message also rebuilds it while the page is active, so claimed gifts show
 * their new state.
 */
using System;
using FensaVel.UI;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using IxdeZo.Data;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class PrivilegeGiftPageUI : FensaVel.UI.BaseSecondPage
{
    UITexture announcement;
    LoopScrollView contentPanel;

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {

    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (key == "GetActivityReward" && gameObject.activeSelf)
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
        ActivityTips = "1.活动期间，特价礼包将限时出售，数量有限。\r\n2.商品购买次数不重置。";
    }

    public void OnDestroy()
    {
        // Drops the "Data" subscription made in Awake so that a destroyed page stops receiving
        // messages.
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }

    public override void RefreshUI()
    {
        RefreshActivity();
    }

    public void RefreshActivity()
    {
        List<LoopItemData> loopData = new List<LoopItemData>();
        List<TimeLimitedGift> giftData = new List<TimeLimitedGift>();

        // Values are copied into a list first, because a dictionary's values can't be sorted in
        // place.
        foreach (var item in Singleton<TimeLimitedGiftManager>.Instance.AllTimeLimitedGiftDic.Values)
        {
            giftData.Add(item);
        }
        giftData.Sort(new ActivityComparator<TimeLimitedGift>());
        for (int i = 0; i < giftData.Count; i++)
        {
            PriGiftItemUI.TimeLimitedItemData data = new PriGiftItemUI.TimeLimitedItemData(giftData[i]);
            loopData.Add(data);
        }
        // The scroll view calls OnInitFriendslData for each item it places, and each item carries
        // one gift.
        contentPanel.CommonInitOrReset(loopData, OnInitFriendslData);
    }
    void OnInitFriendslData(LoopItemObject activity, LoopItemData itemData)
    {
        // The cast relies on RefreshActivity having filled the view only with TimeLimitedItemData.
        PriGiftItemUI.TimeLimitedItemData data = itemData as PriGiftItemUI.TimeLimitedItemData;
        PriGiftItemUI Hero = activity.widget.GetComponent<PriGiftItemUI>();
        Hero.SetThisActivity(data.thisActivity);
    }
}
