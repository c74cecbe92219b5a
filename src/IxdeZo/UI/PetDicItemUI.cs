/*
 * Shows one pet slot in one of three states: locked, empty, or holding a pet with its icon, frame,
 * stars, skill icon, level and power. SetPet stores the pet and calls RefreshUI, which picks the
 * state from isLocked first and then from whether the pet is null. In a filled slot, clicking the
 * icon opens PetCultivateWindow for that pet, and the out button sends PetSlotId to
 * PetManager.BackPet.
 */
using UnityEngine;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class PetDicItemUI : MonoBehaviour
    {
        private GameObject locked;
        private GameObject unlocked;
        private GameObject petIcon;
        private GameObject haveNew;
        private GameObject emptyNew;
      
        private UISprite petIconFrame;
        private UILabel label_sTitle;
        private GameObject btn_out;
        private UILabel label_power;
        private UISprite skillIcon;
        private GameObject empty;
        private GameObject equiped;
        private PetInfo thePet;
        /// <summary>
        /// Set from outside before SetPet; when true, RefreshUI shows only the locked state and
        /// ignores the pet.
        /// </summary>
        public bool isLocked;
        /// <summary>
        /// Slot index passed to PetManager.BackPet when the pet is taken out.
        /// </summary>
        public int PetSlotId;


        /// <summary>
        /// Child lookups run in Awake, so they are ready before any SetPet call.
        /// </summary>
        void Awake()
        {
            LoadContent();
        }
        private void LoadContent()
        {
            this.locked = MMUIHelper.FindDeepChild(this.gameObject, "locked").gameObject;
            this.unlocked = MMUIHelper.FindDeepChild(this.gameObject, "unlocked").gameObject;
            this.petIcon = MMUIHelper.FindDeepChild(gameObject, "petIcon").gameObject;
            this.petIconFrame = MMUIHelper.FindDeepChild<UISprite>(this.petIcon, "frame");
            this.haveNew = MMUIHelper.FindDeepChild(this.petIcon, "haveNew").gameObject;
            this.label_sTitle = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_sTitle");
            this.btn_out = MMUIHelper.FindDeepChild(this.gameObject, "btn_out").gameObject;
            this.label_power = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_power");
            this.skillIcon = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "skillIcon");
            this.empty = MMUIHelper.FindDeepChild(this.gameObject, "empty").gameObject;
            this.equiped = MMUIHelper.FindDeepChild(this.gameObject, "equiped").gameObject;
            // This badge is the haveNew found under empty, separate from the one under petIcon.
            this.emptyNew = MMUIHelper.FindDeepChild(empty, "haveNew").gameObject;
        }
        public void SetPet(PetInfo pet)
        {
            this.thePet = pet;
            RefreshUI();
        }
        public void RefreshUI()
        {
            if (isLocked)
            {
                this.locked.SetActive(true);
                this.unlocked.SetActive(false);
                return;
            }
            else
            {
                this.locked.SetActive(false);
                this.unlocked.SetActive(true);
            }
            if (this.thePet == null)
            {
                this.empty.SetActive(true);
                // An empty slot shows its badge whenever NewLogicManager reports an available pet.
                this.emptyNew.SetActive(Singleton<NewLogicManager>.Instance.HasAvailablePet);
                this.equiped.SetActive(false);
                return;
            }
            else
            {
                this.emptyNew.SetActive(Singleton<NewLogicManager>.Instance.HasAvailablePet);
                this.petIcon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetIconName(thePet);
                this.petIcon.GetComponent<UIButton>().normalSprite = PetUIUtil.GetPetIconName(thePet);
                this.skillIcon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetSkillName(thePet);
                // The delegate reads thePet at click time, so it opens the window for the slot's
                // current pet; assigning onClick also replaces the handler from an earlier
                // refresh.
                UIEventListener.Get(this.petIcon).onClick = (delegate(GameObject go)
                {
                    // PetCultivateWindow selects the head whose PetID matches this PetInfo.
                    Singleton<MMUIManager>.Instance.OpenWindow("PetCultivateWindow", 
                        MMUIHelper.Hash("PetInfo", thePet));
                });

                // The icon badge shows when the pet can gain a star or a level.
                if (thePet.IsPetStarAvailable || thePet.IsPetLevelAvailable)
                {
                    haveNew.SetActive(true);
                }
                else
                {
                    this.haveNew.SetActive(false);
                }
                this.petIconFrame.spriteName = PetUIUtil.GetPetFrameName(thePet);
                MMUIHelper.FindDeepChild<PetStarHelper>(this.petIcon, "stars").CreateStar((int)thePet.CurrentStar);
                this.empty.SetActive(false);
                this.equiped.SetActive(true);
                this.label_sTitle.text = thePet.PetName + "   Lv." + thePet.CurrentLevel.ToString();
                this.label_power.text = "战力： " +thePet.FightPower.ToString();
                UIEventListener.Get(this.btn_out).onClick = this.BackPet;
            }


        }

        public void BackPet(GameObject btn)
        {
            Singleton<PetManager>.Instance.BackPet(PetSlotId);
        }
    }
}
