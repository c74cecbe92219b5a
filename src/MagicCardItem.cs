/*
 * One flippable reward card in the magic card popup. SetThisReward turns the card over to show a
 * reward and marks it selected. OpenPrice shows the price tag only on cards that are not selected.
 * Reset flips the card back and clears both the selection and the tag.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

public class MagicCardItem : MonoBehaviour
{
    private GameObject RewardCardTurnOver;
    private GameObject pricebg;
    private UILabel label_price;

    private CommonRewardData thisReward;
    public bool IsSelected { get; private set; }


    void LoadContent()
    {
        RewardCardTurnOver = MMUIHelper.FindDeepChild(gameObject, "RewardCardTurnOver").gameObject;
        pricebg = MMUIHelper.FindDeepChild(gameObject, "pricebg").gameObject;
        label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");


    }
    void Awake()
    {
        LoadContent();
    }

    void Start()
    {
    }

    void Update()
    {

    }

    public void SetThisReward(CommonRewardData theReward)
    {
        // A null reward is ignored, which leaves the card face down and unselected.
        if (theReward != null)
        {
            thisReward = theReward;
            RewardCardTurnOver.GetComponent<RewardTurnOver>().SetTheReward(thisReward);
            IsSelected = true;
        }
    }

    public void OpenPrice(bool needOpen)
    {
        if (needOpen)
        {
            pricebg.SetActive(!IsSelected);
        }
        else
        {
            pricebg.SetActive(false);
        }
    }

    public void Reset()
    {
        RewardCardTurnOver.GetComponent<RewardTurnOver>().ResetPlay();
        IsSelected = false;
        pricebg.SetActive(false);
    }
}
