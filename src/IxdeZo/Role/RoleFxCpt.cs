using IxdeZo.Misc;
using IxdeZo.Utils;
using UnityEngine;

namespace IxdeZo.Role
{
    /// <summary>
    /// Plays a role's behaviour effects (teleport, level up...) as configured in Config's effect
    /// list, at the role's effect point.
    /// </summary>
    public class RoleFxCpt : MonoBehaviour
    {
        public RoleBehaviourFxEnum LastEffect;

        public GameObject TriggerEffect(RoleBehaviourFxEnum fxEnum)
        {
            LastEffect = fxEnum;
            Config.RoleEffect roleEffect = Config.Instance.GetRoleEffect(fxEnum);
            if (roleEffect == null || string.IsNullOrEmpty(roleEffect.FxObjName))
                return null;
            GameObject fx = GameObjectLib<FxObjectLib>.Instance.Apply(roleEffect.FxObjName);
            fx.transform.position = transform.position;
            return fx;
        }
    }
}
