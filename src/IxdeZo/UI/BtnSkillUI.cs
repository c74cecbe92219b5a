/*
 * Drives one skill button in battle. SetSkillInfo binds the button to a skill by looking up the
 * player's matching RoleSkillData, and from then on Update draws the cooldown fill and countdown
 * from that data each frame. A click triggers the skill only when it is off cooldown and the hero
 * is not silenced. Messages on the "Data" channel are matched to this button by comparing the sent
 * RoleSkillData reference with the bound one, in order to play the ready effect and to show or
 * hide the casting marker.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using IxdeZo.Utils;
using IxdeZo.Skill;
using FensaVel.UI;
using IxdeZo.Role;
using IxdeZo.Network;
using FensaVel;

namespace IxdeZo.UI
{
    public class BtnSkillUI : MonoBehaviour
    {
        UILabel skillName;
        UISprite skillIcon;
        UISprite skillMask;
        UILabel skillCD;
        GameObject blinkEffect;
        GameObject enterAction;
        UISprite SkillRankIcon;
        /// <summary>
        /// Stays null until SetSkillInfo finds a match. While it is null, Update and OnClick do
        /// nothing.
        /// </summary>
        RoleSkillData roleSkillData = null;
        SkillInfo thisSkillInfo = null;

        /// <summary>
        /// Listens on the "Data" channel for its whole life; OnDestroy removes the listener.
        /// </summary>
        void Awake()
        {

            LoadContent();
            Register("Data");
        }
        void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        void Update()
        {
            if ((roleSkillData != null) && (skillMask != null))
            {
                // The fraction of cooldown left. For example, 3 s remaining of 12 s gives a fill
                // of 0.25, which falls to 0 as the skill becomes ready.
                skillMask.fillAmount = roleSkillData.SkillCDRemain / roleSkillData.SkillCDInGame;

                if (roleSkillData.SkillCDRemain != 0)
                {
                    skillCD.gameObject.SetActive(true);
                    // Shown with one decimal, so 2.36 s displays as "2.4".
                    skillCD.text = roleSkillData.SkillCDRemain.ToString("0.0");
                }
                else
                {
                    skillCD.gameObject.SetActive(false);
                }
            }
        }

        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);

        }
        public void Obsolete()
        {

        }
        public void EventHandler(string key, Hashtable hash)
        {
            // Messages are ignored while this button's object is inactive, such as after
            // SetSkillInfo has hidden it for a null skill.
            if (gameObject.activeSelf)
            {
                #region SkillCDClear
                if (key == "SkillCDClear")
                {
                    RoleSkillData roleSkillData = hash["newValue"] as RoleSkillData;

                    // A reference comparison: only the button bound to the very RoleSkillData
                    // object carried in the message reacts.
                    if (roleSkillData == (this.roleSkillData))
                    {
                        blinkEffect.GetComponent<SkeletonAnimation>().Reset();
                        // Restarts the skeleton, then plays "open" once, without looping, on track
                        // 1.
                        blinkEffect.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "open", false);
                    }

                }
                #endregion

                #region StartCastingSkill

                if (key == "StartCastingSkill")
                {
                    RoleSkillData roleSkillData = hash["newValue"] as RoleSkillData;

                    if (roleSkillData == (this.roleSkillData))
                    {
                        enterAction.SetActive(true);
                    }

                }
                #endregion

                #region SkillCastStuned SkillCastSuccess
                if (key == "SkillCastStuned" || key == "SkillCastSuccess")
                {
                    RoleSkillData roleSkillData = hash["newValue"] as RoleSkillData;

                    if (roleSkillData == (this.roleSkillData))
                    {
                        enterAction.SetActive(false);
                    }

                }
                #endregion
            }
        }

        /// <summary>
        /// 按下技能按钮.
        /// </summary>
        void OnClick()
        {

            // The remaining cooldown must be exactly zero, so any fraction left blocks the cast.
            if ((roleSkillData != null) && (roleSkillData.SkillCDRemain == 0f))
            {
                // A silence buff on the player's hero blocks the cast and shows a short message
                // instead.
                if (MonoSingleton<RoleBuffManager>.Instance.GetAnExistBuff(RoleBuffEffect.Silent, RoleManager.Instance.MyHero()) != null)
                {
                    MessageHelper.ShowShortMessage("你的角色正在沉默状态下，无法施法！");
                }
                else
                {
                    RoleManager.Instance.Me.TriggerSkill(roleSkillData);
                }
            }
        }

        void LoadContent()
        {
            skillName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "skillName");
            skillIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillIcon");
            skillMask = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillMask");
            skillCD = MMUIHelper.FindDeepChild<UILabel>(gameObject, "skillCD");
            SkillRankIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "SkillRankIcon");

            blinkEffect = MMUIHelper.FindDeepChild(gameObject, "blink").gameObject;
            enterAction = MMUIHelper.FindDeepChild(gameObject, "enterAction").gameObject;
        }

        public void SetSkillInfo(SkillInfo sInfo)
        {
            thisSkillInfo = sInfo;

            if (thisSkillInfo == null)
            {
                gameObject.SetActive(false);
                return;
            }

            // Takes the first skill of the player whose base SkillID equals the info's Id.
            // List.Find gives null when none matches, which leaves the button showing the skill
            // but doing nothing.
            roleSkillData = RoleDataManager.Me.Skills.Find(rsData =>
                               { return (rsData.SkillBaseData.SkillID == thisSkillInfo.Id); });

            RefreshUI();
        }

        void RefreshUI()
        {
            skillName.text = thisSkillInfo.SkillName;
            skillIcon.spriteName = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
            SkillRankIcon.spriteName = SkillUIUtil.GetSkillRankSprite(thisSkillInfo);
        }
    }
}
