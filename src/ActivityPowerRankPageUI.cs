/*
 * Power-rank page of the activity popup. Awake caches widgets, subscribes EventHandler to "Data"
 * messages, wires the grow button to open "StrengthenPopup" and sets the tips text. RefreshUI
 * hides the rank list and requests the rank from EDTotalRankManager, then draws the chests and
 * rank rewards from data that manager already holds. A "getActivityPowerRank" message shows and
 * fills the list, and "FinalAttriChange" redraws the chests. Both act only while the page is
 * active and "EDActivityPopup" is open. Both lists go through LoopScrollView, whose init callbacks
 * bind each row widget to its data item.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class ActivityPowerRankPageUI : BaseSecondPage
{
    UISprite rewardBg;
    UISprite rankBg;
    LoopScrollView rewardScrollView;
    LoopScrollView rankScrollView;
    GameObject myRankBg;
    GameObject btn_grow;
    UILabel label_rank;
    UISprite fullFillSprite;

    /// <summary>
    /// Serialized chest slots; each slot's Id is used as a key into AllRankChestInfo when the
    /// chests are refreshed.
    /// </summary>
    [SerializeField]
    private ActivityChestHelper[] chests;

    #region Regiest Event Listener
    /// <summary>
    /// Awake registers for "Data", and OnDestroy removes the same type, so the subscription lives
    /// as long as the page object.
    /// </summary>
    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    public void EventHandler(string key, Hashtable hash)
    {
        // Messages that arrive while the page object is inactive are dropped, and their data is
        // shown only after a later request and reply.
        if (gameObject.activeSelf == false)
            return;
        if (key == "getActivityPowerRank")
        {
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EDActivityPopup"))
            {
                rankScrollView.gameObject.SetActive(true);
                RefreshRank();
            }
        }

        if (key == "FinalAttriChange")
        {
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EDActivityPopup"))
            {
                RefreshChest();
            }
        }
    }

    #endregion
    public override void RefreshUI()
    {
        // The list stays hidden from the request until the "getActivityPowerRank" reply turns it
        // back on in EventHandler.
        rankScrollView.gameObject.SetActive(false);
        Singleton<EDTotalRankManager>.Instance.GetActivityPowerRank();

        RefreshChest();
        RefreshRankReward();
    }
    void Awake()
    {
        LoadContent();
        Register("Data");
        UIEventListener.Get(btn_grow).onClick = go => { Singleton<MMUIManager>.Instance.OpenWindow("StrengthenPopup"); };
        ActivityTips = "1.活动期间，战斗力达到指定要求即可获得活动宝箱奖励。\r\n2.活动截止时，战斗力达到排行榜要求的玩家可获得活动排行榜奖励，奖励通过邮件发放。\r\n3.排行榜截止时间与奖励发放时间都为活动截止日后一天早上5:00";
    }

    List<GameObject> RankRewardList = new List<GameObject>();
    void OnDestroy()
    {
        Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
    }

    public void LoadContent()
    {
        rewardBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "rewardBg");
        rankBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "rankBg");
        rewardScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "rewardScrollView");
        rankScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "rankScrollView");
        myRankBg = MMUIHelper.FindDeepChild(gameObject, "myRankBg").gameObject;
        label_rank = MMUIHelper.FindDeepChild<UILabel>(myRankBg, "label_rank");        
        btn_grow = MMUIHelper.FindDeepChild(myRankBg, "btn_grow").gameObject;
        fullFillSprite = MMUIHelper.FindDeepChild<UISprite>(gameObject, "fullFillSprite");
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
    }

    #region 宝箱
    public void RefreshChest()
    {
        foreach (ActivityChestHelper item in chests)
        {
            item.SetChestInfo(Singleton<EDTotalRankManager>.Instance.AllRankChestInfo[item.Id]);
        }
        // num ends as the ID of the last completed chest visited, not as a count. If the chests
        // with IDs 1 and 2 are completed and are visited in that order, num is 2.
        int num = 0;
        foreach (var item in Singleton<EDTotalRankManager>.Instance.AllRankChestInfo)
        {
            if (item.Value.IsCompleted)
            {
                num = (int)item.Value.ID;
            }
        }
        // Each step of ID adds 0.2 to the bar, capped at 1. ID 3 gives 0.6, and ID 6 gives 1.2,
        // which is clamped to 1.0.
        float amount = 0.2f * num;
        fullFillSprite.fillAmount = amount > 1.0f ? 1.0f : amount;
        // With no completed chest num stays 0, and the bar shows a sliver of 0.05 instead of being
        // empty.
        if(num<1)
        {
            fullFillSprite.fillAmount = 0.05f;
        }
    }
    #endregion

    #region 排行奖励
    public void RefreshRankReward()
    {
        List<LoopItemData> rewardData = new List<LoopItemData>();
        List<RankRewardInfo> rankRewardList = new List<RankRewardInfo>();
        rankRewardList = Singleton<EDTotalRankManager>.Instance.PowerRankRewardInfo;
        // The background is 37 plus 47 per row, capped at 419. Five rows give 37 + 235 = 272, and
        // nine rows give 460, which is clamped to 419.
        rewardBg.height = 37 + rankRewardList.Count * 47 >= 419 ? 419 : (int)(37 + rankRewardList.Count * 47);
        for (int i = 0; i < rankRewardList.Count; i++)
        {
            rewardData.Add(new ActivityRankRewardItemUI.RankLoopData(rankRewardList[i]));
        }
        rewardScrollView.CommonInitOrReset(rewardData, OnInitRankRewardData);
    }

    /// <summary>
    /// LoopScrollView calls this with one row widget and its data item. The item is cast back to
    /// the RankLoopData built in RefreshRankReward, and its reward is handed to the row's
    /// component.
    /// </summary>
    void OnInitRankRewardData(LoopItemObject heroData, LoopItemData itemData)
    {
        ActivityRankRewardItemUI.RankLoopData itemD = itemData as ActivityRankRewardItemUI.RankLoopData;
        ActivityRankRewardItemUI hero = heroData.widget.GetComponent<ActivityRankRewardItemUI>();
        hero.SetRankReward(itemD.TheRankReward);
    }
    #endregion

    #region 排行榜
    public void RefreshRank()
    {
        List<LoopItemData> rewardData = new List<LoopItemData>();
        List<ActivityPowerInfo> pvpRewardList = new List<ActivityPowerInfo>();
        pvpRewardList = Singleton<EDTotalRankManager>.Instance.ActivityPowerRank;
        // The player's own PowerRank is wrapped in NGUI colour markup, where [6DF144FF] starts the
        // colour and [-] ends it.
        label_rank.text = string.Format("第[6DF144FF]{0}[-]名", IxdeZo.User.Me.CurHero.PowerRank.ToString());
        // The rank list always uses the full height of 419, the same as the reward list's cap.
        rankBg.height = 419;
        for (int i = 0; i < pvpRewardList.Count; i++)
        {
            rewardData.Add(new ActivityRankItemUI.RankLoopData(pvpRewardList[i]));
        }
        rankScrollView.CommonInitOrReset(rewardData, OnInitRankData);
    }

    /// <summary>
    /// Counterpart of OnInitRankRewardData for the rank list; it expects items created as
    /// ActivityRankItemUI.RankLoopData in RefreshRank.
    /// </summary>
    void OnInitRankData(LoopItemObject heroData, LoopItemData itemData)
    {
        ActivityRankItemUI.RankLoopData itemD = itemData as ActivityRankItemUI.RankLoopData;
        ActivityRankItemUI hero = heroData.widget.GetComponent<ActivityRankItemUI>();
        hero.SetPvpInfo(itemD.TheRankReward);
    }
    #endregion
}
