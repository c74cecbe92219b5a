/*
 * Two skill categories, numbered 0 and 1.
 */
namespace IxdeZo.Data
{
    public enum MSkillType
    {
        Common = 0,//常规
        Exclusive = 1//专属
    }
}
