/*
 * Exposes AntiCheatManager to Lua through xLua: four instance methods, two delegate properties
 * named DetectionFunction and CheckCondition that Lua can read and assign, and a constructor on
 * the class table. The method callbacks convert stack slots 2 and up into C# arguments and call
 * the manager. The property callbacks move delegates across the boundary. On assignment they turn
 * the Lua value into a DetectionDelegate or a CheckConditionDelegate, and on read they push the
 * stored delegate back. Every callback returns the count of values it pushed, and any C# exception
 * inside its try block is raised as a Lua error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class IxdeZoAntiCheatAntiCheatManagerWrap
    {
        
        public IxdeZoAntiCheatAntiCheatManagerWrap()
        {
		}
		
		public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Counts: no metamethods, 4 methods, 2 getters and 2 setters, matching the eight
            // RegisterFunc calls below, which are split across indices -3, -2 and -1.
            Utils.BeginObjectRegister(typeof(IxdeZo.AntiCheat.AntiCheatManager), L, translator, 0, 4, 2, 2, -1);
            
						Utils.RegisterFunc(L, -3, "SendSuspection", _m_SendSuspection);
						Utils.RegisterFunc(L, -3, "EnableCheatDetection", _m_EnableCheatDetection);
						Utils.RegisterFunc(L, -3, "DoDetection", _m_DoDetection);
						Utils.RegisterFunc(L, -3, "DataEventHandler", _m_DataEventHandler);
						// Getters go into the table at -2. Each property name appears again at -1
						// so that Lua assignments reach its setter.
						Utils.RegisterFunc(L, -2, "DetectionFunction", _g_get_DetectionFunction);
						Utils.RegisterFunc(L, -2, "CheckCondition", _g_get_CheckCondition);
						Utils.RegisterFunc(L, -1, "DetectionFunction", _s_set_DetectionFunction);
						Utils.RegisterFunc(L, -1, "CheckCondition", _s_set_CheckCondition);
            
            
            
            
            Utils.EndObjectRegister(typeof(IxdeZo.AntiCheat.AntiCheatManager), L, translator, null, null,
                null, null, null);

            // The single class field is the UnderlyingSystemType entry below; there are no static
            // properties.
            Utils.BeginClassRegister(typeof(IxdeZo.AntiCheat.AntiCheatManager), L, __CreateInstance, 1, 0, 0);
            
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.AntiCheat.AntiCheatManager));
			
            
            Utils.EndClassRegister(typeof(IxdeZo.AntiCheat.AntiCheatManager), L, translator);
        }

				[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
				static int __CreateInstance(IntPtr L)
				{
					ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				try {
					
				    // Exactly one stack value is required. Other counts fall through to the error
				    // below, which names the full namespace-qualified type.
				    if(LuaDLL.Lua.lua_gettop(L) == 1)
				    {
					    IxdeZo.AntiCheat.AntiCheatManager gen_ret = new IxdeZo.AntiCheat.AntiCheatManager();
						translator.Push(L, gen_ret);
				        return 1;
				    }
				    
				}
				catch(Exception gen_e) {
					return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
				}
				return LuaDLL.Lua.luaL_error(L, "invalid arguments to IxdeZo.AntiCheat.AntiCheatManager constructor!");
            
        }
        
		
        
        
        
        
        
        
        
        
        /// <summary>
        /// Lua calls this as obj:SendSuspection(info). Slot 2 is read as a string, and nothing is
        /// returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendSuspection(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    string _Info = LuaDLL.Lua.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SendSuspection( _Info );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EnableCheatDetection(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // EnableCheatDetection and DoDetection take only the instance, with no arguments and
            // no results.
            IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.EnableCheatDetection(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoDetection(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    
                    gen_to_be_invoked.DoDetection(  );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DataEventHandler(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Lua calls this as obj:DataEventHandler(name, data), with the same argument shape as
            // DiamondPlatePageUI.EventHandler: a string in slot 2 and a Hashtable converted from
            // slot 3.
            IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
            try {
                
                {
                    string _EventName = LuaDLL.Lua.lua_tostring(L, 2);
                    System.Collections.Hashtable _data = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                    
                    gen_to_be_invoked.DataEventHandler( _EventName, _data );
                    
                    
                    
                    return 0;
                }
            }
            catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Returns one result, the delegate currently stored in DetectionFunction, pushed by the
        /// translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DetectionFunction(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.DetectionFunction);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Works like the DetectionFunction getter, but for the CheckCondition delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CheckCondition(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.CheckCondition);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DetectionFunction(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
                // GetDelegate converts the Lua value in slot 2 into a DetectionDelegate. When slot
                // 2 holds a Lua function, C# code that later invokes DetectionFunction runs that
                // Lua function.
                gen_to_be_invoked.DetectionFunction = translator.GetDelegate<IxdeZo.AntiCheat.AntiCheatManager.DetectionDelegate>(L, 2);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CheckCondition(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                IxdeZo.AntiCheat.AntiCheatManager gen_to_be_invoked = (IxdeZo.AntiCheat.AntiCheatManager)translator.FastGetCSObj(L, 1);
                // The same conversion is done for CheckCondition, producing a
                // CheckConditionDelegate from slot 2.
                gen_to_be_invoked.CheckCondition = translator.GetDelegate<IxdeZo.AntiCheat.AntiCheatManager.CheckConditionDelegate>(L, 2);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no results on the stack, so they return 0.
            return 0;
        }
        
        
    }
}
