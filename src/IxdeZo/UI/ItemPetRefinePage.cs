/*
 * Shows the owned count of item 24 and how many attributes are picked in
 * DetailPetRefinePage.TempAssistAttri. When the refine button is clicked, it passes those picks to
 * PetManager.RefineAttributes. The selection is a static collection shared with
 * DetailPetRefinePage, so this page reads it at each refresh or click instead of keeping its own
 * copy.
 */
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
  public class ItemPetRefinePage : BasePetItemPage
  {

    #region Component

    // button
    private GameObject btn_refine;

    // label
    private UILabel label_refineNum;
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

      // btn_refine must already be set by LoadContent when this line runs.
      UIEventListener.Get(btn_refine).onClick = RefineAttri;
    }

    #region Control

    #endregion


    #region IPetItemPage Method

    public override void LoadContent()
    {

      //button
      btn_refine = MMUIHelper.FindDeepChild(gameObject, "btn_refine").gameObject;
      //label
      label_refineNum = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_refineNum");
      label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
      //image
      item = MMUIHelper.FindDeepChild(gameObject, "item").gameObject;

    }

    public override void RefreshUI()
    {
      //精炼道具数量

        label_refineNum.text = Singleton<ItemManager>.Instance.GetItemNumById(24).ToString();

      // The number shown is the count of selected attributes, for example 2 when two are picked.
      int num =DetailPetRefinePage.TempAssistAttri.Count;

        label_num.text = num.ToString();

        // Assigning onClick replaces the earlier lambda rather than adding to it, so repeated
        // refreshes still open the source view once per click.
        UIEventListener.Get(item).onClick = go =>
        {
            RewardHelper.ShowPetSource(Singleton<ItemManager>.Instance.GetItemInfoByID(24));
        };

    }


    #endregion

    #region UI Event 

    private void RefineAttri(GameObject btn)
    {
      // With nothing selected, a short message is shown ("please select one attribute") and no
      // request is sent.
      if (DetailPetRefinePage.TempAssistAttri.Count == 0)
      {
        MessageHelper.ShowShortMessage(new string[] { "请选择一条属性" });
        return;
      }

      Singleton<PetManager>.Instance.RefineAttributes(DetailPetRefinePage.TempAssistAttri, ThisPetInfo);
    }

    #endregion

  }
}
