using IxdeZo.Animation;
using IxdeZo.Role;
using UnityEngine;

namespace IxdeZo.AI
{
    /// <summary>
    /// Closes in on a near target: turns toward it and runs at the role's speed until it is within
    /// the role's reach; a run it was told to start (run) is stopped there.
    /// </summary>
    public class NearMoveCpt : MonoBehaviour
    {
        private Transform m_Target;
        private bool m_bRun;
        private RoleCpt m_RoleCpt;
        private RotationCpt m_Rotation;

        public void MoveTo(Transform target, bool run)
        {
            m_Target = target;
            m_bRun = run;
        }

        private void Update()
        {
            if (m_Target == null)
                return;
            if (m_RoleCpt == null)
                m_RoleCpt = GetComponent<RoleCpt>();
            if (m_Rotation == null)
                m_Rotation = GetComponent<RotationCpt>();
            Vector3 dir = m_Target.position - transform.position;
            dir.y = 0f;
            float dist = dir.magnitude;
            if (dist > 0.001f)
            {
                // Faces the target at once when it is near, as the attack needs the role to face it.
                transform.rotation = Quaternion.LookRotation(dir);
                if (m_Rotation != null)
                {
                    m_Rotation.FollowFace = true;
                    m_Rotation.Face = dir;
                }
            }
            float reach = m_RoleCpt != null ? m_RoleCpt.NearLimit * 0.9f : 1f;
            if (dist > reach)
            {
                float speed = m_RoleCpt != null ? m_RoleCpt.RoleBehaviorData.MoveSpeed * Config.Instance.m_Role.MoveSpeedMultiply : 3f;
                transform.position = Vector3.MoveTowards(transform.position, transform.position + dir, Mathf.Min(speed * Time.deltaTime, dist - reach));
            }
            else if (m_bRun)
            {
                m_bRun = false;
                if (m_RoleCpt != null)
                    m_RoleCpt.StopMove();
            }
        }
    }
}
