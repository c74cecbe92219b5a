/*
 * Shows a reward in one of five serialized frames. SetReward hides all five, then by RewardType
 * activates the matching frame and passes the reward to that frame's ActivityRewardItemUI.
 * Currencies share the common frame, and fragments share a frame with their full item.
 */
using UnityEngine;
using IxdeZo.Data;
public class ActivityRewardBg : MonoBehaviour{
    [SerializeField]
    private GameObject common;
    [SerializeField]
    private GameObject genius;
    [SerializeField]
    private GameObject pet;
    [SerializeField]
    private GameObject item;
    [SerializeField]
    private GameObject fashion;

    public void SetReward(CommonRewardData reward)
    {
        // Every frame is hidden first, so after a redraw only the new type's frame is visible. A
        // RewardType that no case names leaves all five hidden.
        common.SetActive(false);
        genius.SetActive(false);
        pet.SetActive(false);
        item.SetActive(false);
        fashion.SetActive(false);
        switch (reward.RewardType)
        {
            // Gold, Diamond, Honour and Melten all share the common frame.
            case CommonRewardType.Gold:
            case CommonRewardType.Diamond:
            case CommonRewardType.Honour:
            case CommonRewardType.Melten:
                common.SetActive(true);
                common.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                break;
            // Genius fragments and whole genius rewards share one frame.
            case CommonRewardType.GeniusFrag:
            case CommonRewardType.Genius:
                genius.SetActive(true);
                genius.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                break;
            case CommonRewardType.Item:
                item.SetActive(true);
                item.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                break;
            // Both fashion types share the fashion frame.
            case CommonRewardType.Fashion:
            case CommonRewardType.FashionReward:
                fashion.SetActive(true);
                fashion.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                break;
            case CommonRewardType.PetFrag:
            case CommonRewardType.Pet:
                pet.SetActive(true);
                pet.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                break;
        }
    }



}
