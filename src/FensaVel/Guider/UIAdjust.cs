using UnityEngine;

namespace FensaVel.Guider
{
    /// <summary>
    /// On a step's arrow: puts the arrow over the object it points at (found by name), moved by
    /// Offset.
    /// </summary>
    public class UIAdjust : MonoBehaviour
    {
        public string TargetName;
        public Vector3 Offset;

        public void Adjust()
        {
            GameObject target = string.IsNullOrEmpty(TargetName) ? null : GameObject.Find(TargetName);
            if (target == null)
            {
                return;
            }
            transform.position = target.transform.position + Offset;
        }
    }
}
