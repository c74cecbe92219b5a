/*
 * Popup comparing a pet skill before and after an upgrade. LoadContent caches the icons and
 * labels, and OnWindowOpen reads the old and new skills from the hashtable. It then hides the
 * background panel and schedules ShowDetail 0.35 seconds later. ShowDetail reveals the panel and
 * calls RefreshUI, which fills both icons, both star rows and both value labels, so both skills
 * must be set by then.
 */
namespace IxdeZo.UI
{
    using IxdeZo.Data;
    using FensaVel.UI;
    using System;
    using System.Collections;
    using UnityEngine;

    public class CommonPetSkillUpPopup : MMUIBaseWindow
    {
        private PetSkillInfo New_skill;
        private PetSkillInfo old_skill;
        private UnityEngine.GameObject PetSkillIcon1;
        private UnityEngine.GameObject PetSkillIcon2;
        private Transform PetSkillBg;
        private UILabel label_new;
        private UILabel label_old;
        private UILabel label_skillName;
        private UILabel label_skillType;

        public override void LoadContent()
        {
            this.PetSkillIcon1 = MMUIHelper.FindDeepChild(base.gameObject, "PetSkillIcon1").gameObject;
            this.PetSkillIcon2 = MMUIHelper.FindDeepChild(base.gameObject, "PetSkillIcon2").gameObject;
            this.label_skillName = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_skillName");
            this.label_skillType = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_skillType");
            this.label_old = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_old");
            this.label_new = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_new");
            this.PetSkillBg = MMUIHelper.FindDeepChild(base.gameObject, "PetSkillBg");
        }

        /// <summary>
        /// A missing key leaves the skill stored at the previous opening in place. A value of
        /// another type is stored as null because of the as cast.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.PetSkillBg.gameObject.SetActive(false);
            if (hash.Contains("OldSkill"))
            {
                this.old_skill = hash["OldSkill"] as PetSkillInfo;
            }
            if (hash.Contains("NewSkill"))
            {
                this.New_skill = hash["NewSkill"] as PetSkillInfo;
            }
            // Invoke finds ShowDetail by its string name, so renaming that method stops the
            // delayed reveal without a compile error.
            base.Invoke("ShowDetail", 0.35f);
        }

        public void RefreshUI()
        {
            this.label_skillName.text = this.New_skill.SkillName;
            this.label_skillType.text = "类型：" + this.New_skill.TheSkillType;
            this.PetSkillIcon1.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetSkillName(this.old_skill);
            this.PetSkillIcon2.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetSkillName(this.New_skill);
            MMUIHelper.FindDeepChild<PetStarHelper>(this.PetSkillIcon1, "stars").CreateStar((int) this.old_skill.CurrentStar);
            MMUIHelper.FindDeepChild<PetStarHelper>(this.PetSkillIcon2, "stars").CreateStar((int) this.New_skill.CurrentStar);
            // These three effects show FinalValue as a plain number; every other effect is treated
            // as a fraction and shown as a whole percent.
            if (((this.New_skill.SkillEffect == RoleSkillEffect.Blink_Reporter) || (this.New_skill.SkillEffect == RoleSkillEffect.PureMind_Rabbit)) || (this.New_skill.SkillEffect == RoleSkillEffect.Reborn_Frog))
            {
                this.label_old.text = this.old_skill.FinalValue.ToString();
                this.label_new.text = this.New_skill.FinalValue.ToString();
            }
            else
            {
                // The product is truncated, not rounded: a FinalValue of 0.256 becomes 25.6 and
                // displays as 25%.
                this.label_old.text = ((int) (((float) this.old_skill.FinalValue) * 100f)).ToString() + "%";
                this.label_new.text = ((int) (((float) this.New_skill.FinalValue) * 100f)).ToString() + "%";
            }
        }

        public void ShowDetail()
        {
            this.PetSkillBg.gameObject.SetActive(true);
            this.RefreshUI();
        }
    }
}
