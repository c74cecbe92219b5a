/*
 * Four page kinds numbered contiguously from 0 to 3.
 */
namespace IxdeZo.UI
{
    public enum PageType
    {
        LevelUp = 0,
        SkillUp = 1,
        Refine = 2,
        Wash = 3
    }
}
