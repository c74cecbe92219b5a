/*
 * Shows the owned count of item 23 and the total wash cost of the attributes picked in
 * DetailPetWashPage.TempAssistAttri. When the wash button is clicked, it runs
 * PetManager.WashAttriButes on those picks. If any picked slot already has a refine value, a
 * confirmation popup comes first; otherwise the wash is sent straight away.
 */
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using System;
using System.Linq;
using UnityEngine;

namespace IxdeZo.UI
{
  public class ItemPetWashPage : BasePetItemPage
  {

    #region Component

    // button
    private GameObject btn_wash;

    // label
    private UILabel label_washWaterNum;
    private UILabel label_num;

    // icon
    private GameObject item;

    #endregion


    #region Data Define

    #endregion


    #region Event Define

    #endregion

    protected override void Awake()
    {
      base.Awake();

      // btn_wash must already be set by LoadContent when this line runs.
      UIEventListener.Get(btn_wash).onClick = WashAttri;


    }

    #region Control

    #endregion


    #region IPetItemPage Method

    public override void LoadContent()
    {
      //button
      btn_wash = MMUIHelper.FindDeepChild(gameObject, "btn_wash").gameObject;
      //label
      label_washWaterNum = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_washWaterNum");
      label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
      //image
      item = MMUIHelper.FindDeepChild(gameObject, "item").gameObject;
    }

    public override void RefreshUI()
    {

      //洗练霞数量
        label_washWaterNum.text = Singleton<ItemManager>.Instance.GetItemNumById(23).ToString();

      // The cost is PetWashNum added once per selected attribute. For example, 3 picks with
      // PetWashNum 20 show 60, and no picks show 0.
      int num = 0;
      for (int i = 0; i < DetailPetWashPage.TempAssistAttri.Count; i++)
      {
          num += (int)Singleton<PetDrawingManager>.Instance.PetWashNum;
      }

        label_num.text = num.ToString();

        // Reassigning onClick on each refresh keeps a single handler on the icon.
        UIEventListener.Get(item).onClick = go =>
        {
            RewardHelper.ShowPetSource(Singleton<ItemManager>.Instance.GetItemInfoByID(23));
        };

    }

    #endregion

    #region UI Event 

    private void WashAttri(GameObject btn)
    {
      // With nothing selected, a short message is shown ("please select one attribute") and no
      // request is sent.
      if (DetailPetWashPage.TempAssistAttri.Count == 0)
      {
        MessageHelper.ShowShortMessage(new string[] { "请选择一条属性"}); 
        return;
      }

      bool result = false;
      // Looks for a slot that is both selected and has CurrentRefineValue above zero. Null slot
      // values are skipped, and the first match ends the loop.
      foreach (var v in ThisPetInfo.AssistAttriInfoSlot)
      {
        if (v.Value != null && v.Value.CurrentRefineValue > 0 && DetailPetWashPage.TempAssistAttri.Contains(v.Key))
        {
          result = true;
          break;
        }
      }

      if (result)
      {
        //需要提示
          ShowWashMessage();
      }
      else
      {
        Singleton<PetManager>.Instance.WashAttriButes(DetailPetWashPage.TempAssistAttri, ThisPetInfo);
      }


    }

    private void ShowWashMessage()
    {

      // The action reads TempAssistAttri when Yes is pressed, not when the popup opens, so it
      // washes whatever is selected at that moment.
      System.Action click_a = () =>
      {
        Singleton<PetManager>.Instance.WashAttriButes(DetailPetWashPage.TempAssistAttri, ThisPetInfo);
      };

      // The text says washing resets the refine value, returns 60% of the refine cost, and asks
      // whether to continue.
      string content = "洗练将重置精炼值并返还60%精炼消耗，是否洗练？";
      Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", content, "action_yes", click_a));
    }

    #endregion

  }
}
