/*
 * Spins the object continuously at m_vRotationValue degrees per second on each axis, in world or
 * local space as m_bWorldSpace selects.
 */
using UnityEngine;

namespace FensaVel.UI
{
    public class SelfRotation : MonoBehaviour
    {
        public bool m_bWorldSpace = false;
        public Vector3 m_vRotationValue = new Vector3(0, 360, 0);

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            // Scaling by deltaTime makes the rate per second: the default (0, 360, 0) gives one
            // full turn about y each second.
            transform.Rotate(Time.deltaTime * m_vRotationValue.x, Time.deltaTime * m_vRotationValue.y, Time.deltaTime * m_vRotationValue.z, m_bWorldSpace ? Space.World : Space.Self);
        }
    }
}
