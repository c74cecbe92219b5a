/*
 * Exposes IxdeZo.Data.GuildStoreManager to Lua scripts through xLua. __Register builds the
 * instance metatable with eight methods, two readable properties and one writable property, then a
 * class table whose call creates new managers. Each callback finds the ObjectTranslator for the
 * calling Lua state, takes the target manager from stack slot 1 and any argument from slot 2,
 * forwards the call to the C# object and pushes any result back. A C# exception thrown inside a
 * callback's try block becomes a Lua error whose text starts with "c# exception:". Lua code can
 * reach these members on a state only after __Register has run for it.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state; all members that do work are static callbacks keyed by the Lua state
    /// pointer.
    /// </summary>
    public class IxdeZoDataGuildStoreManagerWrap 
    {
        public IxdeZoDataGuildStoreManagerWrap() { }

        /// <summary>
        /// Registers the instance side first and the class side second, each as a Begin/End pair
        /// that must stay balanced.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator maps between Lua stack values and C# objects for this particular Lua
            // state, so every callback looks it up again from L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // The counts 8, 2 and 1 must match the method, getter and setter registrations below;
            // change them together when adding or removing a member.
            Utils.BeginObjectRegister(typeof(IxdeZo.Data.GuildStoreManager), L, translator, 0, 8, 2, 1, -1);
            
            // Index -3 groups the callable methods, -2 the property getters and -1 the setters,
            // matching the three counts passed above.
            Utils.RegisterFunc(L, -3, "PurchaseItem", _m_PurchaseItem);
            Utils.RegisterFunc(L, -3, "InitLocalData", _m_InitLocalData);
            Utils.RegisterFunc(L, -3, "InitEventListener", _m_InitEventListener);
            Utils.RegisterFunc(L, -3, "HandlerRefreshStore", _m_HandlerRefreshStore);
            Utils.RegisterFunc(L, -3, "RefreshStore", _m_RefreshStore);
            Utils.RegisterFunc(L, -3, "Save", _m_Save);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "LoadFromServer", _m_LoadFromServer);
            
            // GuildRefreshPrice has a getter but no setter, so Lua can read it but has no
            // registered way to assign it.
            Utils.RegisterFunc(L, -2, "GuildRefreshPrice", _g_get_GuildRefreshPrice);
            Utils.RegisterFunc(L, -2, "AllGuildStoreInfo", _g_get_AllGuildStoreInfo);
            
            // The same name is registered as both getter and setter, so Lua can read
            // AllGuildStoreInfo and also replace it.
            Utils.RegisterFunc(L, -1, "AllGuildStoreInfo", _s_set_AllGuildStoreInfo);

            Utils.EndObjectRegister(typeof(IxdeZo.Data.GuildStoreManager), L, translator, null, null, null, null, null);

            // The class table gets __CreateInstance as its constructor and one class-level field,
            // which is registered next.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.GuildStoreManager), L, __CreateInstance, 1, 0, 0);
            
			// Index -4 places UnderlyingSystemType on the class table, letting Lua reach the
			// System.Type of the manager.
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.Data.GuildStoreManager));
            Utils.EndClassRegister(typeof(IxdeZo.Data.GuildStoreManager), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A stack of exactly one value means the constructor was called with no extra
                // arguments; any other count falls through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.Data.GuildStoreManager gen_ret = new IxdeZo.Data.GuildStoreManager();
                    // The new manager is pushed as the single Lua return value, hence return 1.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's text, including its type and message, is appended so the Lua
                // error shows the C# cause.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match the one supported constructor
            // shape.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.GuildStoreManager constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PurchaseItem(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 is the Lua-side self object, the manager the method is called on with colon
            // syntax.
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Slot 2 is converted to GuildStoreItemInfo; a value that cannot be cast throws
                // and is turned into a Lua error by the catch.
                GuildStoreItemInfo _itemInfo = (GuildStoreItemInfo)translator.GetObject(L, 2, typeof(GuildStoreItemInfo));
                
                    gen_to_be_invoked.PurchaseItem( _itemInfo );
                
                // Returning 0 tells Lua the call produced no results.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitLocalData(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                
                    gen_to_be_invoked.InitLocalData(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                
                    gen_to_be_invoked.InitEventListener(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HandlerRefreshStore(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // The Lua value in slot 2 must convert to a LitJson.JsonData object before
                // HandlerRefreshStore receives it.
                LitJson.JsonData data = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                
                    gen_to_be_invoked.HandlerRefreshStore( data );
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshStore(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                
                    // Takes no arguments beyond self, so any extra Lua arguments are ignored.
                    gen_to_be_invoked.RefreshStore(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Save(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                
                    gen_to_be_invoked.Save(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Load(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                
                    gen_to_be_invoked.Load(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadFromServer(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
            
            
            try {
                
                // Like HandlerRefreshStore, this reads a LitJson.JsonData from slot 2 and passes
                // it straight to the manager.
                LitJson.JsonData _myJsonData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                
                    gen_to_be_invoked.LoadFromServer( _myJsonData );
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        

        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_GuildRefreshPrice(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
                // The property value is pushed as a Lua integer, and return 1 below reports that
                // one value to Lua.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.GuildRefreshPrice);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllGuildStoreInfo(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
                // The dictionary is handed to the translator, which decides how Lua sees it; the
                // getter itself performs no conversion.
                translator.Push(L, gen_to_be_invoked.AllGuildStoreInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllGuildStoreInfo(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                IxdeZo.Data.GuildStoreManager gen_to_be_invoked = (IxdeZo.Data.GuildStoreManager)translator.FastGetCSObj(L, 1);
                // The whole dictionary is replaced by the value from slot 2, which must cast to
                // Dictionary<int, GuildStoreItemInfo>; a failed cast throws and is reported as a
                // Lua error.
                gen_to_be_invoked.AllGuildStoreInfo = (System.Collections.Generic.Dictionary<int, GuildStoreItemInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, GuildStoreItemInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters return 0 because an assignment produces no Lua values.
            return 0;
        }
        
        
    }
}
