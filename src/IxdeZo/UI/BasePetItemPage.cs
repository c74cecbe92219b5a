/*
 * Base for pet item pages, with the same flow as the detail base: Awake runs LoadContent, and
 * SetPet stores ThisPetInfo before the overridable RefreshUI reads it.
 */
namespace IxdeZo.UI
{
    using IxdeZo.Data;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class BasePetItemPage : MonoBehaviour
    {
        public PageType ThePageType;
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
