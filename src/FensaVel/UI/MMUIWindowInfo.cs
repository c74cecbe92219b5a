using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// One row of the window registry (Resources/UI/Windows.json) and the state of that window:
    /// the name OpenWindow takes, the window class, the view it loads, and its open instance.
    /// </summary>
    public class MMUIWindowInfo
    {
        /// <summary>The window's name, as OpenWindow and CloseWindow take it.</summary>
        public string AssetName;

        /// <summary>The full name of the window class (an MMUIBaseWindow).</summary>
        public string ClassName;

        /// <summary>The view under Resources, without extension.</summary>
        public string ViewPath;

        /// <summary>Whether UIResourcesPreload loads the view ahead of time.</summary>
        public bool IsAutoLoad;

        /// <summary>Whether a click outside the window's content (on its root) may close it.</summary>
        public bool EnableSpaceClose = true;

        /// <summary>The window object once created; it lives on while the window is closed.</summary>
        public MMUIBaseWindow Window { get; set; }

        /// <summary>Whether the window is open now.</summary>
        public bool IsActived
        {
            get { return Window != null && Window.gameObject.activeSelf; }
        }

        GameObject prefab;

        /// <summary>Loads (once) and returns the window's view.</summary>
        public GameObject LoadAssetPrefab()
        {
            if (prefab == null)
            {
                prefab = Resources.Load<GameObject>(ViewPath);
            }
            return prefab;
        }

        /// <summary>Other names the files open this same window by (optional).</summary>
        public string[] OtherNames;
    }
}
