using IxdeZo.Role;

namespace IxdeZo.Data
{
    /// <summary>
    /// One line of the fight's account: who dealt how much damage to whom.
    /// </summary>
    public class CombatLog
    {
        public RoleCpt SourceRole;
        public RoleCpt TargetRole;
        public float DamageValue;

        public CombatLog(RoleCpt sourceRole, RoleCpt targetRole, float damageValue)
        {
            SourceRole = sourceRole;
            TargetRole = targetRole;
            DamageValue = damageValue;
        }
    }
}
