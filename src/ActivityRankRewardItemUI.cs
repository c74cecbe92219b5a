/*
 * One row of a rank reward list. SetRankReward stores a RankRewardInfo and redraws. RefreshUI
 * stripes the row by the reward's ID, fills the description and amount labels, hands the reward to
 * ActivityRewardBg for its icon, and makes the icon open the common reward tips on click.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class ActivityRankRewardItemUI : MonoBehaviour {

    private UILabel label_describe;
    private UILabel label_num;
    private GameObject rewardBg;

    /// <summary>
    /// Wraps a RankRewardInfo as LoopItemData for the page's LoopScrollView.
    /// </summary>
    public class RankLoopData : LoopItemData
    {
        public RankRewardInfo TheRankReward;
        public RankLoopData(RankRewardInfo info)
        {
            TheRankReward = info;
        }
    }
    private RankRewardInfo RankReward;

    void Awake()
    {
        LoadContent();
    }

    void LoadContent()
    {
        label_describe = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_describe");
        label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
        rewardBg = MMUIHelper.FindDeepChild(gameObject, "rewardBg").gameObject;
    }

    public void SetRankReward(RankRewardInfo info)
    {
        RankReward = info;
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Striping uses the reward's ID, not its rank text. Odd IDs get "4.6_ban_1_2" and even IDs
        // an empty sprite.
        if (RankReward.ID % 2 == 0)
        {
            GetComponent<UISprite>().spriteName = string.Empty;
        }
        else
        {
            GetComponent<UISprite>().spriteName = "4.6_ban_1_2";
        }
        label_describe.text = RankReward.Rank;
        // Amount shown as "x" plus the value, so a value of 50 shows "x50".
        label_num.text = "x" + RankReward.theReward.Value.ToString();
        rewardBg.GetComponent<ActivityRewardBg>().SetReward(RankReward.theReward);
        // Assigned with =, so redrawing replaces the handler. The lambda reads the field
        // RankReward when clicked, so it shows the reward set most recently.
        UIEventListener.Get(rewardBg).onClick = go => RewardHelper.ShowCommonRewardTips(RankReward.theReward);
    }

    void Start()
    {

    }

    void Update()
    {

    }
    
}
