using System.Collections.Generic;
using IxdeZo.Role;

namespace IxdeZo
{
    /// <summary>
    /// A normal attack landing: who hit whom, the others caught in its area, whether it was a
    /// critical hit and the share of the attack it deals.
    /// </summary>
    public class HitMessage
    {
        public string MessageName;
        public RoleCpt RoleFrom;
        public RoleCpt RoleTo;
        public List<RoleCpt> RolesHitAoe;
        public bool IsCrit;
        public float DamageRatio;

        public HitMessage(string messageName, RoleCpt roleFrom, RoleCpt roleTo, List<RoleCpt> rolesHitAoe, bool isCrit, float damageRatio)
        {
            MessageName = messageName;
            RoleFrom = roleFrom;
            RoleTo = roleTo;
            RolesHitAoe = rolesHitAoe;
            IsCrit = isCrit;
            DamageRatio = damageRatio;
        }
    }
}
