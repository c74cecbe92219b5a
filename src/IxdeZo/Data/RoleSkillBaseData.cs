/*
 * Turns one skill table row and a level into the values the fight reads, scaling the skill value
 * and fixed damage linearly with level.
 */
using IxdeZo.DataInterface;

namespace IxdeZo.Data
{
    /// <summary>
    /// A skill as the fight reads it, from the skill table row and the level the hero has it at.
    /// </summary>
    public class RoleSkillBaseData : ISkillData
    {
        public string SkillName { get; set; }
        public SkillType SkillType { get; set; }
        public RoleSkillEffect SkillEffect { get; set; }
        public int SkillID { get; set; }
        public float SkillCD { get; set; }
        public float SkillLastTime { get; set; }
        public float SkillValue { get; set; }
        public float SkillFixDamage { get; set; }

        public RoleSkillBaseData(SkillData data, int level)
        {
            SkillID = data.ID;
            SkillName = data.SkillName;
            // Any type string other than "Passive" yields Active.
            SkillType = data.SkillType == "Passive" ? SkillType.Passive : SkillType.Active;
            RoleSkillEffect effect;
            // An effect name that does not parse leaves SkillEffect at its default value.
            if (System.Enum.TryParse(data.RoleSkillType, out effect))
            {
                SkillEffect = effect;
            }
            SkillCD = data.CD;
            SkillLastTime = data.LastTime;
            // Level 1 gives the base value alone; for example, a base of 10, a delta of 2 and
            // level 3 give 10 + 2 * 2 = 14.
            SkillValue = data.SkillBaseValue + data.SkillDeltaValue * (level - 1);
            SkillFixDamage = data.FixedDamage + data.GrowDamage * (level - 1);
        }
    }
}
