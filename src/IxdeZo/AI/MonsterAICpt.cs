using IxdeZo.Role;
using IxdeZo.Skill;
using UnityEngine;

namespace IxdeZo.AI
{
    /// <summary>
    /// A common monster's skill mind: while its AI is on and its enemy lives, it casts its skills
    /// in their order, each as soon as its cooldown is over. A boss leaves this to its SkillAICpt.
    /// </summary>
    public class MonsterAICpt : MonoBehaviour
    {
        private Monster m_Monster;

        private void Update()
        {
            if (m_Monster == null)
                m_Monster = GetComponent<Monster>();
            if (m_Monster == null || m_Monster.IsBoss || m_Monster.RoleBehaviorData == null || !m_Monster.RoleBehaviorData.ALive)
                return;
            if (!m_Monster.CheckIsAIOn() || m_Monster.IsCastingSkill() || m_Monster.Enemy == null || !m_Monster.Enemy.RoleBehaviorData.ALive)
                return;
            foreach (RoleSkillData skill in m_Monster.RoleBehaviorData.Skills)
            {
                if (skill.SkillCDRemain <= 0f)
                {
                    m_Monster.TriggerSkill(skill);
                    return;
                }
            }
        }
    }
}
