using System.Collections;
using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// What every window derives from. MMUIManager calls LoadContent, OnInitialize and
    /// InitEventListener once when the window is created, OnWindowOpen on each open and
    /// OnWindowClose on each close; RemoveEventListener runs when the window is destroyed.
    /// </summary>
    public class MMUIBaseWindow : MonoBehaviour
    {
        /// <summary>The registry row of this window.</summary>
        public MMUIWindowInfo WindowInfo { get; set; }

        /// <summary>Whether each open puts the window's panel in front of the open windows.</summary>
        public bool AutoSetDepth = true;

        UIPanel panel;

        /// <summary>The panel at the window's root.</summary>
        public UIPanel Panel
        {
            get
            {
                if (panel == null)
                {
                    panel = GetComponent<UIPanel>();
                }
                return panel;
            }
        }

        /// <summary>Moves every panel under the window's root by delta depth.</summary>
        public void UpdateChildPanels(int delta)
        {
            foreach (UIPanel child in GetComponentsInChildren<UIPanel>(true))
            {
                if (child != Panel)
                {
                    child.depth += delta;
                }
            }
        }

        /// <summary>Gives every panel under the window's root the sorting order.</summary>
        public void UpdateChildSortOrder(int sortingOrder)
        {
            foreach (UIPanel child in GetComponentsInChildren<UIPanel>(true))
            {
                if (child != Panel)
                {
                    child.sortingOrder = sortingOrder;
                }
            }
        }

        /// <summary>Finds the objects the window works with in its view.</summary>
        public virtual void LoadContent()
        {
        }

        public virtual void OnInitialize()
        {
        }

        public virtual void InitEventListener()
        {
        }

        public virtual void RemoveEventListener()
        {
        }

        public virtual void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            WindowInfo = windowInfoData;
        }

        public virtual void OnWindowClose(Hashtable hash)
        {
        }

        public virtual void OnDestroy()
        {
            RemoveEventListener();
        }
    }
}
