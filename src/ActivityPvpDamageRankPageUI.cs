/*
 * PvP damage rank page of the activity popup, built like the power-rank page but without chests.
 * Awake caches widgets, subscribes to "Data" messages, wires the grow button to "StrengthenPopup"
 * and sets the tips text. RefreshUI hides the rank list, requests the damage rank from
 * EDTotalRankManager and draws the reward list from PvpDamageRewardInfo. The "getPvpDamageRank"
 * message shows and fills the rank list, but only while the page is active and "EDActivityPopup"
 * is open.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class ActivityPvpDamageRankPageUI : BaseSecondPage
{
    UISprite rewardBg;
    UISprite rankBg;
    LoopScrollView rewardScrollView;
    LoopScrollView rankScrollView;
    GameObject myRankBg;
    GameObject btn_grow;
    UILabel label_rank;

    #region Regiest Event Listener
    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    public void EventHandler(string key, Hashtable hash)
    {
        // Messages are dropped while the page object is inactive, so the list only updates on a
        // reply that arrives while the page is showing.
        if (gameObject.activeSelf == false)
            return;
        if (key == "getPvpDamageRank")
        {
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EDActivityPopup"))
            {
                rankScrollView.gameObject.SetActive(true);
                RefreshRank();
            }
        }
    }

    #endregion
    public override void RefreshUI()
    {
        // Hidden here and shown again in EventHandler once "getPvpDamageRank" arrives.
        rankScrollView.gameObject.SetActive(false);
        Singleton<EDTotalRankManager>.Instance.GetPvpDamageRank();

        RefreshRankReward();
    }
    void Awake()
    {
        LoadContent();
        Register("Data");
        UIEventListener.Get(btn_grow).onClick = go => { Singleton<MMUIManager>.Instance.OpenWindow("StrengthenPopup"); };
        ActivityTips = "1.活动期间，每天在竞技场战斗中造成伤害上榜的玩家可获得奖励。\r\n2.奖励通过邮件发放。\r\n3.排行榜截止时间与奖励发放时间都为活动截止日后一天早上5:00";
    }

    void OnDestroy()
    {
        // Removes the listener that Awake added for "Data", the same type passed to Register.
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
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
    }

    #region 排行奖励
    public void RefreshRankReward()
    {
        List<LoopItemData> rewardData = new List<LoopItemData>();
        List<RankRewardInfo> rankRewardList = new List<RankRewardInfo>();
        rankRewardList = Singleton<EDTotalRankManager>.Instance.PvpDamageRewardInfo;
        // Same sizing rule as the power page but with a cap of 578. Ten rows give 37 + 470 = 507;
        // twelve rows give 601, which is clamped to 578.
        rewardBg.height = 37 + rankRewardList.Count * 47 >= 578 ? 578 : (int)(37 + rankRewardList.Count * 47);
        for (int i = 0; i < rankRewardList.Count; i++)
        {
            rewardData.Add(new ActivityRankRewardItemUI.RankLoopData(rankRewardList[i]));
        }
        rewardScrollView.CommonInitOrReset(rewardData, OnInitRankRewardData);
    }

    /// <summary>
    /// Casts the data item back to ActivityRankRewardItemUI.RankLoopData and pushes its reward into
    /// the row widget's component.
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
        List<PvpDamageAccountInfo> pvpRewardList = new List<PvpDamageAccountInfo>();
        pvpRewardList = Singleton<EDTotalRankManager>.Instance.PvpDamageRank;
        // Shows the player's own PvpDamageRank, coloured with NGUI markup that ends at [-].
        label_rank.text = string.Format("第[6DF144FF]{0}[-]名", IxdeZo.User.Me.CurHero.PvpDamageRank.ToString());
        // The rank list is fixed at the same 578 used as the reward list's cap.
        rankBg.height = 578;
        for (int i = 0; i < pvpRewardList.Count; i++)
        {
            rewardData.Add(new PvpDamageRankItemUI.RankLoopData(pvpRewardList[i]));
        }
        rankScrollView.CommonInitOrReset(rewardData, OnInitRankData);
    }

    /// <summary>
    /// Expects items built as PvpDamageRankItemUI.RankLoopData in RefreshRank, and sends each row
    /// its PvpDamageAccountInfo.
    /// </summary>
    void OnInitRankData(LoopItemObject heroData, LoopItemData itemData)
    {
        PvpDamageRankItemUI.RankLoopData itemD = itemData as PvpDamageRankItemUI.RankLoopData;
        PvpDamageRankItemUI hero = heroData.widget.GetComponent<PvpDamageRankItemUI>();
        hero.SetPvpInfo(itemD.TheRankReward);
    }
    #endregion
}
