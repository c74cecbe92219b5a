/*
 * Exposes ActivityPowerRankPageUI to Lua through xLua as eight instance methods and a
 * parameterless constructor, with no properties. __Register fills the method table and the class
 * table. Each method callback finds the ObjectTranslator for the Lua state and takes the target
 * object from stack slot 1. It then reads any arguments from slot 2 onward, invokes the C# method,
 * and returns 0 because none of them push a result. Six of the eight take no arguments, Register
 * takes a string, and EventHandler takes a string and a Hashtable.
 */
using System;
using XLua;
using System.Collections;

namespace XLua.CSObjectWrap {
    public class ActivityPowerRankPageUIWrap
    {
        public ActivityPowerRankPageUIWrap() { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 8, 0, 0 mean no metamethods, eight methods and no getters or setters,
            // matching the eight RegisterFunc calls at -3 below.
            Utils.BeginObjectRegister(typeof(ActivityPowerRankPageUI), L, translator, 0, 8, 0, 0, -1);
            Utils.RegisterFunc(L, 0 - 3, "Register", _m_Register);
            Utils.RegisterFunc(L, 0 - 3, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, 0 - 3, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, 0 - 3, "RefreshUI", _m_RefreshUI);
            Utils.RegisterFunc(L, 0 - 3, "LoadContent", _m_LoadContent);
            Utils.RegisterFunc(L, 0 - 3, "RefreshChest", _m_RefreshChest);
            Utils.RegisterFunc(L, 0 - 3, "RefreshRankReward", _m_RefreshRankReward);
            Utils.RegisterFunc(L, 0 - 3, "RefreshRank", _m_RefreshRank);
            Utils.EndObjectRegister(typeof(ActivityPowerRankPageUI), L, translator, null, null,
                null, null, null);

            // The class field count of 1 is the UnderlyingSystemType entry at -4; this type
            // registers no static functions.
            Utils.BeginClassRegister(typeof(ActivityPowerRankPageUI), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, 0 - 4, "UnderlyingSystemType", typeof(ActivityPowerRankPageUI));
            Utils.EndClassRegister(typeof(ActivityPowerRankPageUI), L, translator);
        }

        /// <summary>
        /// Accepts only the no-argument form: a stack of exactly one value means no constructor
        /// arguments, and any other count reaches the invalid-arguments error instead of creating
        /// an object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    ActivityPowerRankPageUI gen_ret = new ActivityPowerRankPageUI();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ActivityPowerRankPageUI constructor!");
        }


        /// <summary>
        /// Called from Lua as obj:Register(url); the colon form places obj in slot 1, which
        /// FastGetCSObj reads back as the C# instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                // lua_tostring also accepts a Lua number and yields its string form, so
                // obj:Register(5) passes "5".
                string url = LuaDLL.Lua.lua_tostring(L, 2);
                
                gen_to_be_invoked.Register( url );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Obsolete takes no arguments, and the wrapper never checks the stack size, so anything
        /// Lua passes after obj is ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Obsolete(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.Obsolete(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The string key comes from slot 2 and the Hashtable from slot 3, and both are converted
        /// before EventHandler is invoked.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EventHandler(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                string key = LuaDLL.Lua.lua_tostring(L, 2);
                System.Collections.Hashtable param = (System.Collections.Hashtable)translator.GetObject(L, 3, typeof(System.Collections.Hashtable));
                
                gen_to_be_invoked.EventHandler( key, param );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// RefreshUI, LoadContent, RefreshChest, RefreshRankReward and RefreshRank share one shape:
        /// self from slot 1, no arguments read, and no result pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshUI(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.RefreshUI(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoadContent(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.LoadContent(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// RefreshChest is registered only in this wrapper; the ActivityPvpDamageRankPageUI wrapper
        /// has no counterpart.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshChest(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.RefreshChest(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshRankReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.RefreshRankReward(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Because the return is 0, Lua sees no values from the call, so local r =
        /// obj:RefreshRank() leaves r as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshRank(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPowerRankPageUI gen_to_be_invoked = (ActivityPowerRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                
                gen_to_be_invoked.RefreshRank(  );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
