/*
 * Five power-change trigger categories, numbered 0 to 4.
 */
namespace IxdeZo.Data
{
    public enum PowerChangeTriggerEnum
    {
        Attri = 0,
        Skill = 1,
        Genius = 2,
        Pet = 3,
        Jewel = 4
    }
}
