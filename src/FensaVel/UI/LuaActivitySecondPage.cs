/*
 * Links a UI second page to Lua functions found under the table path held in UIKeyName in the
 * shared Lua environment. The first RefreshUI runs OnInitialize, which fetches the table's OnInit
 * and OnRefresh functions and calls OnInit once. Later refreshes only call OnRefresh. UIKeyName
 * must be set before that first refresh, and Lua functions that are not found are skipped.
 */
using UnityEngine;
using IxdeZo.Lua;
using FensaVel;

namespace FensaVel.UI
{
    [XLua.LuaCallCSharp (XLua.GenFlag.No)]
    public class LuaActivitySecondPage : BaseSecondPage
    {
        bool IsInitialized;
        public string UIKeyName;

        [XLua.CSharpCallLua]
        public delegate void UIVoidDelegate();

        UIVoidDelegate onInit;
        UIVoidDelegate onClose;
        UIVoidDelegate onDestroy;
        UIVoidDelegate OnRefresh;
       
        
        public void OnInitialize()
        {
            IsInitialized = true;
            onInit = LuaBehavManager.Instance.SharedLuaEnv.Global.GetInPath<UIVoidDelegate>(UIKeyName + ".OnInit");
            OnRefresh = LuaBehavManager.Instance.SharedLuaEnv.Global.GetInPath<UIVoidDelegate>(UIKeyName + ".OnRefresh");
            if (onInit != null)
            {
                onInit();    
            }
        }

        public void SetActivityTips(string tips)
        {
            ActivityTips = tips;
        }

        public override void RefreshUI()
        {
            if (!IsInitialized)
            {
                OnInitialize();
            }
            if (OnRefresh != null)
            {
                OnRefresh();
            }
        }
    }
}
