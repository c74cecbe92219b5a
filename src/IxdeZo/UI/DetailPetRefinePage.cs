using System.Collections.Generic;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The assist attributes of the pet on the refine tab; TempAssistAttri holds the slots chosen
    /// for the next refine, and is cleared when another pet is shown.
    /// </summary>
    public class DetailPetRefinePage : BasePetDetailPage
    {
        public static List<int> TempAssistAttri = new List<int>();

        public override void SetPet(PetInfo pet)
        {
            if (this.ThisPetInfo != pet)
            {
                TempAssistAttri.Clear();
            }
            base.SetPet(pet);
        }

        public override void RefreshUI()
        {
            foreach (PetAttriItemUI item in this.GetComponentsInChildren<PetAttriItemUI>())
            {
                PetAssistAttriInfo attri;
                this.ThisPetInfo.AssistAttriInfoSlot.TryGetValue(item.AttriSlotId, out attri);
                item.SetAttri(attri, PageType.Refine);
            }
        }
    }
}
