/*
 * Runs a daily turntable draw page backed by Singleton<TurnPlateManager>. RefreshReward clears and
 * refills the serialized reward slots from AllRewardInfo, with one instantiated prefab per slot
 * that shows a tip when clicked. GetReward asks the manager for the outcome first, then hands it
 * to the SceneTurntable on plate to animate. The isDrawing flag and the block overlay stop further
 * draws until the spin callback fires. A "GetPlateReward" message arriving while the page is
 * active triggers a full refresh.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using IxdeZo.Data;
using IxdeZo.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class PlatePageUI : FensaVel.UI.BaseSecondPage
{
    /// <summary>
    /// Reward slots are indexed by position. There must be at least as many slots as AllRewardInfo
    /// entries, and a reward with Id n lands in slot n - 1.
    /// </summary>
    [SerializeField] GameObject[] rewards;
    [SerializeField] GameObject common;
    [SerializeField] GameObject item;
    [SerializeField] GameObject genius;
    [SerializeField] GameObject tips;

    GameObject btn_go;
    GameObject plate;
    UILabel label_times;
    UILabel label_boss;
    GameObject block;
    GameObject tipsObject;
    /// <summary>
    /// Set when a draw starts and cleared only by the spin callback or OnEnable.
    /// </summary>
    bool isDrawing;

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(EventHandler, type);
    }

    public void Obsolete()
    {

    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (key == "GetPlateReward" && gameObject.activeSelf)
        {
            RefreshUI();
        }
    }


    void Awake()
    {
        LoadContent();
        Register("Data");
        UIEventListener.Get(btn_go).onClick = GetReward;
        ActivityTips = "1.活动期间，每天登陆即可获得一次转盘次数，每日完成挑战首领10次（无论成败，扫荡也计入次数），即可获得一次转盘次数，每日不超过3次。" +
           "\r\n2.活动每天重置。";

    }

    /// <summary>
    /// Re-enabling resets the draw lock and overlay, so a page hidden in mid-spin does not stay
    /// locked.
    /// </summary>
    void OnEnable()
    {
        isDrawing = false;
        block.SetActive(false);
    }

    void OnDestroy()
    {
        MessageManager.Instance.RemoveListener(EventHandler, "Data");
    }

    public void LoadContent()
    {
        btn_go = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
        plate = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "plate").gameObject;
        label_times = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_times");
        label_boss = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_boss");
        label_timecount = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        block = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "block").gameObject;
    }

    public override void RefreshUI()
    {
        // The tip marker from the last draw is removed before the slots are rebuilt.
        if (tipsObject != null)
            Destroy(tipsObject);
        RefreshReward();

        label_times.text = string.Format("你有[FFF088FF]{0}[-]次抽取机会，每天最多3次", Singleton<TurnPlateManager>.Instance.AvailableTimes.ToString());
        label_boss.text = string.Format("已挑战首领[FFF088FF]({0}/10)[-]次", Singleton<TurnPlateManager>.Instance.BossKillTimes.ToString());
    }

    public void RefreshReward()
    {
        TurnPlateManager data = Singleton<TurnPlateManager>.Instance;
        foreach (var item in rewards)
        {
            // Clears the previous reward prefabs so that repeated refreshes don't stack icons in
            // each slot.
            FensaVel.UI.MMUIHelper.DestroyAllChildren(item.transform);
        }
        for (int i = 0; i < data.AllRewardInfo.Count; i++)
        {
            CommonRewardData reward = data.AllRewardInfo[i].Reward;
            GameObject obj = GenerateReward(reward);
            obj.transform.parent = rewards[i].transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localEulerAngles = Vector3.zero;
            // reward is declared inside the loop body, so each click handler captures its own
            // slot's reward, not the last one.
            UIEventListener.Get(rewards[i]).onClick = (btn) =>
            {
                RewardHelper.ShowCommonRewardTips(reward);
            };
        }
    }

    public void GetReward(GameObject btn)
    {
        if (Singleton<TurnPlateManager>.Instance.AvailableTimes <= 0)
        {
            MessageHelper.ShowShortMessage(new string[] { "次数不足！" });
            return;
        }
        // The count check runs first, so a player with no draws gets the message even during a
        // spin.
        if (isDrawing) { return; }
        if (tipsObject != null)
        {
            Destroy(tipsObject);
        }
        isDrawing = true;
        PlateRewardInfo reward = Singleton<TurnPlateManager>.Instance.GetPlateReward();

        GameObject tempGo = Instantiate(tips) as GameObject;
        // Reward Ids are 1-based, so Id 3 places the marker under rewards[2].
        tempGo.transform.parent = rewards[reward.Id - 1].transform;
        tempGo.transform.localScale = new Vector3(2, 2, 2);
        tempGo.transform.localEulerAngles = Vector3.zero;
        tempGo.transform.localPosition = new Vector3(5, -35, 0);
        tempGo.gameObject.SetActive(false);
        tempGo.name = "tips";

        tipsObject = tempGo;
        block.gameObject.SetActive(true);
        Action cb = () =>
        {
            RewardHelper.ShowCommonRewardPopup(new CommonRewardData[] { reward.Reward });
            block.SetActive(false);
            isDrawing = false;
        };
        // The outcome is fixed before the wheel turns. SceneTurntable only animates to it and then
        // runs cb, which shows the popup and unlocks drawing.
        plate.GetComponent<SceneTurntable>().ClickUIButton(reward, cb);
        // This hides the overlay after the delay even if cb has not run yet. isDrawing stays set,
        // so clicks are still ignored until the callback fires.
        TimeHelper.StartDelayAction(() =>
        {
            block.SetActive(false);
        }, 6);
    }

    public GameObject GenerateReward(CommonRewardData reward)
    {
        // Gold, Diamond and Honour share the common prefab, and Genius and GeniusFrag share the
        // genius prefab. Any other type returns null.
        switch (reward.RewardType)
        {
            case CommonRewardType.Gold:
            case CommonRewardType.Diamond:
            case CommonRewardType.Honour:
                GameObject commobObj = Instantiate(common) as GameObject;
                commobObj.GetComponent<CommonRewardItemUI>().SetThisRewardInfo(reward);
                return commobObj;
            case CommonRewardType.Item:
                GameObject itemObj = Instantiate(item) as GameObject;
                itemObj.GetComponent<RewardItemUI>().SetThisRewardInfo(reward);
                return itemObj;
            case CommonRewardType.GeniusFrag:
            case CommonRewardType.Genius:
                GameObject geniusObj = Instantiate(genius) as GameObject;
                geniusObj.GetComponent<RewardGeniusItemUI>().SetThisRewardInfo(reward);
                return geniusObj;
            default:
                return null;
        }
    }
}
