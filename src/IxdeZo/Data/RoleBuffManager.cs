using System.Collections.Generic;
using IxdeZo.Role;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Buffs on the roles in the fight: each lasts its time, then falls off.
    /// </summary>
    public class RoleBuffManager : MonoSingleton<RoleBuffManager>
    {
        public class RoleBuff
        {
            public RoleBuffEffect Effect;
            public RoleCpt Role;
            public float TimeRemain;
        }

        private readonly List<RoleBuff> m_Buffs = new List<RoleBuff>();

        public RoleBuff AddBuff(RoleBuffEffect effect, RoleCpt role, float time)
        {
            RoleBuff buff = GetAnExistBuff(effect, role);
            if (buff == null)
            {
                buff = new RoleBuff();
                buff.Effect = effect;
                buff.Role = role;
                m_Buffs.Add(buff);
            }
            buff.TimeRemain = Mathf.Max(buff.TimeRemain, time);
            return buff;
        }

        public RoleBuff GetAnExistBuff(RoleBuffEffect effect, RoleCpt role)
        {
            return m_Buffs.Find(b => b.Effect == effect && b.Role == role);
        }

        /// <summary>
        /// The main hero jumps to the next room instead of walking while it has the blink buff.
        /// </summary>
        public bool IsBlinkReady()
        {
            RoleCpt hero = RoleManager.Instance.MainHero();
            return hero != null && GetAnExistBuff(RoleBuffEffect.BlinkReady, hero) != null;
        }

        /// <summary>
        /// Gives back the share ratio of the role's full life.
        /// </summary>
        public void TriggerRestoreToFull(RoleCpt role, float ratio)
        {
            if (role == null || role.RoleData == null || !role.RoleData.ALive)
                return;
            role.RoleData.RestoreHP(ratio);
        }

        private void Update()
        {
            for (int i = m_Buffs.Count - 1; i >= 0; i--)
            {
                m_Buffs[i].TimeRemain -= Time.deltaTime;
                if (m_Buffs[i].TimeRemain <= 0f || m_Buffs[i].Role == null || !m_Buffs[i].Role.gameObject.activeSelf)
                    m_Buffs.RemoveAt(i);
            }
        }
    }
}
