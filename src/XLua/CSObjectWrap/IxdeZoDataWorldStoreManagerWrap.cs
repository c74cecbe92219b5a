/*
 * Connects Lua scripts to a WorldStoreManager object. __Register fills the type's per-object Lua
 * table with one static callback for each method, getter and setter, and fills the class table
 * with a constructor and the UnderlyingSystemType entry. Each callback finds the ObjectTranslator
 * for the calling Lua state and reads the target object from stack slot 1 and any arguments from
 * the slots after it. It then calls the C# member and returns how many values it pushed. A C#
 * exception is caught and turned into a Lua error that carries the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.WorldStoreManager for Lua: eight instance methods, a read-only
    /// WorldRefreshPrice, a read/write AllWorldStoreInfo, and a no-argument constructor.
    /// </summary>
    public class IxdeZoDataWorldStoreManagerWrap
    {
		/// <summary>
		/// The object side (methods, getters and setters keyed by name) is built first and the
		/// class side second; each Begin call is closed by its matching End call, so new entries
		/// belong between the right pair.
		/// </summary>
		public static void __Register(System.IntPtr L)
		{
			// The translator is looked up from the state passed in, so the callback serves
			// whichever Lua state invoked it rather than a stored one.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 8, 2 and 1 match the metamethods, methods, getters and setters
			// registered before EndObjectRegister, so adding or removing a registration means
			// changing the matching count.
			Utils.BeginObjectRegister(typeof(IxdeZo.Data.WorldStoreManager), L, translator, 0, 8, 2, 1);
			// The string is the name Lua code looks up, separate from the C# member it calls, so a
			// mistyped name breaks the Lua lookup at run time and not the build.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PurchaseItem", _m_PurchaseItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitLocalData", _m_InitLocalData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HandlerRefreshStore", _m_HandlerRefreshStore);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshStore", _m_RefreshStore);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Save", _m_Save);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Load", _m_Load);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadFromServer", _m_LoadFromServer);
			// WorldRefreshPrice is registered only as a getter, so an assignment from Lua finds no
			// setter for it.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "WorldRefreshPrice", _g_get_WorldRefreshPrice);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllWorldStoreInfo", _g_get_AllWorldStoreInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllWorldStoreInfo", _s_set_AllWorldStoreInfo);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.Data.WorldStoreManager), L, translator, null, null, 
			    null, null, null);

            // The 1 counts the single class field, UnderlyingSystemType, registered on the next
            // line; the two zeros mean no static getters or setters. __CreateInstance is what runs
            // when Lua calls the class.
            Utils.BeginClassRegister(typeof(IxdeZo.Data.WorldStoreManager), L, __CreateInstance, 1, 0, 0);
			// Stores the System.Type itself under UnderlyingSystemType so Lua code can reach the
			// C# type behind this class.
			Utils.RegisterObject(L, translator, LuaAPI.xlua_get_registry_index(), "UnderlyingSystemType", typeof(IxdeZo.Data.WorldStoreManager));
			
			
			
			Utils.EndClassRegister(typeof(IxdeZo.Data.WorldStoreManager), L, translator);
		}
		
		
		/// <summary>
		/// The attribute marks a static method that native Lua code calls through a function
		/// pointer, which ahead-of-time compiled Mono and IL2CPP builds need to produce the
		/// callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // When Lua calls the class table, that table is the only stack value for a call
                // without arguments, so WorldStoreManager() gives a count of 1; any argument
                // raises the count to 2 or more and control falls through to the invalid-arguments
                // error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
                    IxdeZo.Data.WorldStoreManager gen_ret = new IxdeZo.Data.WorldStoreManager();
					// The new object is pushed as the one result, hence return 1.
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Catching here turns a constructor exception into a Lua error instead of letting
                // it unwind through native Lua frames.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.WorldStoreManager constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PurchaseItem(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// In a colon call such as store:PurchaseItem(item), the store sits in slot 1 and the
			// item in slot 2; the cast expects a WorldStoreManager in slot 1.
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                
                {
                    // Slot 2 is converted to WorldStoreItemInfo; the argument count is never
                    // checked, so any further arguments are ignored.
                    WorldStoreItemInfo _item = (WorldStoreItemInfo)translator.GetObject(L, 2, typeof(WorldStoreItemInfo));
                    
                    gen_to_be_invoked.PurchaseItem( _item );
                    
                    
                    
                    // Returning 0 tells Lua the call produced no results, which matches the void
                    // member.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitLocalData(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // Nothing past slot 1 is read, so arguments passed to InitLocalData from Lua
                    // have no effect.
                    gen_to_be_invoked.InitLocalData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HandlerRefreshStore(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                
                {
                    // Slot 2 is converted to a LitJson JsonData, the same argument shape that
                    // LoadFromServer reads below.
                    LitJson.JsonData _serverData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.HandlerRefreshStore( _serverData );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RefreshStore(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // RefreshStore takes nothing from Lua, unlike HandlerRefreshStore, which needs
                    // server data in slot 2.
                    gen_to_be_invoked.RefreshStore(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Save(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    // Save and Load below read nothing from the Lua stack beyond the target object
                    // and return no values.
                    gen_to_be_invoked.Save(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Load(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                {
                    
                    gen_to_be_invoked.Load(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadFromServer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
            
        
            try {
                
                {
                    LitJson.JsonData _serverData = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadFromServer( _serverData );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_WorldRefreshPrice(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger hands the price to Lua as an integer; the getter leaves that
                // one value on the stack, hence return 1.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.WorldRefreshPrice);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AllWorldStoreInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
                // The dictionary is pushed through the translator as a C# object, so Lua works
                // with it through C# members rather than as a Lua table.
                translator.Push(L, gen_to_be_invoked.AllWorldStoreInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AllWorldStoreInfo(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // For an assignment such as store.AllWorldStoreInfo = v, the target is in slot 1
                // and the new value in slot 2.
                IxdeZo.Data.WorldStoreManager gen_to_be_invoked = (IxdeZo.Data.WorldStoreManager)translator.FastGetCSObj(L, 1);
                // The whole dictionary is replaced by the converted slot 2 value, with int keys
                // and WorldStoreItemInfo values; old entries are not merged in.
                gen_to_be_invoked.AllWorldStoreInfo = (System.Collections.Generic.Dictionary<int, WorldStoreItemInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, WorldStoreItemInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter pushes nothing, so it returns 0.
            return 0;
        }
        
		
		
		
		
    }
}
