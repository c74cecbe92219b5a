using IxdeZo.DataInterface;

namespace IxdeZo.Skill
{
    /// <summary>
    /// A skill of a role in play: its table data and the cooldown still left, in seconds.
    /// </summary>
    public class RoleSkillData
    {
        public ISkillData SkillBaseData;

        public float SkillCDRemain;
    }
}
