using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A totem of the hero, with the pets placed in its slots.
    /// </summary>
    public class TotemInfo
    {
        public int TotemId;

        public ObscuredInt CurLevel;

        public ObscuredInt CurRank;

        /// <summary>
        /// The pet in each of the totem's slots (slots count from 1).
        /// </summary>
        public Dictionary<int, PetInfo> InsidePetList = new Dictionary<int, PetInfo>();

        public TotemInfo()
        {
        }

        /// <summary>
        /// A saved totem, with its slots' pets found by id among the hero's pets.
        /// </summary>
        public TotemInfo(TotemSaveData save, List<PetInfo> petList)
        {
            this.TotemId = save.TotemId;
            this.CurLevel = save.CurLevel;
            this.CurRank = save.CurRank;
            if (save.PetIds == null)
            {
                return;
            }
            for (int i = 0; i < save.PetIds.Count; i++)
            {
                int petId = save.PetIds[i];
                this.InsidePetList[i + 1] = petList == null ? null : petList.Find(p => p.PetID == petId);
            }
        }
    }
}
