/*
 * Shows how many of item 25 are owned against the amount needed for the first skill's next star.
 * Clicking the level-up button asks PetManager to raise that skill's star, and clicking the item
 * icon opens the source view for item 25.
 */
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
  public class ItemPetSkillLevelUpPage : BasePetItemPage
  {

    #region Component

    // button
    private GameObject btn_levelUp;

    // label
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

      // btn_levelUp must already be set by LoadContent when this line runs.
      UIEventListener.Get(btn_levelUp).onClick = LevelUp;
    }

    #region Control

    #endregion

    #region ItemPetSkillLevelUpPage Method

    public override void LoadContent()
    {
      //button
      btn_levelUp = MMUIHelper.FindDeepChild(gameObject, "btn_levelUp").gameObject;
      //label
      label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
      //image
      item = MMUIHelper.FindDeepChild(gameObject, "item").gameObject;
    }

    public override void RefreshUI()
    {
      //培养道具数量
      label_num.text = Singleton<ItemManager>.Instance.GetItemNumById(25) + "/" + Singleton<PetManager>.Instance.GetSkillUpNum(ThisPetInfo.PetSkillList[0].CurrentStar + 1);
       
        // A cost of -1 means there is no next star, so the "owned/needed" text set just above is
        // overwritten with the fully-starred text.
        if (Singleton<PetManager>.Instance.GetSkillUpNum(ThisPetInfo.PetSkillList[0].CurrentStar + 1) == -1)
        {
            label_num.text = "已满星";
        }

      // Reassigning onClick on each refresh keeps a single handler on the icon.
      UIEventListener.Get(item).onClick = go =>
      {
          RewardHelper.ShowPetSource(Singleton<ItemManager>.Instance.GetItemInfoByID(25));
      };

    }

    #endregion

    #region UI Event 
    public void LevelUp(GameObject btn)
    {
        Singleton<PetManager>.Instance.PetSkillUp(ThisPetInfo);
    } 
    #endregion
  }
}
