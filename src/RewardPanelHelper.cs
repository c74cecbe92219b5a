/*
 * Lays out a horizontal row of reward icons. SetCurrentReward clears the existing children, stores
 * the list and calls RefreshUI. RefreshUI builds one icon per entry from a prefab that
 * GenerateReward picks by reward type, makes it clickable and draggable, binds its tip, and places
 * it along x. The prefabs are assigned in the inspector, and each must carry ActivityRewardItemUI.
 */
using UnityEngine;
using IxdeZo.Data;
using System.Collections.Generic;
using FensaVel.UI;

public class RewardPanelHelper : MonoBehaviour {

    /// <summary>
    /// StartX is the x of the first icon and Distance the step between neighbouring icons, both in
    /// this object's local space.
    /// </summary>
    public float StartX;
    public float Distance;
    /// <summary>
    /// Set only through SetCurrentReward. RefreshUI reads it without a null check, so it must be
    /// set before RefreshUI is called directly.
    /// </summary>
    private List<CommonRewardData> CurrentRewardList;

    [SerializeField]
    GameObject common;
    [SerializeField]
    GameObject item;
    [SerializeField]
    GameObject genius;
    [SerializeField]
    GameObject pet;
    [SerializeField]
    GameObject fashion;
    [SerializeField]
    GameObject jewel;
    

	void Start () {
      
	}
	
	void Update () {
	
	}

    public void SetCurrentReward(List<CommonRewardData> theList)
    {
        // Old icons are removed before building, so calling this again replaces the row instead of
        // adding to it.
        MMUIHelper.DestroyAllChildren(this.transform);
        CurrentRewardList = theList;
        RefreshUI();
    }

    public void RefreshUI()
    {
        for (int i = 0; i < CurrentRewardList.Count; i++)
        {
            // GenerateReward returns null for types it has no case for, and the next line would
            // then throw, so every entry's type must be one that GenerateReward handles.
            GameObject theReward = GenerateReward(CurrentRewardList[i]);
            theReward.transform.parent = this.transform;
            theReward.transform.localScale = Vector3.one;
            // Components are added only when the prefab lacks them. UIButton gives click response,
            // UIDragScrollView lets dragging an icon scroll an enclosing NGUI scroll view, and
            // CommonTipsButton opens the tip for the reward set a few lines below.
            if (theReward.GetComponent<UIButton>() == null)
            {
                theReward.AddComponent<UIButton>();
            }
            if (theReward.GetComponent<UIDragScrollView>() == null)
            {
                theReward.AddComponent<UIDragScrollView>();
            }
            if (theReward.GetComponent<CommonTipsButton>() == null)
            {
                theReward.AddComponent<CommonTipsButton>();
            }
            theReward.GetComponent<CommonTipsButton>().SetThisCommonReward(CurrentRewardList[i]);
            // For example, StartX = -120 and Distance = 80 put entry i = 0 at x = -120 and entry i
            // = 2 at x = 40.
            theReward.transform.localPosition = new Vector3(StartX + Distance * (float)i, 0f, 0f);
        }
    }

    public GameObject GenerateReward(CommonRewardData reward)
    {
        // Several types share one prefab: the four currency types use common, Genius and
        // GeniusFrag use genius, Fashion and FashionReward use fashion, and Pet and PetFrag use
        // pet.
        switch (reward.RewardType)
        {
            case CommonRewardType.Gold:
            case CommonRewardType.Diamond:
            case CommonRewardType.Honour:
            case CommonRewardType.Melten:
                GameObject theCommonReward = GameObject.Instantiate(common);
                theCommonReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theCommonReward;
            case CommonRewardType.Item:
                GameObject theItemReward = GameObject.Instantiate(item);
                theItemReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theItemReward;
            case CommonRewardType.GeniusFrag:
            case CommonRewardType.Genius:
                GameObject theGeniusReward = GameObject.Instantiate(genius);
                theGeniusReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theGeniusReward;
            case CommonRewardType.Fashion:
                GameObject theFashionReward = GameObject.Instantiate(fashion);
                theFashionReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theFashionReward;
            case CommonRewardType.FashionReward:
                GameObject theFashionReward2 = GameObject.Instantiate(fashion);
                theFashionReward2.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theFashionReward2;
            case CommonRewardType.PetFrag:
            case CommonRewardType.Pet:
                GameObject thePetReward = GameObject.Instantiate(pet);
                thePetReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return thePetReward;
            case CommonRewardType.Jewel:
                GameObject theJewelReward = GameObject.Instantiate(jewel);
                theJewelReward.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                return theJewelReward;
            default:
                return null;
        }
    }
}
