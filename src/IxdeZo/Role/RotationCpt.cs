#region FileInfo
/**********
 * 模块名：角色旋转类
 * 开始时间：20160115
 * 版    本：1.0.0
 * 功能描述：角色旋转类
 **********/
#endregion

#region Header
// Namespace
using UnityEngine;
using System.Linq;
#endregion


namespace IxdeZo.Role
{
    /// <summary>
    /// Turns the object each frame toward either Face or Velocity, chosen by FollowFace.
    /// </summary>
    public class RotationCpt :MonoBehaviour
    {
        private Vector3 m_velocity;
        private Vector3 m_Face;
        private bool m_bFollowFace;

        public Vector3 Velocity { get { return m_velocity; } set { m_velocity = value; } }
        public Vector3 Face { get { return m_Face; } set { m_Face = value; } }
        public bool FollowFace 
        { 
            get { return m_bFollowFace;}
            set {
                if (m_bFollowFace != value)
                {
                    m_bFollowFace = value;
                }
            }
        }

        public float RotateSpeedMulti = 1.0f;
        public float RotSpeed
        {
            // Read from Config on every access, then scaled by RotateSpeedMulti (1 by default).
            get { return Config.Instance.m_Role.HeroRotSpeed * RotateSpeedMulti; }
        }

        void Update()
        {
            if (FollowFace)
            {
                // The 0.01 threshold keeps LookRotation from getting a near-zero vector.
                if (Face.magnitude > 0.01f)
                {
                    // Quaternion.Lerp clamps t to 0..1. For example, deltaTime 0.02 and RotSpeed
                    // 10 give t = 0.2 per frame.
                    this.transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(Face), (Time.deltaTime * RotSpeed));
                    
                }
            }
            else
            {
                if (Velocity.magnitude > 0.01f)
                {
                    // Slow movement turns more slowly. With the same numbers, speed 0.1 gives t =
                    // 0.02 and any speed of 0.2 or more gives 0.04.
                    this.transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(Velocity), Time.deltaTime * RotSpeed * Mathf.Min(Velocity.magnitude, 0.2f)); 
                }       
            }
        }
    }
}
