/*
 * Ties a window's life to a Lua table: LoadContent looks up the table named by UIKeyName, fills it
 * and caches its four functions as delegates, and the window's initialize, open, close and destroy
 * calls then run whichever of them the table defines. A missing table is logged and leaves the
 * hooks unset.
 */
using System.Collections;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.Lua
{
    /// <summary>
    /// A window whose behaviour is a Lua script: UIKeyName (set in the view) names the script's
    /// table, whose OnInit, OnOpen, OnClose and OnDestroy get the window. Before OnInit the
    /// table gets `self` and every label of the view under its object name.
    /// </summary>
    [LuaCallCSharp]
    public class UILuaBehavior : MMUIBaseWindow
    {
        public string UIKeyName;

        [CSharpCallLua]
        public delegate void UILuaDelegate(UILuaBehavior window);

        [CSharpCallLua]
        public delegate void UILuaHashDelegate(UILuaBehavior window, Hashtable hash);

        private UILuaDelegate onInit;
        private UILuaHashDelegate onOpen;
        private UILuaHashDelegate onClose;
        private UILuaDelegate onDestroy;

        public override void LoadContent()
        {
            LuaTable script = LuaBehavManager.Instance.SharedLuaEnv.Global.Get<LuaTable>(UIKeyName);
            if (script == null)
            {
                Debug.LogError("UILuaBehavior: no Lua script " + UIKeyName);
                return;
            }
            // self is set before the labels, so a label named self replaces the window in the
            // table; labels sharing a name leave only the last one found.
            script.Set("self", this);
            foreach (UILabel label in GetComponentsInChildren<UILabel>(true))
            {
                script.Set(label.name, label);
            }
            GenerateDelegate();
        }

        public void GenerateDelegate()
        {
            LuaTable global = LuaBehavManager.Instance.SharedLuaEnv.Global;
            // GetInPath follows the dotted name from the global table; a function the table lacks
            // gives a null delegate, which the calls below skip.
            onInit = global.GetInPath<UILuaDelegate>(UIKeyName + ".OnInit");
            onOpen = global.GetInPath<UILuaHashDelegate>(UIKeyName + ".OnOpen");
            onClose = global.GetInPath<UILuaHashDelegate>(UIKeyName + ".OnClose");
            onDestroy = global.GetInPath<UILuaDelegate>(UIKeyName + ".OnDestroy");
        }

        public void ClearLuaDelegate()
        {
            onInit = null;
            onOpen = null;
            onClose = null;
            onDestroy = null;
        }

        public override void OnInitialize()
        {
            if (onInit != null)
            {
                onInit(this);
            }
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfo)
        {
            // The base method runs first, then the script's OnOpen with the same hash.
            base.OnWindowOpen(hash, windowInfo);
            if (onOpen != null)
            {
                onOpen(this, hash);
            }
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
            if (onClose != null)
            {
                onClose(this, hash);
            }
        }

        public override void OnDestroy()
        {
            if (onDestroy != null)
            {
                onDestroy(this);
            }
            // The delegates are dropped before the base destroy, so the window keeps no Lua
            // functions afterwards.
            ClearLuaDelegate();
            base.OnDestroy();
        }
    }
}
