/*
 * Value-type set of part ids, one for each fashion slot; because it is a struct, assignment copies
 * all seven fields.
 */
namespace IxdeZo.Data
{
    public struct FashionCptData
    {
        public int bodyID;//具体的部件id
        public int helmetID;
        public int maskID;
        public int bracerID;
        public int weaponID;
        public int beltID;
        public int wingID;
    }
}
