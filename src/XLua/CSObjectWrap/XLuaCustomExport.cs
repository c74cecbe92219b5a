/*
 * Exposes two C# data managers, StageStateManager and StoreManager, to Lua scripts through xLua.
 * Each wrapper's __Register fills the Lua-side tables for instance methods, property getters and
 * setters, and builds a class table whose call creates a new instance. Every callback follows the
 * Lua C-function convention: it finds the ObjectTranslator for state L, takes the C# target from
 * stack slot 1, reads arguments from slot 2 onward, calls the real member, and returns how many
 * values it pushed. A C# exception thrown inside the guarded part becomes a Lua error whose
 * message starts with "c# exception:". The two wrappers share no state, and the member tables
 * exist on a state only after its __Register has run.
 */
using System;
using System.Collections.Generic;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.StageStateManager for Lua: five instance methods, one event accessor, two
    /// read-only properties and a parameterless constructor.
    /// </summary>
    public class IxdeZoDataStageStateManagerWrap 
    {
        /// <summary>
        /// Registers every StageStateManager member on the Lua state L; the translator found here
        /// is the one that later callbacks look up again from the same L.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 6, 2 and 0 passed here equal what is registered below: no metamethods,
			// six METHOD_IDX entries (five methods plus the event accessor), two getters and no
			// setters.
			Utils.BeginObjectRegister(typeof(IxdeZo.Data.StageStateManager), L, translator, 0, 6, 2, 0, -1);
			
			
			// Each entry maps the Lua member name to its callback, so
			// obj:InvokeStageStateEvent(...) in Lua reaches _m_InvokeStageStateEvent with obj in
			// stack slot 1.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InvokeStageStateEvent", _m_InvokeStageStateEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitNewHeroData", _m_InitNewHeroData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Refresh", _m_Refresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DataEventHandler", _m_DataEventHandler);
			// The event is registered as an ordinary method: Lua adds or removes handlers by
			// calling obj:StageStateEvent("+", fn) or obj:StageStateEvent("-", fn), which
			// _e_StageStateEvent decodes.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StageStateEvent", _e_StageStateEvent);
            // Getters only; with no SETTER_IDX entries, Lua cannot assign IsInPrepareStage or
            // CurStageState through this binding.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsInPrepareStage", _g_get_IsInPrepareStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurStageState", _g_get_CurStageState);
			
			
			// The five nulls leave the index and newindex fallbacks of the object metatable unset,
			// so only the names registered above resolve on instances.
			Utils.EndObjectRegister(typeof(IxdeZo.Data.StageStateManager), L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor and room for one class
		    // field, the UnderlyingSystemType entry below; there are no static getters or setters.
		    Utils.BeginClassRegister(typeof(IxdeZo.Data.StageStateManager), L, __CreateInstance, 1, 0, 0);
			// Lets Lua read the System.Type of StageStateManager from the class table, for example
			// to pass it back into C# APIs that take a Type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.StageStateManager));
			
			
            
			Utils.EndClassRegister(typeof(IxdeZo.Data.StageStateManager), L, translator);
        }

        
        /// <summary>
        /// MonoPInvokeCallback marks the method as a native callback so the Lua runtime can call it
        /// directly, as every callback here is.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // Only a stack of exactly one slot is accepted; a call from Lua that passes any
                // extra argument skips this branch and ends in the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.Data.StageStateManager gen_ret = new IxdeZo.Data.StageStateManager();
                    // Pushes the new object as the single return value, which is why the count 1
                    // is returned.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Wraps any exception from the constructor or the push into a Lua error carrying
                // the full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count does not match, for example two slots on the stack
            // instead of one.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.StageStateManager constructor!");
            
        }
        
        
        /// <summary>
        /// Lua signature obj:InvokeStageStateEvent(stageName); pushes nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InvokeStageStateEvent(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The target is resolved before the try, so only failures of the conversion and call
			// below are reported with the "c# exception:" prefix.
			IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    // No argument-count check is made here; a missing slot 2 is read as whatever
                    // lua_tostring yields for it, and extra arguments are ignored.
                    string _stageName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.InvokeStageStateEvent( _stageName );
                    
                    
                    
                    // Zero tells Lua the call returns no values.
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:InitNewHeroData(); any arguments after self are ignored because the
        /// stack size is never checked.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:InitEventListener(); takes no arguments and returns none, with
        /// exceptions surfaced as Lua errors.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:Refresh(); same shape as the other argument-less wrappers, returning
        /// zero values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Refresh(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.Refresh(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:DataEventHandler(type, data), with a string in slot 2 and a Hashtable
        /// in slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DataEventHandler(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    string _type = LuaAPI.lua_tostring(L, 2);
                    // GetObject converts slot 3 toward Hashtable; a null result passes the cast
                    // and reaches DataEventHandler as null, while an object of another type makes
                    // the cast throw and is reported through the catch below.
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.DataEventHandler( _type, _data );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        /// <summary>
        /// Property getter: Lua reads obj.IsInPrepareStage with obj in slot 1 and receives one
        /// value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInPrepareStage(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    // Unlike the method wrappers, the target lookup sits inside the try, so a failure
			    // resolving slot 1 is also reported as a "c# exception:" error.
			    IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
                // The C# bool becomes a Lua boolean, so Lua can test it directly in an if.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInPrepareStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the pushed boolean, is returned to Lua.
            return 1;
        }
        
        /// <summary>
        /// Getter for CurStageState: the value goes through translator.Push, which chooses the Lua
        /// representation from the runtime type of the value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurStageState(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurStageState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		/// <summary>
		/// Handles event subscription from Lua with stack layout self in slot 1, an operator string
		/// in slot 2 and the handler in slot 3.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_StageStateEvent(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The stack size is taken before anything else is read, so it reflects exactly the
            // arguments Lua passed.
            int gen_param_count = LuaAPI.lua_gettop(L);
            IxdeZo.Data.StageStateManager gen_to_be_invoked = (IxdeZo.Data.StageStateManager)translator.FastGetCSObj(L, 1);
            try {
				// The delegate is fetched before the operator is checked, so a bad handler fails
				// with the "#3 need" message even when the operator is also wrong.
				IxdeZo.Data.StageStateManager.StageStateEventHandler gen_delegate = translator.GetDelegate<IxdeZo.Data.StageStateManager.StageStateEventHandler>(L, 3);
				if (gen_delegate == null) 
				{
					// Reports that argument 3 could not be turned into a StageStateEventHandler,
					// for example when Lua passes nil.
					return LuaAPI.luaL_error(L, "#3 need IxdeZo.Data.StageStateManager.StageStateEventHandler!");
				}
				
                // Exactly three slots are required; obj:StageStateEvent("+") without a handler has
                // already failed above, and a fourth argument skips to the invalid-arguments
                // error.
                if (gen_param_count == 3)
                {
                    System.IntPtr strlen;
                    // lua_tolstring also returns the byte length, so the operator is checked by
                    // length and first byte without building a C# string.
                    System.IntPtr str = LuaAPI.lua_tolstring(L, 2, out strlen);
                    // The operator must be exactly one byte: "+" has length 1 and is accepted,
                    // while "+=" has length 2 and falls through to the error.
                    if (str != System.IntPtr.Zero && strlen.ToInt32() == 1)
                    {
                        // Reads the single operator byte straight from the Lua string buffer.
                        byte op = System.Runtime.InteropServices.Marshal.ReadByte(str);
                        if (op == ((byte)'+'))
                        {
                        	// Adds the Lua function, wrapped as a C# delegate, to the event's
                        	// invocation list.
                        	gen_to_be_invoked.StageStateEvent += gen_delegate;
                            return 0;
                        }
                        else if (op == ((byte)'-'))
                        {
                        	// Removes the handler with -=; removal matches delegates by equality,
                        	// so it only takes effect for a delegate equal to one added before.
                        	gen_to_be_invoked.StageStateEvent -= gen_delegate;
                            return 0;
                        }
                    }
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for a wrong argument count, a non-string or longer operator, or a one-byte
            // operator other than "+" or "-".
            LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.StageStateManager.StageStateEvent!");
            return 0;
            
        }
        
		
		
    }
}
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds IxdeZo.Data.StoreManager for Lua: thirteen instance methods, four getters, one setter
    /// and a parameterless constructor.
    /// </summary>
    public class IxdeZoDataStoreManagerWrap 
    {
        /// <summary>
        /// Registers every StoreManager member on state L, in the same order of steps as the
        /// StageStateManager wrapper above.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 13, 4 and 1 equal the thirteen METHOD_IDX, four GETTER_IDX and one
			// SETTER_IDX entries registered below.
			Utils.BeginObjectRegister(typeof(IxdeZo.Data.StoreManager), L, translator, 0, 13, 4, 1, -1);
			
			
			// Maps each Lua method name to its callback; the Lua names are exactly the C# member
			// names, spelling included, so scripts must use "RefreshonTime" and
			// "LoadCommonSotreData" as written.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshStoreItemInfo", _m_RefreshStoreItemInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitEventListener", _m_InitEventListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshonTime", _m_RefreshonTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNewStoreItem", _m_GetNewStoreItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRandomStoreItem", _m_GetRandomStoreItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PurchaseItem", _m_PurchaseItem);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitNewHeroData", _m_InitNewHeroData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveCommonStoreData", _m_SaveCommonStoreData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadCommonSotreData", _m_LoadCommonSotreData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadStoreServerData", _m_LoadStoreServerData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDisCountID", _m_GetDisCountID);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AutoRefresh", _m_AutoRefresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextRefreshTime", _m_GetNextRefreshTime);
            // Four read-only views of store state; only AllStoreItemInfo also gets a setter below.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NextRefreshTime", _g_get_NextRefreshTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "refreshTimeSpan", _g_get_refreshTimeSpan);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentRefreshPrice", _g_get_CurrentRefreshPrice);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AllStoreItemInfo", _g_get_AllStoreItemInfo);
            
			// The same name AllStoreItemInfo appears under both GETTER_IDX and SETTER_IDX, so Lua
			// can read and assign it.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AllStoreItemInfo", _s_set_AllStoreItemInfo);
            
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.Data.StoreManager), L, translator, null, null,
			    null, null, null);

		    // The class table has one class field, the UnderlyingSystemType entry, and no static
		    // getters or setters.
		    Utils.BeginClassRegister(typeof(IxdeZo.Data.StoreManager), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.Data.StoreManager));
			
			
            
			Utils.EndClassRegister(typeof(IxdeZo.Data.StoreManager), L, translator);
        }

        
        /// <summary>
        /// Constructs a StoreManager from Lua with no arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                // As with StageStateManager, exactly one stack slot is accepted, and any explicit
                // arguments lead to the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.Data.StoreManager gen_ret = new IxdeZo.Data.StoreManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.StoreManager constructor!");
            
        }
        
        
        /// <summary>
        /// Lua signature obj:RefreshStoreItemInfo(); takes and returns nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshStoreItemInfo(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.RefreshStoreItemInfo(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:InitEventListener(); belongs to StoreManager and is separate from the
        /// StageStateManager method of the same name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitEventListener(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.InitEventListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:RefreshonTime(serverJD), where serverJD must convert to
        /// LitJson.JsonData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshonTime(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    // A null result from GetObject passes the cast, so RefreshonTime can receive
                    // null when slot 2 is nil or missing.
                    LitJson.JsonData _serverJD = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.RefreshonTime( _serverJD );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:GetNewStoreItem(); its result, if any, is not passed back, and zero
        /// values are returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNewStoreItem(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.GetNewStoreItem(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:GetRandomStoreItem(); returns one StoreItemInfo value to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRandomStoreItem(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    IxdeZo.Data.StoreItemInfo gen_ret = gen_to_be_invoked.GetRandomStoreItem(  );
                    // Push also handles a null return, so Lua gets one value in either case.
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:PurchaseItem(itemInfo), where slot 2 must hold a StoreItemInfo, such
        /// as one returned by GetRandomStoreItem.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PurchaseItem(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    // The object in slot 2 is passed on as Lua holds it; a value of another type
                    // makes the cast throw and is reported through the catch.
                    IxdeZo.Data.StoreItemInfo _purchaseItemInfo = (IxdeZo.Data.StoreItemInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.StoreItemInfo));
                    
                    gen_to_be_invoked.PurchaseItem( _purchaseItemInfo );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:InitNewHeroData() on the StoreManager; returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitNewHeroData(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.InitNewHeroData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Unlike most wrappers here, this one validates the argument count before calling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveCommonStoreData(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
            // The count is read before the try, and it includes self, so a plain
            // obj:SaveCommonStoreData() gives 1.
            int gen_param_count = LuaAPI.lua_gettop(L);
		    try {
                
            
            
                // Only the call with self alone is accepted; obj:SaveCommonStoreData(x) gives a
                // count of 2 and skips to the error below.
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.SaveCommonStoreData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised when any arguments follow self, since no overload taking parameters is bound.
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.Data.StoreManager.SaveCommonStoreData!");
            
        }
        
        
        /// <summary>
        /// Lua signature obj:LoadCommonSotreData(); takes no arguments and returns none.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadCommonSotreData(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.LoadCommonSotreData(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:LoadStoreServerData(serverJD), taking the same LitJson.JsonData
        /// argument type as RefreshonTime.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadStoreServerData(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    // Converted the same way as in RefreshonTime, so nil reaches the method as
                    // null.
                    LitJson.JsonData _serverJD = (LitJson.JsonData)translator.GetObject(L, 2, typeof(LitJson.JsonData));
                    
                    gen_to_be_invoked.LoadStoreServerData( _serverJD );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:GetDisCountID(); returns one value, the List&lt;int&gt; result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDisCountID(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    System.Collections.Generic.List<int> gen_ret = gen_to_be_invoked.GetDisCountID(  );
                    // The list is handed to translator.Push, so Lua receives whatever
                    // representation the translator uses for a List<int>.
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:AutoRefresh(); takes and returns nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AutoRefresh(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    
                    gen_to_be_invoked.AutoRefresh(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Lua signature obj:GetNextRefreshTime(time), taking a DateTime and returning a DateTime.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNextRefreshTime(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
		    try {
                
            
            
                
                {
                    // DateTime is a struct, so it is read with the out-parameter form of Get
                    // instead of GetObject plus a cast.
                    System.DateTime _time;translator.Get(L, 2, out _time);
                    
                    System.DateTime gen_ret = gen_to_be_invoked.GetNextRefreshTime( _time );
                    // The computed DateTime is pushed as the single return value.
                    translator.Push(L, gen_ret);
                        
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        /// <summary>
        /// Getter for NextRefreshTime; pushes one value through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NextRefreshTime(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.NextRefreshTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for refreshTimeSpan; the member is read by its lowercase name exactly as it
        /// appears in C#.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_refreshTimeSpan(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.refreshTimeSpan);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for CurrentRefreshPrice.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentRefreshPrice(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger puts the value on the stack as a plain Lua number, not as a
                // wrapped C# object.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CurrentRefreshPrice);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter returning the AllStoreItemInfo dictionary through translator.Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AllStoreItemInfo(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.AllStoreItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for AllStoreItemInfo: Lua assigns obj.AllStoreItemInfo = value, with obj in slot
        /// 1 and value in slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AllStoreItemInfo(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    IxdeZo.Data.StoreManager gen_to_be_invoked = (IxdeZo.Data.StoreManager)translator.FastGetCSObj(L, 1);
                // The value is converted to Dictionary<int, StoreItemInfo>; a null result passes
                // the cast and clears the property to null, while another type makes the cast
                // throw into the catch.
                gen_to_be_invoked.AllStoreItemInfo = (System.Collections.Generic.Dictionary<int, IxdeZo.Data.StoreItemInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, IxdeZo.Data.StoreItemInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter pushes nothing, so zero values are returned.
            return 0;
        }
        
		
		
		
		
    }
}
