/*
 * Base for pet detail pages: Awake calls the overridable LoadContent, and SetPet stores the pet
 * before calling RefreshUI, so overrides can read ThisPetInfo there.
 */
namespace IxdeZo.UI
{
    using IxdeZo.Data;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class BasePetDetailPage : MonoBehaviour
    {
        public PageType thePageType;
        public IxdeZo.Data.PetInfo ThisPetInfo;

        protected virtual void Awake()
        {
            this.LoadContent();
        }

        public virtual void LoadContent()
        {
        }

        public virtual void RefreshUI()
        {
        }

        public virtual void SetPet(IxdeZo.Data.PetInfo pet)
        {
            this.ThisPetInfo = pet;
            this.RefreshUI();
        }
    }
}
