/*
 * Makes IxdeZo.UI.AllAnnouncePage callable from Lua through xLua, with one instance method,
 * SetContent, and a parameterless constructor. __Register builds the method and class tables, and
 * each callback converts Lua arguments, calls the wrapped object and turns C# exceptions into Lua
 * errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class IxdeZoUIAllAnnouncePageWrap 
    {
		public IxdeZoUIAllAnnouncePageWrap()
		{
		}

		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The method count is 1, which covers the SetContent registration alone.
			Utils.BeginObjectRegister(typeof(IxdeZo.UI.AllAnnouncePage), L, translator, 0, 1, 0, 0, -1);
			Utils.RegisterFunc(L, -3, "SetContent", _m_SetContent);
			Utils.EndObjectRegister(typeof(IxdeZo.UI.AllAnnouncePage), L, translator, null, null, null, null, null);
			// Room for one class field, the UnderlyingSystemType entry registered next.
			Utils.BeginClassRegister(typeof(IxdeZo.UI.AllAnnouncePage), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, -4, "UnderlyingSystemType", typeof(IxdeZo.UI.AllAnnouncePage));
			Utils.EndClassRegister(typeof(IxdeZo.UI.AllAnnouncePage), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // A bare call leaves only the class table on the stack; any argument sends the
                // call to the error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    IxdeZo.UI.AllAnnouncePage __cl_gen_ret = new IxdeZo.UI.AllAnnouncePage();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
			}
			catch(System.Exception __gen_e) 
			{
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
			return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.AllAnnouncePage constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetContent(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IxdeZo.UI.AllAnnouncePage gen_to_be_invoked = (IxdeZo.UI.AllAnnouncePage)translator.FastGetCSObj(L, 1);
            try {
                {
                    // lua_tostring converts Lua numbers in slots 2 and 3 to strings.
                    string str0 = LuaAPI.lua_tostring(L, 2);
                    string str1 = LuaAPI.lua_tostring(L, 3);
                    
                    // The two strings are passed in stack order: slot 2 first, then slot 3.
                    gen_to_be_invoked.SetContent( str0, str1 );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                // Reports any C# exception to Lua as an error with its full text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
