using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// A page shown inside a window's tab area. The window creates it, puts its panel above its
    /// own and refreshes it when its tab is chosen.
    /// </summary>
    public class BaseSecondPage : MonoBehaviour
    {
        /// <summary>The rules text the page's help button shows.</summary>
        public string ActivityTips;

        protected UILabel label_timecount;

        public virtual void RefreshUI()
        {
        }

        /// <summary>Draws the page's panel in front of the windows open now.</summary>
        public void SetPagePanelLayer()
        {
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.depth = MMUIManager.Instance.GetCurUIMaxDepth() + 1;
                panel.sortingOrder = MMUIManager.Instance.GetMaxUISortOrder() + 1;
            }
        }

        /// <summary>The help button of an activity page (the rules).</summary>
        protected GameObject btn_help;

        /// <summary>The activity popup hands each page the activity of its button.</summary>
        public virtual void SetActivityInfo(IxdeZo.Data.ActivityInfo activity)
        {
        }
    }
}
