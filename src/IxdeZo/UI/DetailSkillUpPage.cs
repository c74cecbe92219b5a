/*
 * Shows the first skill of the current pet (star count, name, type, effect text and icon sprite)
 * and plays a star-up effect when a "PetSkillUp" message arrives on the "Data" channel.
 * LoadContent finds the child widgets, and RefreshUI fills them from ThisPetInfo. The listener
 * added in Awake and removed in OnDestroy calls StarUp, but only while the page object is active.
 */
using com.alriro.lib.core;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using System;
using System.Collections;
using UnityEngine;

namespace IxdeZo.UI
{
  public class DetailSkillUpPage : BasePetDetailPage
  {

    #region Component

    // image
    private GameObject PetSkillIcon;

    // label
    private PetStarHelper stars;
    private UILabel label_skillName;
    private UILabel label_skillType;
    private UILabel label_skillEffect;
    public GameObject starUpEffect;

    #endregion


    #region Data Define

    #endregion


    #region Event Define

    public void Register(string type)
    {
      // The listener is registered on every Awake and removed in OnDestroy, so each instance keeps
      // receiving messages on this channel while it exists.
      Singleton<MessageManager>.Instance.AddListener(EventHandler, (type));

    }

    public void Obsolete()
    {

    }

    //监听回调
    public void EventHandler(string key, Hashtable hash)
    {
      // An inactive page ignores messages, so no effect is spawned while it is hidden. The
      // listener still stays attached until OnDestroy.
      if (!gameObject.activeSelf)
      {
        return;
      }
      switch (key)
      {
        case "PetSkillUp":
          {
            StarUp();
          }
          break;
      }
    }

    #endregion


    protected override void Awake()
    {
      base.Awake();

      Register("Data");

    }

    #region Control

    private void OnDestroy()
    {
      // This must use the same "Data" channel that Awake passes to Register, or the handler stays
      // attached after the page is gone.
      Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
    }

    #endregion


    #region Feed Method

    public override void LoadContent()
    {
      PetSkillIcon = MMUIHelper.FindDeepChild(gameObject, "PetSkillIcon").gameObject;
      label_skillName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_skillName");
      label_skillType = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_skillType");
      label_skillEffect = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_skillEffect");
      // stars is searched under PetSkillIcon rather than the whole page, so PetSkillIcon has to be
      // found first.
      stars = MMUIHelper.FindDeepChild<PetStarHelper>(PetSkillIcon, "stars");
    }

    public override void RefreshUI()
    {
      // Only index 0 of PetSkillList is read, so RefreshUI needs at least one skill in that list.
      stars.CreateStar((int) ThisPetInfo.PetSkillList[0].CurrentStar);
      label_skillName.text = ThisPetInfo.PetSkillList[0].SkillName; label_skillType.text = "类型: " + ThisPetInfo.PetSkillList[0].TheSkillType;
      label_skillEffect.text = "技能效果: " + ThisPetInfo.PetSkillList[0].ShowDescribe;
      PetSkillIcon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetSkillName(ThisPetInfo);
    }

    #endregion

    #region UI Event 

    [Button]
    private void StarUp()
    {
        // The instance is parented under the star row and reset to local origin and unit scale, so
        // the prefab's own transform does not shift it. Nothing here removes earlier instances, so
        // each message adds another.
        GameObject effect = Instantiate(starUpEffect);
        effect.transform.parent = stars.transform;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
    }

    #endregion

  }
}
