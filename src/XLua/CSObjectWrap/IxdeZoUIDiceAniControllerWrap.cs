/*
 * Exposes DiceAniController to Lua through XLua. __Register builds the instance method table and
 * the class table for the type, and each registered callback is what Lua reaches when it calls the
 * matching name. Every callback looks up the ObjectTranslator for the calling Lua state and reads
 * the controller and its arguments from fixed stack slots. It then calls the controller and turns
 * any C# exception into a Lua error. These names resolve in a Lua state only after __Register has
 * run for it.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class IxdeZoUIDiceAniControllerWrap 
    {
        public IxdeZoUIDiceAniControllerWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts presize XLua's object tables: the 3 matches the three instance methods
            // registered below, and the zeros mean no metamethods, getters or setters are exposed.
            Utils.BeginObjectRegister(typeof(IxdeZo.UI.DiceAniController), L, translator, 0, 3, 0, 0,-1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PerformSingleAni", _m_PerformSingleAni);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PerformTenAni", _m_PerformTenAni);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowSpecialDice", _m_ShowSpecialDice);
			
			
			Utils.EndObjectRegister(typeof(IxdeZo.UI.DiceAniController), L, translator, null, null,
			    null, null, null);

            // The 1 is the single class field, UnderlyingSystemType, registered next.
            // __CreateInstance becomes the constructor that Lua reaches by calling the class.
            Utils.BeginClassRegister(typeof(IxdeZo.UI.DiceAniController), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(IxdeZo.UI.DiceAniController));
			
			
            Utils.EndClassRegister(typeof(IxdeZo.UI.DiceAniController), L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Calling the class from Lua passes the class table itself as the only value, so a
                // stack height of 1 means a call with no constructor arguments. Any other height
                // skips this block and ends in the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IxdeZo.UI.DiceAniController gen_ret = new IxdeZo.UI.DiceAniController();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's full text, stack trace included, goes into luaL_error, so the
                // Lua caller sees the failure as a script error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IxdeZo.UI.DiceAniController constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PerformSingleAni(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Slot 1 holds the receiver, as in a colon call such as ctrl:PerformSingleAni(n, fn),
			// so the real parameters start at slot 2.
			IxdeZo.UI.DiceAniController gen_to_be_invoked = (IxdeZo.UI.DiceAniController)translator.FastGetCSObj(L, 1);
            try {
                
                    // No type check is made on slot 2; whatever integer the conversion yields is
                    // passed on as the count.
                    int _count = LuaAPI.xlua_tointeger(L, 2);
                    // The Lua function in slot 3 is wrapped as a System.Action, so the controller
                    // can call back into Lua whenever it invokes that action.
                    System.Action _callBack = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.PerformSingleAni( _count, _callBack );
                    
                    
                    
                    // Zero results are pushed back, matching the void method.
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PerformTenAni(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.DiceAniController gen_to_be_invoked = (IxdeZo.UI.DiceAniController)translator.FastGetCSObj(L, 1);
            try {
                
                    // The translator converts the slot-2 value, such as a Lua table of numbers,
                    // into an int[]. How many entries it needs is left to PerformTenAni.
                    int[] _resultNums = (int[])translator.GetObject(L, 2, typeof(int[]));
                    System.Action _callBack = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.PerformTenAni( _resultNums, _callBack );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ShowSpecialDice(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			IxdeZo.UI.DiceAniController gen_to_be_invoked = (IxdeZo.UI.DiceAniController)translator.FastGetCSObj(L, 1);
            try {
                
                    // Only the receiver is read, so any extra values Lua passes are ignored.
                    gen_to_be_invoked.ShowSpecialDice(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
}
