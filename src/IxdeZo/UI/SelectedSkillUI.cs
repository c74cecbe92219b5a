/*
 * Drives one equipped-skill slot on the skill window, which shows as locked, unlocked but empty,
 * or unlocked with a skill. Awake finds the child objects by name, wires the icon, empty and
 * upgrade buttons, and subscribes to NewLogicManager's event; OnDestroy removes that subscription.
 * SkillWindowUI sets the state through SetSkillInfo or SetLocked. The stored thisSkillInfo then
 * feeds RefreshUI, the honour cost check in UpgradeSkill and the cooldown check in ChooseSkill,
 * which opens the chooser with this slot's slotId. The "haveNew" marker shows only while the
 * equipped skill is in NewLogicManager's level-up list.
 */
using System;
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.Skill;

namespace IxdeZo.UI
{
    public class SelectedSkillUI : MonoBehaviour
    {
        GameObject page_locked;
        GameObject page_unlocked;
        GameObject page_empty;
        GameObject page_equiped;
        GameObject btn_skill;
        GameObject btn_empty;
        UILabel  label_sTitle;
        UILabel  label_des;
        GameObject btn_upgrade;
        UILabel label_honour;
        GameObject SkillRankIcon;
        
        GameObject haveNew;
        SkillInfo thisSkillInfo;

        /// <summary>
        /// Set in the Inspector, not in code; ChooseSkill passes it to ChooseSkillPopup as the
        /// "SlotId" entry, so each slot object needs its own value.
        /// </summary>
        [SerializeField]
        int slotId;

        void Awake()
        {
            // LoadContent has to run first, because the UIEventListener.Get calls below need the
            // button objects it finds.
            LoadContent();

            UIEventListener.Get(btn_skill).onClick = ChooseSkill;
            UIEventListener.Get(btn_upgrade).onClick = UpgradeSkill;
            UIEventListener.Get(btn_empty).onClick = ChooseSkill;

            // Subscribed once per instance here and removed in OnDestroy, so destroyed slots stop
            // receiving the event.
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        void OnDestroy()
        {
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public void HandleNewLogicChange(string key)
        {
            if (key == "NewSkillLogicDataChange")
            {
                RefreshNewLogic();
            }
        }

        void RefreshNewLogic()
        {
            // The marker is cleared first, so it turns off when the skill leaves the level-up
            // list; the null check covers an empty slot.
            haveNew.SetActive(false);
            if (NewLogicManager.Instance.HaveNewSkill && thisSkillInfo != null && NewLogicManager.Instance.SkillToLevelUp.Contains(thisSkillInfo))
            {
                haveNew.SetActive(true);
            }
        }

        void LoadContent()
        {
            // The lookups are nested: "empty" and "equiped" are searched under "unlocked", and the
            // icon, labels and upgrade button under "equiped". These names and parents must match
            // the prefab hierarchy.
            page_locked = MMUIHelper.FindDeepChild(gameObject, "locked").gameObject;
            page_unlocked = MMUIHelper.FindDeepChild(gameObject, "unlocked").gameObject;
            page_empty = MMUIHelper.FindDeepChild(page_unlocked, "empty").gameObject;
            page_equiped = MMUIHelper.FindDeepChild(page_unlocked, "equiped").gameObject;
            btn_skill = MMUIHelper.FindDeepChild(page_equiped, "skillIcon").gameObject;
            label_sTitle = MMUIHelper.FindDeepChild<UILabel>(page_equiped, "label_sTitle");
            label_des = MMUIHelper.FindDeepChild<UILabel>(page_equiped, "label_des");
            btn_upgrade = MMUIHelper.FindDeepChild(page_equiped, "btn_upgrade").gameObject;
            label_honour = MMUIHelper.FindDeepChild<UILabel>(page_equiped, "label_honour");
            btn_empty = MMUIHelper.FindDeepChild(page_empty, "btn_selectSkill").gameObject;
            haveNew = MMUIHelper.FindDeepChild(btn_skill, "haveNew").gameObject;
            SkillRankIcon = MMUIHelper.FindDeepChild(gameObject, "SkillRankIcon").gameObject;
        }

        public void SetSkillInfo (SkillInfo sInfo)
        {
            // A null skill means an unlocked slot with nothing in it. The empty and equipped pages
            // are switched as a pair so that only one of them shows.
            thisSkillInfo = sInfo;
            page_locked.SetActive(false);
            page_unlocked.SetActive(true);
            if (sInfo == null)
            {
                page_empty.SetActive(true);
                page_equiped.SetActive(false);
                haveNew.SetActive(false);
            }
            else
            {
                page_empty.SetActive(false);
                page_equiped.SetActive(true);
                RefreshUI();
                RefreshNewLogic();
            }
            
        }

        /// <summary>
        /// Only the outer pages are switched; thisSkillInfo keeps whatever was last set.
        /// </summary>
        public void SetLocked()
        {
            page_locked.SetActive(true);
            page_unlocked.SetActive(false);
        }

        void RefreshUI()
        {
            btn_skill.GetComponent<UISprite>().spriteName = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
            // The same sprite name is also set as the button's normal sprite, so the button shows
            // this icon when it returns to its normal state.
            btn_skill.GetComponent<UIButton>().normalSprite = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
            SkillRankIcon.GetComponent<UISprite>().spriteName = SkillUIUtil.GetSkillRankSprite(thisSkillInfo);
            label_sTitle.text = MMUIHelper.BuildString(thisSkillInfo.SkillName, "  Lv", thisSkillInfo.CurrentLevel);
            label_des.text = thisSkillInfo.SkillDesDisplay;
            // The cost is looked up by the current level, the same key UpgradeSkill uses. The
            // label therefore shows the honour needed for the next upgrade.
            label_honour.text = CommonData.Instance.SkillLevelUpDic[(int)thisSkillInfo.CurrentLevel].ToString();
        }

        void UpgradeSkill(GameObject button)
        {
            // The checks run in order: honour first, then the hero-level cap. Either failure shows
            // a message and returns without changing the skill.
            int upgradeReq = CommonData.Instance.SkillLevelUpDic[(int)thisSkillInfo.CurrentLevel];
            if (User.Me.CurHero.CurrentHonour < upgradeReq)
            {
                MessageHelper.ShowShortMessage(Localization.Get("notEnoughHonour"));
                return;
            }
            if (thisSkillInfo.IsOverHeroLevel)
            {
                MessageHelper.ShowShortMessage("技能等级不能超过人物等级");
                return;
            }

            // RefreshUI rereads CurrentLevel afterwards, so the title and the cost label move to
            // the new level's values.
            thisSkillInfo.LevelUp();
           
            RefreshUI();
        }

        void ChooseSkill(GameObject button)
        {
            // The cooldown check applies only when a skill is equipped; an empty slot opens the
            // chooser directly.
            if (thisSkillInfo != null)
            {
                RoleSkillData data = RoleDataManager.Me.Skills.Find(rsData => rsData.SkillBaseData.SkillID == thisSkillInfo.Id);
                if (data.SkillCDRemain > 0)
                {
                    MessageHelper.ShowShortMessage("技能正在冷却，暂时无法更换!");
                    return;
                }
            }
            MMUIManager.Instance.OpenWindow("ChooseSkillPopup", MMUIHelper.Hash("SlotId", slotId));
        }
    }
}
