/*
 * Drives one chest slot of an activity page. Awake finds its label and sprites, and SetChestInfo
 * then stores a RankChestInfo, wires the click and redraws. RefreshUI picks the chest sprite and
 * the activeSpine object from two flags, IsReceived and IsCompleted. Clicking an incomplete chest
 * opens "ChestHintPopup" with its reward list. Clicking a completed but unclaimed chest asks
 * EDTotalRankManager for the reward and redraws.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

  public class ActivityChestHelper : MonoBehaviour {

    /// <summary>
    /// Id picks the chest sprite name, and the page also uses it as the key into AllRankChestInfo.
    /// </summary>
    public int Id;
    private UILabel label_fight;
    private UISprite Chest;
    RankChestInfo theChest;
    private UISprite activeSpine;

  void Awake()
  {
      LoadContent();
  }

  void LoadContent()
  {
      label_fight = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_fight");
      Chest = MMUIHelper.FindDeepChild<UISprite>(gameObject, "Chest");
      activeSpine = MMUIHelper.FindDeepChild<UISprite>(gameObject, "activeSpine");
  }

    public void SetChestInfo(RankChestInfo chest)
    {
        theChest = chest;
        // The drag component is added only when absent, so repeated SetChestInfo calls never stack
        // copies.
        if (GetComponent<UIDragScrollView>() == null)
        {
            gameObject.AddComponent<UIDragScrollView>();
        }
        // onClick is assigned with = rather than +=, so calling SetChestInfo again replaces the
        // handler instead of adding a second one.
        UIEventListener.Get(gameObject).onClick = ShowTips;
        RefreshUI();
    }

    void ShowTips(GameObject btn)
    {
        if (!theChest.IsCompleted)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("ChestHintPopup", MMUIHelper.Hash("RewardList", theChest.RewardList));
            return;
        }else if(theChest.IsCompleted&&!theChest.IsReceived)
        {
            Singleton<EDTotalRankManager>.Instance.GetChestReward(theChest);
        }
        RefreshUI();
    }

    public void RefreshUI()
    {
        if (theChest.IsReceived)
        {
            // A received chest uses the "_2" variant of its sprite: Id 3 gives "4.6_xiang_3_2",
            // and Id 3 in either other state gives "4.6_xiang_3".
            Chest.spriteName = "4.6_xiang_" + Id.ToString() + "_2";
            activeSpine.gameObject.SetActive(false);
        }else if(!theChest.IsReceived&& theChest.IsCompleted)
        {
            Chest.spriteName = "4.6_xiang_" + Id.ToString();
            activeSpine.gameObject.SetActive(true);
        }else
        {
            Chest.spriteName = "4.6_xiang_" + Id.ToString();
            activeSpine.gameObject.SetActive(false);
        }
        label_fight.text = theChest.TargetValue.ToString();
    }
}
