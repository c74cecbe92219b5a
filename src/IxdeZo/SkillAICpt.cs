using IxdeZo.Role;
using IxdeZo.Skill;
using UnityEngine;

namespace IxdeZo
{
    /// <summary>
    /// Casts a role's active skills by itself, each as soon as its cooldown is over and an enemy
    /// is near (bosses, friend heroes, and the main hero with auto-skill on).
    /// </summary>
    public class SkillAICpt : MonoBehaviour
    {
        private RoleCpt m_RoleCpt;

        public void Initialize(RoleCpt roleCpt)
        {
            m_RoleCpt = roleCpt;
        }

        private void Update()
        {
            if (m_RoleCpt == null || m_RoleCpt.RoleBehaviorData == null || !m_RoleCpt.RoleBehaviorData.ALive)
                return;
            if (!m_RoleCpt.CheckIsAIOn() || m_RoleCpt.IsCastingSkill() || m_RoleCpt.Enemy == null || !m_RoleCpt.Enemy.RoleBehaviorData.ALive)
                return;
            foreach (RoleSkillData skill in m_RoleCpt.RoleBehaviorData.Skills)
            {
                if (skill.SkillBaseData.SkillType == IxdeZo.Data.SkillType.Active && skill.SkillCDRemain <= 0f)
                {
                    m_RoleCpt.TriggerSkill(skill);
                    return;
                }
            }
        }
    }
}
