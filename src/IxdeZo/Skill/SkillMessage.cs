using IxdeZo.Role;

namespace IxdeZo.Skill
{
    /// <summary>
    /// The skill system's name for a skill message; it is the same message.
    /// </summary>
    public class SkillMessage : IxdeZo.SkillMessage
    {
        public SkillMessage(string messageName, RoleCpt roleFrom, RoleCpt roleTo, RoleSkillData skillData, float hitFxFixTime)
            : base(messageName, roleFrom, roleTo, skillData, hitFxFixTime)
        {
        }
    }
}
