/*
 * Shows one selectable reward in a choice list. Awake maps four reward types to child views.
 * RefreshUI stores the id and reward, shows only the view for that reward's type and wires the
 * background click. A click runs ChooseReward, which reports Id through ChooseCallBack and shows
 * the hook mark. ResetUI hides the mark again, so the owner can clear an earlier pick.
 */
using System;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

public class ChooseRewardItem : MonoBehaviour
{
    GameObject choosebg;
    ActivityRewardItemUI jewel;
    ActivityRewardItemUI pet;
    ActivityRewardItemUI item;
    ActivityRewardItemUI genius;

    GameObject hook;


    /// <summary>
    /// Filled once in LoadContent. A reward type other than these four has no key, so the lookups
    /// in RefreshUI throw KeyNotFoundException.
    /// </summary>
    Dictionary<CommonRewardType, ActivityRewardItemUI> RewardDic = new Dictionary<CommonRewardType, ActivityRewardItemUI>();

    [HideInInspector]
    public Action<int> ChooseCallBack;

    [HideInInspector]
    public int Id;

    [HideInInspector]
    public CommonRewardData currentReward;


    void Awake()
    {
        LoadContent();
    }
    void LoadContent()
    {
        choosebg = MMUIHelper.FindDeepChild(gameObject, "choosebg").gameObject;
        jewel = MMUIHelper.FindDeepChild<ActivityRewardItemUI>(gameObject, "jewel");
        pet = MMUIHelper.FindDeepChild<ActivityRewardItemUI>(gameObject, "pet");
        item = MMUIHelper.FindDeepChild<ActivityRewardItemUI>(gameObject, "item");
        genius = MMUIHelper.FindDeepChild<ActivityRewardItemUI>(gameObject, "genius");

        RewardDic.Add(CommonRewardType.Jewel, jewel);
        RewardDic.Add(CommonRewardType.PetFrag, pet);
        RewardDic.Add(CommonRewardType.Item, item);
        RewardDic.Add(CommonRewardType.GeniusFrag, genius);

        hook = MMUIHelper.FindDeepChild(gameObject, "hook").gameObject;
    }

    public void RefreshUI(int id, CommonRewardData data)
    {
        Id = id;
        currentReward = data;

        // Hides every type view first so a reused row never keeps the view from its previous
        // reward.
        foreach (KeyValuePair<CommonRewardType, ActivityRewardItemUI> i in RewardDic)
        {
            i.Value.gameObject.SetActive(false);
        }
        RewardDic[currentReward.RewardType].gameObject.SetActive(true);
        RewardDic[currentReward.RewardType].SetReward(currentReward);

        UIEventListener.Get(choosebg).onClick = (btn) =>
            {
                ChooseReward();
            };
    }
    public void ResetUI()
    {
        hook.SetActive(false);
    }
    public void ChooseReward()
    {
        if (ChooseCallBack != null)
        {
            ChooseCallBack(Id);
        }
        hook.SetActive(true);
    }
}
