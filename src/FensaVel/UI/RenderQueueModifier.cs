using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// Keeps a particle effect drawn just in front of or just behind an NGUI widget: the effect's
    /// renderers take the sorting order of the widget's panel, one above or one below.
    /// </summary>
    public class RenderQueueModifier : MonoBehaviour
    {
        public enum RenderType
        {
            FRONT,
            BACK
        }

        public UIWidget m_target;

        public RenderType m_type = RenderType.FRONT;

        private void LateUpdate()
        {
            if (m_target == null)
            {
                return;
            }
            UIPanel panel = m_target.GetComponentInParent<UIPanel>();
            if (panel == null)
            {
                return;
            }
            int order = m_type == RenderType.FRONT ? panel.sortingOrder + 1 : panel.sortingOrder - 1;
            foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
            {
                r.sortingOrder = order;
            }
        }
    }
}
