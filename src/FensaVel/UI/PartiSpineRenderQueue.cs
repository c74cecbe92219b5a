/*
 * Keeps every renderer under this object one sorting order in front of or behind a
 * SkeletonAnimation's renderer, so particles layer around the skeleton. Start caches the renderers
 * and, if no target is set, takes the first SkeletonAnimation found under the parent. FixedUpdate
 * then copies that order plus or minus one on each physics step.
 */
using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// 粒子spine混合
    /// </summary>
    public class PartiSpineRenderQueue : MonoBehaviour
    {
        public SkeletonAnimation target;
        public RType m_type;
        public enum RType
        {
            FRONT,
            BACK,
        }

        Renderer[] _renderers;
        private int _lastQueue;

        void Start()
        {
            _renderers = this.GetComponentsInChildren<Renderer>();
            if (target == null)
            {
                target = transform.parent.GetComponentInChildren<SkeletonAnimation>();
            }
        }

        void FixedUpdate()
        {
            if (target == null) return;

            int curQueue = target.GetComponent<Renderer>().sortingOrder;
            // With the target at order 10, FRONT sets 11 and BACK sets 9.
            curQueue += (m_type == RType.FRONT) ? 1 : -1;

            foreach (Renderer t in _renderers)
            {
                t.sortingOrder = curQueue;
            }
        }
    }
}
