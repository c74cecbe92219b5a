/*
 * Renders one row in the unlock list, showing a skill the hero does not own yet and what it takes
 * to unlock it. SetSkillInfo stores the skill, fills the row, wires the unlock button and hides
 * the bottom arrow on the last row. The condition text comes from UnlockHonourNum and
 * NeedUpgradeLevel, and CanUnlock chooses between showing the locked mask and showing the
 * "haveNew" marker. Unlocking calls Unlock on the object GetCopy returns and passes that object to
 * the hero's GainSkill.
 */
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class UnlockSkillItemUI : MonoBehaviour
    {
        public class UnlockSkillData : LoopItemData
        {
            public SkillInfo SkillData;
            /// <summary>
            /// The popup sets this after construction; it is true only for the final row.
            /// </summary>
            public bool IsLast;
            public UnlockSkillData (SkillInfo sInfo)
            {
                SkillData = sInfo;
            }
        }

        UISprite skillIcon;
        UILabel label_honourLevel;
        GameObject sprite_honour;
        UILabel label_name;
        UILabel label_des;
        GameObject btn_unlock;
        GameObject bottomSprite;

        GameObject mask_lockedSkill;
        UISprite SkillRankIcon;
        GameObject haveNew;

        SkillInfo thisSkillInfo;

        void Awake()
        {
            LoadContent();
        }

        void Start()
        {
        }

        void Update()
        {

        }

        void LoadContent()
        {
            skillIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillIcon");
            SkillRankIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "SkillRankIcon");
            label_honourLevel = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
            sprite_honour = MMUIHelper.FindDeepChild(gameObject, "sprite_honour").gameObject;
            label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sName");
            label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
            btn_unlock = MMUIHelper.FindDeepChild(gameObject, "btn_unlock").gameObject;
            bottomSprite = MMUIHelper.FindDeepChild(gameObject, "bottomArrow").gameObject;
            mask_lockedSkill = MMUIHelper.FindDeepChild(gameObject, "mask_locked").gameObject;

            // haveNew is searched under the icon, so skillIcon must be found before this line.
            haveNew = MMUIHelper.FindDeepChild(skillIcon.gameObject, "haveNew").gameObject;
        }

        public void SetSkillInfo (SkillInfo sInfo, bool isLast)
        {
            thisSkillInfo = sInfo;
            RefreshUI();

            UIEventListener.Get(btn_unlock).onClick = delegate(GameObject btn)
            {
                // Unlock is called on the object GetCopy returns, not on thisSkillInfo itself,
                // before GainSkill hands it to the hero.
                SkillInfo newSkillInfo = thisSkillInfo.GetCopy();
                newSkillInfo.Unlock();
                User.Me.CurHero.GainSkill(newSkillInfo);
            };

            // On the last row the arrow pointing to the next row is hidden.
            if (isLast)
            {
                bottomSprite.SetActive(false);
            }
            else
            {
                bottomSprite.SetActive(true);
            }
        }

        void RefreshUI()
        {
            skillIcon.spriteName = SkillUIUtil.GetSkillIconSprite(thisSkillInfo);
            SkillRankIcon.spriteName = SkillUIUtil.GetSkillRankSprite(thisSkillInfo);
            // There are three cases: no honour cost but an upgrade level is needed; both are
            // needed; or anything else, which shows only the honour condition.
            if (thisSkillInfo.UnlockHonourNum == 0 && thisSkillInfo.NeedUpgradeLevel > 0)
            {
                // changeTitle
                sprite_honour.SetActive(false);
                // NeedUpgradeLevel is split into a remainder and a half. For example, 3 gives 1
                // and 1, so the first wording shows 2. A value of 4 gives 0 and 2, so the second
                // wording shows 2. A value of 1 gives 1 and 0, so the first wording shows 1.
                int QSNumber = thisSkillInfo.NeedUpgradeLevel%2;
                int ZSNumber = thisSkillInfo.NeedUpgradeLevel/2;

                if(QSNumber > 0)
                {
                    label_honourLevel.text = "解锁条件： 需要进阶" + (QSNumber + ZSNumber).ToString();
                }
                else
                {
                    label_honourLevel.text = "解锁条件： 需要转生" + ZSNumber.ToString();
                }
            }
            else if(thisSkillInfo.UnlockHonourNum > 0 && thisSkillInfo.NeedUpgradeLevel > 0)
            {
                // changeTItle
                sprite_honour.SetActive(true);
                // The text shows the hero's TotalHonour against UnlockHonourNum, and the upgrade
                // condition is then appended after it.
                label_honourLevel.text = MMUIHelper.BuildString(Localization.Get("honourLevel"), "(", User.Me.CurHero.TotalHonour , "/" , thisSkillInfo.UnlockHonourNum , ")");


                int QSNumber = thisSkillInfo.NeedUpgradeLevel % 2;
                int ZSNumber = thisSkillInfo.NeedUpgradeLevel / 2;

                if (QSNumber > 0)
                {
                    label_honourLevel.text = label_honourLevel.text + " 、进阶" + (QSNumber + ZSNumber).ToString();
                }
                else
                {
                    label_honourLevel.text = label_honourLevel.text + " 、转生" + ZSNumber.ToString();
                }
            }
            else
            {
                sprite_honour.SetActive(true);
                // This fallback also covers the case where both UnlockHonourNum and
                // NeedUpgradeLevel are 0.
                label_honourLevel.text = MMUIHelper.BuildString(Localization.Get("honourLevel"),"Lv1 (" , User.Me.CurHero.TotalHonour , "/" , thisSkillInfo.UnlockHonourNum , ")");
            }
            
            label_name.text = thisSkillInfo.SkillName;
            label_des.text = thisSkillInfo.SkillDesDisplay;
            // An unlockable row drops the mask and shows the marker; any other row shows the mask
            // and hides the marker.
            if (thisSkillInfo.CanUnlock)
            {
                mask_lockedSkill.SetActive(false);

                haveNew.SetActive(true);
            }
            else
            {
                mask_lockedSkill.SetActive(true);
                haveNew.SetActive(false);
            }
        }
    }
}
