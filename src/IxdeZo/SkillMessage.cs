using IxdeZo.Role;
using IxdeZo.Skill;

namespace IxdeZo
{
    /// <summary>
    /// A skill reaching a role: on the caster itself (ProcessSkillSelf) or on a target
    /// (ProcessSkillHit).
    /// </summary>
    public class SkillMessage
    {
        public string MessageName;
        public RoleCpt RoleFrom;
        public RoleCpt RoleTo;
        public RoleSkillData SkillData;
        public float HitFxFixTime;

        public SkillMessage(string messageName, RoleCpt roleFrom, RoleCpt roleTo, RoleSkillData skillData)
        {
            MessageName = messageName;
            RoleFrom = roleFrom;
            RoleTo = roleTo;
            SkillData = skillData;
        }

        public SkillMessage(string messageName, RoleCpt roleFrom, RoleCpt roleTo, RoleSkillData skillData, float hitFxFixTime)
            : this(messageName, roleFrom, roleTo, skillData)
        {
            HitFxFixTime = hitFxFixTime;
        }
    }
}
