/*
 * Exposes ActivityPvpDamageRankPageUI to Lua through xLua as seven instance methods and a
 * parameterless constructor, with no properties. It has the same method set as the
 * ActivityPowerRankPageUI wrapper except RefreshChest. __Register fills the method table and the
 * class table. Each callback resolves the ObjectTranslator for the state, takes the target from
 * slot 1, reads any arguments from slot 2 onward, calls the C# method and returns 0, since no
 * result is pushed.
 */
using System;
using XLua;
using System.Collections;

namespace XLua.CSObjectWrap {
    public class ActivityPvpDamageRankPageUIWrap
    {
        public ActivityPvpDamageRankPageUIWrap() { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 7, 0, 0 match the seven RegisterFunc calls at -3 that follow; no
            // getters or setters are declared.
            Utils.BeginObjectRegister(typeof(ActivityPvpDamageRankPageUI), L, translator, 0, 7, 0, 0, -1);
            Utils.RegisterFunc(L, 0 - 3, "Register", _m_Register);
            Utils.RegisterFunc(L, 0 - 3, "Obsolete", _m_Obsolete);
            Utils.RegisterFunc(L, 0 - 3, "EventHandler", _m_EventHandler);
            Utils.RegisterFunc(L, 0 - 3, "RefreshUI", _m_RefreshUI);
            Utils.RegisterFunc(L, 0 - 3, "LoadContent", _m_LoadContent);
            Utils.RegisterFunc(L, 0 - 3, "RefreshRankReward", _m_RefreshRankReward);
            Utils.RegisterFunc(L, 0 - 3, "RefreshRank", _m_RefreshRank);
            Utils.EndObjectRegister(typeof(ActivityPvpDamageRankPageUI), L, translator, null, null,
                null, null, null);

            // One class field is declared, matching the UnderlyingSystemType entry placed at -4.
            Utils.BeginClassRegister(typeof(ActivityPvpDamageRankPageUI), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, 0 - 4, "UnderlyingSystemType", typeof(ActivityPvpDamageRankPageUI));
            Utils.EndClassRegister(typeof(ActivityPvpDamageRankPageUI), L, translator);
        }

        /// <summary>
        /// Exactly one value on the stack means no constructor arguments; with any other count the
        /// if is skipped and the invalid-arguments error is raised.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    ActivityPvpDamageRankPageUI gen_ret = new ActivityPvpDamageRankPageUI();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ActivityPvpDamageRankPageUI constructor!");
        }


        /// <summary>
        /// A colon call obj:Register(url) supplies obj at slot 1 and the url at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
            try
            {
                // A Lua number here is turned into its string form, so obj:Register(10) passes
                // "10".
                string url = LuaDLL.Lua.lua_tostring(L, 2);
                
                gen_to_be_invoked.Register( url );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments are read and the stack size is not checked, so extra values after obj have
        /// no effect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Obsolete(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
        /// Reads two arguments, a string from slot 2 and a Hashtable from slot 3, and converts both
        /// before the handler runs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EventHandler(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
        /// This and the remaining methods read nothing beyond slot 1 and push nothing back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshUI(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
        /// Only the reward refresh is invoked here, and nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshRankReward(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
        /// The return of 0 means local r = obj:RefreshRank() in Lua leaves r as nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshRank(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            ActivityPvpDamageRankPageUI gen_to_be_invoked = (ActivityPvpDamageRankPageUI)translator.FastGetCSObj(L, 1);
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
