/*
 * Renders one row in the skill chooser's looping list, with the skill carried in SkillItemUIData.
 * SetSkillData stores the skill and the target slot, then fills the icon, rank badge, title and
 * description. Its choose button equips that skill into the slot, shows a confirmation message and
 * closes ChooseSkillPopup.
 */
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class SkillItemUI : MonoBehaviour
    {
        /// <summary>
        /// This is the payload for the loop list. It carries only the skill; the slot id comes in
        /// separately through SetSkillData.
        /// </summary>
        public class SkillItemUIData : LoopItemData
        {
            public SkillInfo SkillData;
            public SkillItemUIData(SkillInfo sData)
            {
                SkillData = sData;
            }
        }

        UISprite skillIcon;
        UILabel label_sTitle;
        UILabel label_des;
        GameObject btn_choose;
        GameObject SkillRankIcon;

        SkillInfo thisSkillInfo;
        
        int slotId;

        void Awake()
        {
            LoadContent();
        }

        void LoadContent()
        {
            skillIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillIcon");
            label_sTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sTitle");
            label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
            btn_choose = MMUIHelper.FindDeepChild(gameObject, "btn_choose").gameObject;
            SkillRankIcon = MMUIHelper.FindDeepChild(gameObject, "SkillRankIcon").gameObject;
        }

        public void SetSkillData (SkillInfo sInfo, int sId)
        {
            thisSkillInfo = sInfo;
            slotId = sId;
            // The click handler is reassigned on each call, so a reused row always acts on its
            // latest skill and slot.
            UIEventListener.Get(btn_choose).onClick = SelectThisSkill;
            RefreshUI();
        }

        void RefreshUI()
        {
            skillIcon.spriteName = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
            SkillRankIcon.GetComponent<UISprite>().spriteName = SkillUIUtil.GetSkillRankSprite(thisSkillInfo);
            label_sTitle.text = MMUIHelper.BuildString(thisSkillInfo.SkillName, "  Lv", thisSkillInfo.CurrentLevel);
            label_des.text = thisSkillInfo.SkillDesDisplay;
        }

        void SelectThisSkill(GameObject button)
        {
            // slotId is the value last given to SetSkillData, which is the slot the chooser was
            // opened for.
            User.Me.CurHero.EquipSkill(slotId, thisSkillInfo);
            MessageHelper.ShowShortMessage("技能更换成功！");
            MMUIManager.Instance.CloseWindow("ChooseSkillPopup");
        }
    }
}
