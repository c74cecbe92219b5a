/*
 * Runs a diamond turntable page. Fixed reward slots are filled with cloned reward widgets, labels
 * show draws used, the draw limit and the cost, and btn_go starts a spin. GetReward checks the
 * remaining draws, any spin in progress and the hero's diamonds, then picks the result through
 * TurnPlateManager and marks the winning slot. SceneTurntable animates and calls back; the
 * callback credits the net diamonds, advances the draw count, casts a "Data" event, saves through
 * EDActivityManager and opens a popup whose callback refreshes the page. isDrawing and the block
 * overlay keep a second spin from starting meanwhile.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DiamondPlatePageUI : FensaVel.UI.BaseSecondPage
{
    private GameObject btn_go;
    private GameObject plate;
    private UILabel label_times;
    private UILabel label_boss;
    private UILabel label_price;
    private GameObject block;

    #region Reward
    /// <summary>
    /// Slots in reward order: slot i holds entry i of CurrentRewardInfoList, and a drawn reward
    /// with Id n is marked in slot n-1.
    /// </summary>
    [SerializeField]
    private GameObject[] rewards;
    /// <summary>
    /// Prefabs that GenerateReward clones per reward type; tips is cloned to mark the drawn slot.
    /// </summary>
    [SerializeField]
    private GameObject diamondActivity;
    [SerializeField]
    private GameObject common;
    [SerializeField]
    private GameObject item;
    [SerializeField]
    private GameObject genius;
    [SerializeField]
    private GameObject tips;
    #endregion

    /// <summary>
    /// The current draw marker; it is destroyed before each new draw and on every RefreshUI, so at
    /// most one exists.
    /// </summary>
    private GameObject tipsObject;
    /// <summary>
    /// Set when a spin starts and cleared in its completion callback. It is also reset in OnEnable,
    /// so a page disabled mid-spin can draw again when shown.
    /// </summary>
    private bool isDrawing = false;

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {
    }

    /// <summary>
    /// Only checks the key and the active state, so the GetDiamondPlateReward event cast by
    /// GetReward does not redraw this page; the redraw comes from the popup callback.
    /// </summary>
    public void EventHandler(string key, Hashtable hash)
    {
        if (key == "GetDiamondPlateReward")
        {
            if (this.gameObject.activeSelf)
            {
            }
        }
    }

    #region lifeCycle
    void Awake()
    {
        LoadContent();
        Register("Data");

        UIEventListener.Get(btn_go).onClick = GetReward;

        ActivityTips = "1.活动期间，玩家可消耗钻石参与钻石转盘活动。\r\n2.VIP等级越高，可参与的转盘活动次数越多。\r\n3.本活动不会重置。";
    }

    void OnEnable()
    {
        isDrawing = false;
        block.SetActive(false);
    }

    void OnDestroy()
    {
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }
    #endregion

    #region Content
    public void LoadContent()
    {
        btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
        // label_price is searched under btn_go, not the whole page.
        label_price = MMUIHelper.FindDeepChild<UILabel>(btn_go, "label_price");
        plate = MMUIHelper.FindDeepChild(gameObject, "plate").gameObject;
        label_times = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_times");
        label_boss = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_boss");
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        block = MMUIHelper.FindDeepChild(gameObject, "block").gameObject;
    }

    public override void RefreshUI()
    {
        if (tipsObject != null)
        {
            Destroy(tipsObject);
        }


        RefreshReward();
        label_times.text = string.Format("你已经抽取[FFF088FF]{0}[-]次，当前特权最多{1}次", PurchaseActivityManager.Instance.CurrentPlateTime, PurchaseActivityManager.Instance.MaxTimes);

        // LeftTime above 0 means draws remain. With none left, NextAvailablePrivilege decides:
        // above 7 shows the used-up text, otherwise the value is put into the VIP text, so 5 gives
        // "VIP5" in the highlight colour.
        if (PurchaseActivityManager.Instance.LeftTime > 0)
        {
            label_boss.text = "当前[FFF088FF]VIP[-]可抽取";
        }
        else if(PurchaseActivityManager.Instance.LeftTime <= 0 && PurchaseActivityManager.Instance.NextAvailablePrivilege > 7)
        {
            label_boss.text = "转盘次数已经用完";
        }
        else
        {
            label_boss.text = string.Format("[FFF088FF]VIP{0}[-]可抽取", PurchaseActivityManager.Instance.NextAvailablePrivilege);
        }
    }

    public void RefreshReward()
    {
        // Old widgets are destroyed first so repeated refreshes do not stack clones in a slot.
        foreach (GameObject obj in rewards)
        {
            MMUIHelper.DestroyAllChildren(obj.transform);
        }

        List<PlateRewardInfo> rewardList = PurchaseActivityManager.Instance.CurrentRewardInfoList;
        // rewards must have at least as many slots as rewardList has entries, since entry i goes
        // into rewards[i].
        for (int i = 0; i < rewardList.Count; i++)
        {
            // Declared inside the loop so each click delegate captures its own reward rather than
            // the last one.
            CommonRewardData thisReward = rewardList[i].Reward;
            GameObject thisItem = GenerateReward(thisReward);
            thisItem.transform.parent = rewards[i].transform;
            thisItem.transform.localScale = Vector3.one;
            thisItem.transform.localPosition = Vector3.zero;
            thisItem.transform.localEulerAngles = Vector3.zero;
            UIEventListener.Get(rewards[i]).onClick = delegate(GameObject btn) {
                RewardHelper.ShowCommonRewardTips(thisReward);
            };
            
        }

        label_price.text = PurchaseActivityManager.Instance.CurrentCost.ToString();
    }

    public void GetReward(GameObject btn)
    {
        // Checks run in order: draws left, then no spin in progress, then enough diamonds.
        if (PurchaseActivityManager.Instance.LeftTime <= 0)
        {
            MessageHelper.ShowShortMessage("次数不足！");
            return;
        }

        if (isDrawing)
        {
            return;
        }

        // The balance is only compared with CurrentCost here; no diamonds change until the
        // completion callback applies the net amount.
        if (IxdeZo.User.Me.CurHero.Diamond >= PurchaseActivityManager.Instance.CurrentCost)
        {
            isDrawing = true;
            if (tipsObject != null)
            {
                Destroy(tipsObject);
            }
            // The result is decided here, before SceneTurntable animates.
            PlateRewardInfo reward = TurnPlateManager.Instance.GetPlateReward(PurchaseActivityManager.Instance.CurrentRewardInfoList);
            GameObject tip = GameObject.Instantiate(tips) as GameObject;
            tip.transform.parent = rewards[reward.Id-1].transform;
            // The marker goes under the drawn slot at double scale with a fixed offset and stays
            // inactive.
            tip.transform.localScale = new Vector3(2, 2, 2);
            tip.transform.localEulerAngles = Vector3.zero;
            tip.transform.localPosition = new Vector3(5, -35, 0);
            tip.gameObject.SetActive(false);
            tip.name = "tips";
            tipsObject = tip;
            block.gameObject.SetActive(true);
            System.Action action = () =>
            {
                List<CommonRewardData> lst = new List<CommonRewardData>();
                // Credits the reward value minus the current cost as one diamond change: a 300
                // reward at cost 100 gives +200, and a reward below the cost gives a negative
                // amount.
                CommonRewardData rew = new CommonRewardData(CommonRewardType.Diamond, (int)reward.Reward.Value - (int)PurchaseActivityManager.Instance.CurrentCost);
                RewardHelper.GetReward(rew, RewardSourceType.Activity);
                RewardHelper.RewardFigureOut("钻石转盘", IxviVexDataLog.ChangeType.DiamondPlate, rew);
                // The draw count advances before the event and Save, so both see the new count.
                PurchaseActivityManager.Instance.CurrentPlateTime++;
                MessageManager.Instance.CastEvent("Data", "GetDiamondPlateReward");
                EDActivityManager.Instance.Save();
                lst.Add(reward.Reward);
                // The popup lists the drawn reward itself, not the net change; its callback runs
                // RefreshUI, which removes the marker and redraws the labels.
                RewardHelper.ShowCommonRewardPopup(lst,()=>{
                    RefreshUI();
                });
                block.SetActive(false);
                isDrawing = false;
            };
            plate.GetComponent<SceneTurntable>().ClickUIButton(reward, action);
            // Hides the overlay after 6 seconds whether or not the spin callback has run;
            // isDrawing stays set until that callback.
            TimeHelper.StartDelayAction(() =>
            {
                block.SetActive(false);
            }, 6);
        }
        else
        {
            MessageHelper.ShowShortMessage("钻石不足");
        }


    }

    /// <summary>
    /// Clones the prefab matching the reward type and passes the reward to its item script. Gold
    /// and Honour share one prefab, Genius and GeniusFrag share another, and any other type returns
    /// null.
    /// </summary>
    public GameObject GenerateReward(CommonRewardData reward)
    {
        GameObject tempItem = null;
        switch (reward.RewardType)
        {
            case CommonRewardType.Diamond:
                tempItem = GameObject.Instantiate(diamondActivity) as GameObject;
                tempItem.GetComponent<DiamondActivityItemUI>().SetThisRewardInfo(reward);
                break;
            case CommonRewardType.Gold:
            case CommonRewardType.Honour:
                tempItem = GameObject.Instantiate(common) as GameObject;
                tempItem.GetComponent<CommonRewardItemUI>().SetThisRewardInfo(reward);
                break;
            case CommonRewardType.Item:       //道具        
                tempItem = GameObject.Instantiate(item) as GameObject;
                tempItem.GetComponent<RewardItemUI>().SetThisRewardInfo(reward);
                break;
            case CommonRewardType.GeniusFrag:
            case CommonRewardType.Genius:
                tempItem = GameObject.Instantiate(genius) as GameObject;
                tempItem.GetComponent<RewardGeniusItemUI>().SetThisRewardInfo(reward);
                break;
        }

        return tempItem;
    }
    #endregion
}
