/*
 * Drives the pet level-up panel: it shows the level, an experience bar for the current level and
 * four feed slots, and sends a one-level upgrade request to PetManager when btn_levelUp is
 * clicked. LoadContent must run before the click wiring in Awake and before RefreshUI, because
 * both use the widgets it finds. When a "PetUpOneLevel" message arrives on the "Data" channel
 * while the page is active, the page replays the alpha tween on the outer frame.
 */
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

namespace IxdeZo.UI
{
  public class ItemLevelUpPage : BasePetItemPage
  {

    #region Component

    // label
    private UILabel label_level;

    // image
    private UILabel label_fill;
    private UISprite fillContent;

    // button
    private GameObject btn_levelUp;
    private GameObject haveNew;

    // feedItem
    private GameObject outer;
    private GameObject feed1;
    private GameObject feed2;
    private GameObject feed3;
    private GameObject feed4;

    #endregion


    #region Data Define

    //喂养物品列表
    private List<GameObject> PetFeedDic = new List<GameObject>();

    #endregion


    #region Event Define

    public void Register(string type)
    {
      Singleton<MessageManager>.Instance.AddListener(EventHandler, (type));

    }

    public void Obsolete()
    {

    }

    //监听回调
    public void EventHandler(string key, Hashtable hash)
    {
      if (!gameObject.activeSelf)
      {
        return;
      }
      switch (key)
      {
        case "PetUpOneLevel":
          {
                ShowLevelUpEffect();
          }
          break;
      }
    }

    #endregion


    protected override void Awake()
    {
      base.Awake();

      // btn_levelUp must already be set by LoadContent when this line runs.
      UIEventListener.Get(btn_levelUp).onClick = LevelUpOne;

      Register("Data");

    }

    #region Control

    private void OnDestroy()
    {
      // This must match the "Data" channel registered in Awake.
      Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
    }

    #endregion


    #region Feed Method

    public override void LoadContent()
    {

      //label
      label_level = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_level");
      //img
      label_fill = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_fill");
      fillContent = MMUIHelper.FindDeepChild<UISprite>(gameObject, "fillContent");
      //btn
      btn_levelUp = MMUIHelper.FindDeepChild(gameObject, "btn_levelUp").gameObject;
      haveNew = MMUIHelper.FindDeepChild(btn_levelUp, "haveNew").gameObject;
      //feed
      outer = MMUIHelper.FindDeepChild(gameObject, "outer").gameObject;
      feed1 = MMUIHelper.FindDeepChild(gameObject, "feed1").gameObject;
      feed2 = MMUIHelper.FindDeepChild(gameObject, "feed2").gameObject;
      feed3 = MMUIHelper.FindDeepChild(gameObject, "feed3").gameObject;
      feed4 = MMUIHelper.FindDeepChild(gameObject, "feed4").gameObject;

      PetFeedDic.Add(feed1);
      PetFeedDic.Add(feed2);
      PetFeedDic.Add(feed3);
      PetFeedDic.Add(feed4);

    }

    public override void SetPet(PetInfo pet)
    {
      base.SetPet(pet);
    }

    public override void RefreshUI()
    {
   
      label_level.text = "等级 " + ThisPetInfo.CurrentLevel;
      //经验进度条
      if(ThisPetInfo.IsPetLevelAvailable)
      {
          haveNew.SetActive(true);
      }
      else
      {
          haveNew.SetActive(false);
      }
      // A NextLevelUpNum of -1 fills the bar completely and shows the cap text, which means
      // "cannot exceed the character's level", instead of numbers.
      if (ThisPetInfo.NextLevelUpNum == -1)
      {
        fillContent.fillAmount = 1;
        label_fill.text = "不能超过人物等级";
      }
      else
      {
        // The bar is the experience earned inside the current level divided by the size of the
        // next level. For example, CurExp 350, GetLevelUpNum(5) = 300 and GetLevelNum(6) = 200
        // give 50/200 = 0.25, and the label reads "50/200". The 1.0f forces float division;
        // integer division would give 0 until the level is full.
        fillContent.fillAmount = ((int) ThisPetInfo.CurExp - Singleton<PetManager>.Instance.GetLevelUpNum(ThisPetInfo.CurrentLevel)) * 1.0f / Singleton<PetManager>.Instance.GetLevelNum(ThisPetInfo.CurrentLevel + 1);
        label_fill.text =
            string.Format("{0}/{1}",
            ((int)ThisPetInfo.CurExp - Singleton<PetManager>.Instance.GetLevelUpNum(ThisPetInfo.CurrentLevel)).ToString(),
            Singleton<PetManager>.Instance.GetLevelNum(ThisPetInfo.CurrentLevel + 1).ToString());
      }
      //可升级物品
      for (int i = 0; i < PetFeedDic.Count; i++)
      {
     
        // Slot i shows item ID 30 + i, so feed1 to feed4 show IDs 30 to 33. Each slot object needs
        // a FeedDetailUI component.
        PetFeedDic[i].GetComponent<FeedDetailUI>().SetPetFeed(
            Singleton<ItemManager>.Instance.GetItemInfoByID(30 + i),
            ThisPetInfo);
      }
    }

    public void ShowLevelUpEffect()
    {
        TweenAlpha t = outer.GetComponent<TweenAlpha>();
        // ResetToBeginning before PlayForward restarts the fade from its start, even if an earlier
        // run is still playing or has finished.
        t.ResetToBeginning();
        t.PlayForward();

    }

    #endregion

    #region UI Event 

    public void LevelUpOne(GameObject btn)
    {
      // This only sends the request; nothing on the page is updated in this method.
      Singleton<PetManager>.Instance.PetLevelUpOne(ThisPetInfo);
    }
    #endregion

  }
}
