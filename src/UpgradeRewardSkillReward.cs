/*
 * Skill reward card that caches its icon, rank icon and two labels on Awake. SetSkillInfo stores a
 * skill and fills them with the skill's icon, rank sprite, name and description.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class UpgradeRewardSkillReward : MonoBehaviour {

    UISprite skillIcon;
    UILabel label_sTitle;
    UILabel label_des;
    UISprite SkillRankIcon;

    SkillInfo thisSkillInfo;

    void Awake()
    {
        LoadContent();
    }

    void LoadContent()
    {
        skillIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillIcon");
        SkillRankIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "SkillRankIcon");
        label_sTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sTitle");
        label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
    }

    /// <summary>
    /// Must run after Awake, since RefreshUI writes to the widgets cached there.
    /// </summary>
    public void SetSkillInfo(SkillInfo skill)
    {
        thisSkillInfo = skill;
        RefreshUI();
    }

    void RefreshUI()
    {
        skillIcon.spriteName = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
        SkillRankIcon.spriteName = SkillUIUtil.GetSkillRankSprite(thisSkillInfo);
        label_sTitle.text = thisSkillInfo.SkillName;
        label_des.text = thisSkillInfo.SkillDesDisplay;
    }

}
