/*
 * Popup comparing a pet before and after a star upgrade. OnWindowOpen takes the old pet, the new
 * pet and an optional assist attribute from the hashtable, hides the background and schedules
 * ShowDetail after 0.35 seconds. ShowDetail reveals the background, and RefreshUI then fills two
 * head icons, the old and new attack and HP values, and the attribute description.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.UI
{
    public class CommonPetStarUpPopup : MMUIBaseWindow
    {
        private PetHeadUI petHeadIcon1;
        private PetHeadUI petHeadIcon2;
        private Transform PetSkillBg;
        private UILabel label_attribute;
        private UILabel label_fightNew;
        private UILabel label_lifeNew;
        private PetInfo newPet;
        private PetAssistAttriInfo petAssistAttri;
        private PetInfo oldPet;

        public override void LoadContent()
        {
            this.PetSkillBg = MMUIHelper.FindDeepChild(base.gameObject, "PetSkillBg");
            this.petHeadIcon1 = MMUIHelper.FindDeepChild<PetHeadUI>(base.gameObject, "petHeadIcon1");
            this.petHeadIcon2 = MMUIHelper.FindDeepChild<PetHeadUI>(base.gameObject, "petHeadIcon2");
            this.label_fightNew = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_fightNew");
            this.label_lifeNew = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_lifeNew");
            this.label_attribute = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_attribute");

        }

        /// <summary>
        /// Keys that are absent leave the values from the previous opening in place, and the as
        /// casts store null for values of another type.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.PetSkillBg.gameObject.SetActive(false);
            if (hash.Contains("OldPet"))
            {
                this.oldPet = hash["OldPet"] as PetInfo;
            }
            if (hash.Contains("NewPet"))
            {
                this.newPet = hash["NewPet"] as PetInfo;
            }
            if (hash.Contains("Attri"))
            {
               this.petAssistAttri = hash["Attri"] as PetAssistAttriInfo;
            }
            base.Invoke("ShowDetail", 0.35f);
        }

        public void RefreshUI()
        {

            this.petHeadIcon1.Refresh(oldPet);
            this.petHeadIcon2.Refresh(newPet);
            this.label_fightNew.text = ((int)((float)newPet.FinalAttack)).ToString();
            // Each old value goes into a label_old child nested under the matching new-value
            // label. The double cast truncates, so 1234.9 shows as 1234.
            MMUIHelper.FindDeepChild<UILabel>(label_fightNew.gameObject, "label_old").text = ((int)((float)oldPet.FinalAttack)).ToString();
            this.label_lifeNew.text = ((int)((float)newPet.FinalHp)).ToString();
            MMUIHelper.FindDeepChild<UILabel>(label_lifeNew.gameObject, "label_old").text = ((int)((float)oldPet.FinalHp)).ToString();
            // The loop replaces the attribute passed in with the last non-null slot value in
            // enumeration order. The hashtable value remains only when every slot is null or the
            // slot map is empty.
            var petAssistAttriInfo = newPet.AssistAttriInfoSlot;
            foreach (KeyValuePair<int, PetAssistAttriInfo> item in petAssistAttriInfo)
            {
                if (item.Value != null)
                {
                    petAssistAttri = item.Value;
                }
            }
            this.label_attribute.text = this.petAssistAttri.ShowDescribe;
            // The colour comes from the same attribute whose description was just shown.
            label_attribute.color = PetUIUtil.GetPetAttriColor(petAssistAttri);
        }

        public void ShowDetail()
        {
            this.PetSkillBg.gameObject.SetActive(true);
            this.RefreshUI();
        }
    }
}
