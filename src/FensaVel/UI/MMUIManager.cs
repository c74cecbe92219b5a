using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// Opens and closes the windows by name. The window registry (Resources/UI/Windows.json) maps
    /// each name to its class and view; windows live under the UI root, the newest in front.
    /// </summary>
    public class MMUIManager : Singleton<MMUIManager>
    {
        public const string RegistryPath = "UI/Windows";

        /// <summary>Depth and sorting order between one window and the next one opened.</summary>
        const int LayerStep = 20;

        GameObject uiRoot;

        /// <summary>Every registered window, by name.</summary>
        public Dictionary<string, MMUIWindowInfo> AllUIWindowInfo { get; private set; }

        public MMUIManager()
        {
            AllUIWindowInfo = new Dictionary<string, MMUIWindowInfo>();
            TextAsset registry = Resources.Load<TextAsset>(RegistryPath);
            if (registry == null)
            {
                Debug.LogError("MMUIManager: no window registry at " + RegistryPath);
                return;
            }
            foreach (MMUIWindowInfo info in JsonMapper.ToObject<List<MMUIWindowInfo>>(registry.text))
            {
                AllUIWindowInfo[info.AssetName] = info;
                foreach (string other in info.OtherNames ?? new string[0])
                {
                    AllUIWindowInfo[other] = info;
                }
            }
        }

        /// <summary>The object (with NGUI's UIRoot) under which the windows live.</summary>
        public GameObject UIRootObject
        {
            get
            {
                if (uiRoot == null)
                {
                    uiRoot = new GameObject("UIRoot");
                    uiRoot.AddComponent<UIRoot>();
                    UnityEngine.Object.DontDestroyOnLoad(uiRoot);
                }
                return uiRoot;
            }
        }

        public void OpenWindow(string name)
        {
            OpenWindow(name, new Hashtable());
        }

        /// <summary>
        /// Opens the window: creates it from its view the first time, brings it in front of the
        /// others and calls OnWindowOpen with the hash. An open window is brought to the front and
        /// opened again with the new hash. An unknown name is logged and nothing opens.
        /// </summary>
        public void OpenWindow(string name, Hashtable hash)
        {
            MMUIWindowInfo info = GetWindow(name);
            if (info == null)
            {
                Debug.LogError("MMUIManager: no window named " + name);
                return;
            }
            if (info.Window == null && !CreateWindow(info))
            {
                return;
            }
            MMUIBaseWindow window = info.Window;
            if (window.AutoSetDepth)
            {
                // The window's own old depth must not lift the maximum it is put above.
                int previousDepth = window.Panel.depth;
                window.Panel.depth = 0;
                window.Panel.sortingOrder = 0;
                window.Panel.depth = GetCurUIMaxDepth() + LayerStep;
                window.Panel.sortingOrder = GetMaxUISortOrder() + LayerStep;
                window.UpdateChildPanels(window.Panel.depth - previousDepth);
                window.UpdateChildSortOrder(window.Panel.sortingOrder);
            }
            window.transform.SetAsLastSibling();
            window.gameObject.SetActive(true);
            window.OnWindowOpen(hash ?? new Hashtable(), info);
        }

        bool CreateWindow(MMUIWindowInfo info)
        {
            Type type = FindWindowType(info.ClassName);
            if (type == null)
            {
                Debug.LogError("MMUIManager: window " + info.AssetName + " has no class " + info.ClassName);
                return false;
            }
            GameObject view = info.LoadAssetPrefab();
            if (view == null)
            {
                Debug.LogError("MMUIManager: window " + info.AssetName + " has no view " + info.ViewPath);
                return false;
            }
            GameObject go = UnityEngine.Object.Instantiate(view, UIRootObject.transform);
            go.name = info.AssetName;
            go.SetActive(false);
            // A click on the window's root, outside its content, closes the window in front.
            UIEventListener.Get(go).onClick = CloseTopWindow;
            MMUIBaseWindow window = (MMUIBaseWindow)go.GetComponent(type);
            if (window == null)
            {
                window = (MMUIBaseWindow)go.AddComponent(type);
            }
            if (go.GetComponent<UIPanel>() == null)
            {
                go.AddComponent<UIPanel>();
            }
            window.WindowInfo = info;
            info.Window = window;
            window.LoadContent();
            window.OnInitialize();
            window.InitEventListener();
            return true;
        }

        /// <summary>Closes the open window in front while its EnableSpaceClose is on.</summary>
        void CloseTopWindow(GameObject go)
        {
            for (int i = UIRootObject.transform.childCount - 1; i >= 0; i--)
            {
                MMUIBaseWindow top = UIRootObject.transform.GetChild(i).GetComponent<MMUIBaseWindow>();
                if (top != null && top.gameObject.activeSelf)
                {
                    if (top.WindowInfo.EnableSpaceClose)
                    {
                        CloseWindow(top.WindowInfo.AssetName);
                    }
                    return;
                }
            }
        }

        static Type FindWindowType(string className)
        {
            Type type = typeof(MMUIManager).Assembly.GetType(className);
            return type != null && typeof(MMUIBaseWindow).IsAssignableFrom(type) ? type : null;
        }

        public void CloseWindow(string name)
        {
            CloseWindow(name, new Hashtable());
        }

        /// <summary>Hides an open window after its OnWindowClose; the window is kept for the next open.</summary>
        public void CloseWindow(string name, Hashtable hash)
        {
            MMUIWindowInfo info = GetWindow(name);
            if (info == null || !info.IsActived)
            {
                return;
            }
            info.Window.OnWindowClose(hash ?? new Hashtable());
            info.Window.gameObject.SetActive(false);
        }

        public bool IsWindowOpen(string name)
        {
            MMUIWindowInfo info = GetWindow(name);
            return info != null && info.IsActived;
        }

        /// <summary>The registry row of the window, or null for an unknown name.</summary>
        public MMUIWindowInfo GetWindow(string name)
        {
            MMUIWindowInfo info;
            if (name == null || !AllUIWindowInfo.TryGetValue(name, out info))
            {
                return null;
            }
            return info;
        }

        /// <summary>The highest sorting order among the open windows (0 when none is open).</summary>
        public int GetMaxUISortOrder()
        {
            int max = 0;
            foreach (MMUIWindowInfo info in AllUIWindowInfo.Values)
            {
                if (info.IsActived)
                {
                    max = Mathf.Max(max, info.Window.Panel.sortingOrder);
                }
            }
            return max;
        }

        /// <summary>The highest panel depth among the open windows (0 when none is open).</summary>
        public int GetCurUIMaxDepth()
        {
            int max = 0;
            foreach (MMUIWindowInfo info in AllUIWindowInfo.Values)
            {
                if (info.IsActived)
                {
                    max = Mathf.Max(max, info.Window.Panel.depth);
                }
            }
            return max;
        }
    }
}
