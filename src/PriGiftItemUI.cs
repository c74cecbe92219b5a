/*
 * Shows one time-limited gift entry with its name, discount, remaining purchases, rewards and
 * price. It swaps between a get button and a finished marker. A click passes the gift to
 * EDActivityManager.GetReward. The nested data class carries one gift through a LoopScrollView
 * into SetThisActivity.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;
using FensaVel.UI;

public class PriGiftItemUI : MonoBehaviour
{
    UILabel label_name;
    GameObject btn_get;
    UILabel label_price;
    GameObject btn_finish;
    RewardPanelHelper rewardPanel;
    UILabel label_discount;
    UILabel label_leftTime;

    TimeLimitedGift thisActivity;
    private void LoadContent()
    {
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        btn_get = MMUIHelper.FindDeepChild(gameObject, "btn_get").gameObject;
        label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
        btn_finish = MMUIHelper.FindDeepChild(gameObject, "btn_finish").gameObject;

        rewardPanel = MMUIHelper.FindDeepChild<RewardPanelHelper>(gameObject, "rewardPanel");
        label_discount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_discount");
        label_leftTime = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_leftTime");
    }
    private void Awake()
    {
        LoadContent();
        UIEventListener.Get(btn_get).onClick = GetReward;
    }

    public void SetThisActivity(TimeLimitedGift activity)
    {
        thisActivity = activity;
        RefreshUI();
    }
    public void RefreshUI()
    {
        label_name.text = thisActivity.ActivityName;
        label_discount.text = thisActivity.Discount;
        // Remaining purchases is the maximum minus the current count, both cast to int. A max of 5
        // with 2 bought shows 3.
        label_leftTime.text = string.Format("剩余购买次数：{0}", ((int)thisActivity.MaxPurchaseNum - (int)thisActivity.CurrentPurchaseNum).ToString());
        rewardPanel.SetCurrentReward(thisActivity.RewardList);
        label_price.text = thisActivity.Price.ToString();
        // Exactly one of the two buttons is visible. The else branch re-shows get because widgets
        // are recycled by the scroll view.
        if (thisActivity.IsReceived)
        {
            btn_finish.gameObject.SetActive(true);
            btn_get.SetActive(false);
        }
        else
        {
            btn_get.SetActive(true);
            btn_finish.SetActive(false);
        }
    }

    /// <summary>
    /// The button's own click arrives as btn but isn't used. The gift bound last through
    /// SetThisActivity is what gets sent.
    /// </summary>
    public void GetReward(GameObject btn)
    {
        EDActivityManager.Instance.GetReward(thisActivity);
    }

    public class TimeLimitedItemData : LoopItemData
    {
        public TimeLimitedGift thisActivity;
        public TimeLimitedItemData(TimeLimitedGift activity)
        {
            thisActivity = activity;
        }
    }
}
