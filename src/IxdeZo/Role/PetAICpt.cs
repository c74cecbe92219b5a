/*
 * Each frame the pet either travels toward the point its PetCpt was sent to, or trails its master
 * at the offset fixed in OnStart, moving at the pet's speed. It then asks RoleManager for enemies
 * of the master within twice the pet's skill range, gives the first one found to the PetCpt as its
 * enemy, and fires the pet's skill when none is running, the cooldown check passes and the pet has
 * a skill. Update does nothing until OnStart has run, because it returns while m_PetCpt is null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Role
{
    /// <summary>
    /// A pet's mind: it keeps beside its master, goes where the master sends it, picks the enemy
    /// nearest its master and casts its skill whenever the cooldown allows.
    /// </summary>
    public class PetAICpt : MonoBehaviour
    {
        public RoleCpt m_EnemyNear;
        private PetCpt m_PetCpt;

        public void OnStart()
        {
            m_PetCpt = GetComponent<PetCpt>();
            m_EnemyNear = null;
            // The offset is taken from where the pet stands at start; with no master it keeps its
            // old value.
            if (m_PetCpt.TargetRoleCpt != null)
                m_PetCpt.OffsetToMaster = transform.position - m_PetCpt.TargetRoleCpt.transform.position;
        }

        private void Update()
        {
            if (m_PetCpt == null || m_PetCpt.TargetRoleCpt == null)
                return;
            RoleCpt master = m_PetCpt.TargetRoleCpt;
            if (m_PetCpt.MoveTrigger)
            {
                Vector3 target = m_PetCpt.MoveTarget + m_PetCpt.OffsetToMaster;
                transform.position = Vector3.MoveTowards(transform.position, target, m_PetCpt.Speed * Time.deltaTime);
                // The squared distance under 0.01 means the pet stops within 0.1 units of the
                // target, after which it trails the master again.
                if ((transform.position - target).sqrMagnitude < 0.01f)
                    m_PetCpt.MoveTrigger = false;
            }
            else
            {
                Vector3 place = master.transform.position + m_PetCpt.OffsetToMaster;
                transform.position = Vector3.MoveTowards(transform.position, place, m_PetCpt.Speed * Time.deltaTime);
            }
            List<RoleCpt> roles;
            if (RoleManager.Instance.HasEnemyInRange(master, m_PetCpt.SkillRange * 2f, out roles, false))
            {
                m_EnemyNear = roles[0];
                m_PetCpt.SetEnemy(m_EnemyNear);
                if (!m_PetCpt.InSkill() && m_PetCpt.CheckIntoSkill() && m_PetCpt.MyPetData.MySkillList.Count > 0)
                {
                    m_PetCpt.TriggerSkill();
                    m_PetCpt.OnSkill();
                }
            }
            else
            {
                m_EnemyNear = null;
            }
        }
    }
}
