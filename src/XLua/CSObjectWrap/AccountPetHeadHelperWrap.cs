/*
 * Makes AccountPetHeadHelper usable from Lua through xLua. __Register builds the instance tables,
 * which hold two methods plus a getter and a setter for each of ChoosePetAction and thisPet. It
 * also builds the class table, which holds a constructor and UnderlyingSystemType. Each callback
 * finds the ObjectTranslator for the Lua state, reads the target object from stack slot 1 and any
 * argument from slot 2, calls the C# member, and returns how many values it pushed back. The
 * callbacks are private, so Lua reaches them only through the tables __Register fills.
 */
using System;
using XLua;
using IxdeZo.Data;

namespace XLua.CSObjectWrap {
    public class AccountPetHeadHelperWrap
    {
        public AccountPetHeadHelperWrap() { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 0, 2, 2, 2 match the registrations below: no metamethods, two methods at
            // -3, two getters at -2 and two setters at -1, each index relative to the stack top.
            Utils.BeginObjectRegister(typeof(AccountPetHeadHelper), L, translator, 0, 2, 2, 2, -1);
            Utils.RegisterFunc(L, 0 - 3, "Refresh", _m_Refresh);
            Utils.RegisterFunc(L, 0 - 3, "ChooseThis", _m_ChooseThis);
            // ChoosePetAction and thisPet appear under the same names in the getter and the setter
            // table, so reading obj.thisPet in Lua runs _g_get_thisPet while obj.thisPet = x runs
            // _s_set_thisPet.
            Utils.RegisterFunc(L, 0 - 2, "ChoosePetAction", _g_get_ChoosePetAction);
            Utils.RegisterFunc(L, 0 - 2, "thisPet", _g_get_thisPet);
            Utils.RegisterFunc(L, 0 - 1, "ChoosePetAction", _s_set_ChoosePetAction);
            Utils.RegisterFunc(L, 0 - 1, "thisPet", _s_set_thisPet);
            Utils.EndObjectRegister(typeof(AccountPetHeadHelper), L, translator, null, null,
                null, null, null);

            // The class field count of 1 matches the single UnderlyingSystemType entry at -4, and
            // __CreateInstance is the function Lua runs when the type is called as a constructor.
            Utils.BeginClassRegister(typeof(AccountPetHeadHelper), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, 0 - 4, "UnderlyingSystemType", typeof(AccountPetHeadHelper));
            Utils.EndClassRegister(typeof(AccountPetHeadHelper), L, translator);
        }

        /// <summary>
        /// Only the parameterless form is accepted: exactly one value on the stack means no
        /// constructor arguments were given, and any other count skips the if and ends in the
        /// invalid-arguments error; on success it returns 1 for the pushed object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    AccountPetHeadHelper gen_ret = new AccountPetHeadHelper();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                // Concatenating the exception uses its ToString text, so the Lua error message
                // carries the exception type, message and C# stack trace after the prefix.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to AccountPetHeadHelper constructor!");
        }


        /// <summary>
        /// Expects a colon call such as obj:Refresh(info), which puts obj in slot 1 and the PetInfo
        /// in slot 2; it returns 0 because nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Refresh(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
            try
            {
                IxdeZo.Data.PetInfo petInfo = (IxdeZo.Data.PetInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.PetInfo));
                
                gen_to_be_invoked.Refresh( petInfo );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ChooseThis(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
            try
            {
                // Lua truthiness applies: only nil and false read as false, so obj:ChooseThis(0)
                // calls ChooseThis(true), and a missing second argument reads as false.
                bool selected = LuaDLL.Lua.lua_toboolean(L, 2);
                
                gen_to_be_invoked.ChooseThis( selected );
                

                return 0;
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Getters push exactly one converted value, hence the return of 1, while the setters below
        /// push nothing and return 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ChoosePetAction(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ChoosePetAction);
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_thisPet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.thisPet);
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ChoosePetAction(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
                // A Lua function assigned here is converted by the translator into an Action<int>,
                // so C# code invoking ChoosePetAction with an int runs that Lua function.
                gen_to_be_invoked.ChoosePetAction = translator.GetDelegate<System.Action<int>>(L, 2);
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_thisPet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                AccountPetHeadHelper gen_to_be_invoked = (AccountPetHeadHelper)translator.FastGetCSObj(L, 1);
                // In setters slot 1 is the instance and slot 2 the assigned value, converted to
                // PetInfo before the assignment.
                gen_to_be_invoked.thisPet = (IxdeZo.Data.PetInfo)translator.GetObject(L, 2, typeof(IxdeZo.Data.PetInfo));
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
