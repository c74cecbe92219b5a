using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The hero's pets (by pet id), the pets it takes along and the slots they fill.
    /// </summary>
    public class PetManager : Singleton<PetManager>
    {
        public Dictionary<int, PetInfo> AllPetList = new Dictionary<int, PetInfo>();

        public List<PetInfo> CurrentPetList = new List<PetInfo>();

        public Dictionary<int, PetInfo> CurrentPetSlot = new Dictionary<int, PetInfo>();
    }
}
