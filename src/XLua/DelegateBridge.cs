/*
 * Lets C# code call a Lua function through typed methods. Each method calls the Lua function held
 * by luaReference with its C# arguments and turns the first Lua result, if there is one, into the
 * declared return type. Every method takes luaEnv.luaEnvLock and runs one fixed sequence on the
 * shared raw stack luaEnv.rawL: push the error handler, push the function, push the arguments left
 * to right, call lua_pcall, hand a failure to ThrowExceptionFromError, read the result at errFunc
 * + 1, and reset the top to errFunc - 1. That reset puts the stack back at the height it had
 * before the call.
 */
using XLua;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Smallest form of the sequence: no arguments, no results and no ObjectTranslator, since
        /// nothing needs converting in either direction.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
	        // The lock covers every stack operation because all bridges of one environment work on
	        // the same raw Lua state. A C# lock is reentrant on the same thread, so a Lua function
	        // that calls back into C# and reaches another bridge of this environment does not
	        // block itself.
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler named by errorFuncRef, and errFunc is its
                // stack index, which is the form lua_pcall takes for its message handler. Example:
                // on an empty stack errFunc is 1, and the function then lands at 2.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The function must sit directly above the handler and below its arguments,
                // because lua_pcall finds it nargs slots under the top.
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                
                // With 0 arguments and 0 results, lua_pcall pops the function and discards
                // whatever it returns, leaving only the handler above the old top.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
                // A nonzero status means the function raised an error. Because a handler index was
                // passed, the value now on the stack is what the handler returned for that error,
                // not the raw error value.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // errFunc - 1 is the top from before load_error_func, so this also pops the
                // handler; in the example above the top returns to 0. Without this step each call
                // would leave at least the handler behind on the shared stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and a string and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp1(object p0,object p1,string p2)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                // PushAny receives the value as object, so how it appears in Lua depends on the
                // value passed in, not on a declared parameter type.
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                    // The string goes straight to the native push instead of through the
                    // translator; it is pushed last, so Lua sees it as the third parameter.
                    LuaDLL.Lua.lua_pushstring(L, p2);
                    
                
                // nargs must equal the number of pushes made after the function was loaded. With 3
                // pushes the function is found at errFunc + 1; with a count of 2, lua_pcall would
                // treat the slot of p0 as the function instead.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Both parameters have concrete types, so C# overload resolution picks the Push overloads
        /// below from their declared types.
        /// </summary>
        public void __Gen_Delegate_Imp2(FensaVel.UI.LoopItemObject p0,FensaVel.UI.LoopItemData p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    translator.Push(L, p0);
                    
                    translator.Push(L, p1);
                    
                
                // Two arguments and no results; the Lua function receives p0 as its first
                // parameter because p0 was pushed first.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one GameObject and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp3(UnityEngine.GameObject p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    translator.Push(L, p0);
                    
                
                // Passing errFunc rather than 0 is what makes Lua run the handler when the
                // function fails; with 0, the raw error value would reach ThrowExceptionFromError.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with a string followed by a Hashtable.
        /// </summary>
        public void __Gen_Delegate_Imp4(string p0,System.Collections.Hashtable p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    // Push order is parameter order: swapping these two lines would swap which
                    // value the Lua function receives first.
                    LuaDLL.Lua.lua_pushstring(L, p0);
                    
                    translator.Push(L, p1);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with a single string.
        /// </summary>
        public void __Gen_Delegate_Imp5(string p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // No translator is fetched because the only argument is a string, which
                // lua_pushstring handles.
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    LuaDLL.Lua.lua_pushstring(L, p0);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one ChestTaskInfo and returns its first result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp6(IxdeZo.Data.ChestTaskInfo p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    translator.Push(L, p0);
                    
                
                // nresults is 1, so lua_pcall adjusts the results to exactly one value: a missing
                // return is padded with nil and any extra returns are dropped.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // lua_toboolean uses Lua truthiness, where only nil and false count as false. A
                // function returning 0 gives true here, and one returning nothing gives false
                // through the nil padding.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // The bool has already been copied into a C# variable, so dropping its stack slot
                // here does not change the returned value.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with a Hashtable and an MMUIWindowInfo and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp7(System.Collections.Hashtable p0,FensaVel.UI.MMUIWindowInfo p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                    translator.Push(L, p0);
                    
                    translator.Push(L, p1);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with any object and returns its first result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp8(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                // One argument, one result: after the call the single result replaces the function
                // slot. Example: with the handler at 3, the function was at 4 and the argument at
                // 5, and the result is read from 4.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // GetObject converts the slot for the requested type and the cast narrows it. A
                // null result passes the cast, while an object of another type makes it throw
                // InvalidCastException; the lock is still released as the exception leaves.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with any object and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp9(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                // nresults 0 lets a Lua function that returns values still be bound to this void
                // signature, because lua_pcall discards those values.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp10(object p0,object p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The reset is needed even with no result: after lua_pcall the handler still sits
                // at errFunc, and keeping it would grow the shared stack by one slot per call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an int and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp11(object p0,int p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    // The int is pushed by the native xlua_pushinteger rather than by the
                    // translator.
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with three objects and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp12(object p0,object p1,object p2)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                
                // Layout for this call: the function sits at errFunc + 1, then p0, p1 and p2 at
                // errFunc + 2, + 3 and + 4. lua_pcall removes all four and pushes nothing back.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and returns its first result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp13()
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The translator is fetched even without arguments because the returned value has
                // to be converted through it.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                
                // With no arguments, the one result directly replaces the function slot at errFunc
                // + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as a Dictionary from
        /// string to MMUIWindowInfo.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,FensaVel.UI.MMUIWindowInfo> __Gen_Delegate_Imp14(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The constructed generic type is passed to GetObject as the target. The cast
                // succeeds only if the returned object is that dictionary type, a subclass of it,
                // or null.
                System.Collections.Generic.Dictionary<string,FensaVel.UI.MMUIWindowInfo> __gen_ret = (System.Collections.Generic.Dictionary<string,FensaVel.UI.MMUIWindowInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,FensaVel.UI.MMUIWindowInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp15(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // errFunc + 1 names the same slot as the stack top here, because exactly one
                // result was requested and nothing lies above it.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp16(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // The int is read with the native xlua_tointeger rather than through GetObject,
                // matching how int arguments are pushed with xlua_pushinteger.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and returns its first result as a
        /// BaseSecondPage.
        /// </summary>
        public FensaVel.UI.BaseSecondPage __Gen_Delegate_Imp17(object p0,object p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                // Example: with errFunc at 5, the function is at 6 and p0 and p1 are at 7 and 8.
                // After the call the result alone sits at 6, and the top is 6.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                FensaVel.UI.BaseSecondPage __gen_ret = (FensaVel.UI.BaseSecondPage)translator.GetObject(L, errFunc + 1, typeof(FensaVel.UI.BaseSecondPage));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and returns its first result as a bool, under
        /// the same truthiness rule as the single-object bool form.
        /// </summary>
        public bool __Gen_Delegate_Imp18(object p0,object p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and returns its first result as an
        /// MMUIWindowInfo.
        /// </summary>
        public FensaVel.UI.MMUIWindowInfo __Gen_Delegate_Imp19(object p0,object p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The result is converted and cast before lua_settop, since the reset discards the
                // slot being read.
                FensaVel.UI.MMUIWindowInfo __gen_ret = (FensaVel.UI.MMUIWindowInfo)translator.GetObject(L, errFunc + 1, typeof(FensaVel.UI.MMUIWindowInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as an
        /// AdvQuestionInfo.
        /// </summary>
        public IxdeZo.Data.AdvQuestionInfo __Gen_Delegate_Imp20(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.AdvQuestionInfo __gen_ret = (IxdeZo.Data.AdvQuestionInfo)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.AdvQuestionInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an int and a bool and returns its first result as
        /// a FightResult.
        /// </summary>
        public IxdeZo.Data.FightResult __Gen_Delegate_Imp21(object p0,int p1,bool p2)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                    // lua_pushboolean carries the C# bool as a Lua boolean; the three pushes,
                    // object then int then bool, match the nargs of 3 below.
                    LuaDLL.Lua.lua_pushboolean(L, p2);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.FightResult __gen_ret = (IxdeZo.Data.FightResult)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.FightResult));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as CommonRewardData.
        /// </summary>
        public IxdeZo.Data.CommonRewardData __Gen_Delegate_Imp22(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.CommonRewardData __gen_ret = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.CommonRewardData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an AdvGridType value and returns its first
        /// result as CommonRewardData.
        /// </summary>
        public IxdeZo.Data.CommonRewardData __Gen_Delegate_Imp23(object p0,IxdeZo.Data.AdvGridType p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                    // The enum goes through the Push overload that matches its declared type,
                    // while the object before it goes through PushAny.
                    translator.Push(L, p1);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.CommonRewardData __gen_ret = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.CommonRewardData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as a string read
        /// with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp24(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an int and another object and ignores its
        /// results; the int is the middle argument.
        /// </summary>
        public void __Gen_Delegate_Imp25(object p0,int p1,object p2)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as an AdventureMap.
        /// </summary>
        public IxdeZo.Data.AdventureMap __Gen_Delegate_Imp26(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.AdventureMap __gen_ret = (IxdeZo.Data.AdventureMap)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.AdventureMap));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as an int array.
        /// </summary>
        public int[] __Gen_Delegate_Imp27(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The array comes back through GetObject with typeof(int[]) as the target, and the
                // cast accepts an int array or null.
                int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with three objects and returns its first result as
        /// CommonRewardData.
        /// </summary>
        public IxdeZo.Data.CommonRewardData __Gen_Delegate_Imp28(object p0,object p1,object p2)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.CommonRewardData __gen_ret = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.CommonRewardData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and returns its first result as
        /// CommonRewardData.
        /// </summary>
        public IxdeZo.Data.CommonRewardData __Gen_Delegate_Imp29(object p0,object p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.CommonRewardData __gen_ret = (IxdeZo.Data.CommonRewardData)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.CommonRewardData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an int and returns its first result as a List
        /// of AdventureGrid.
        /// </summary>
        public System.Collections.Generic.List<IxdeZo.Data.AdventureGrid> __Gen_Delegate_Imp30(object p0,int p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                System.Collections.Generic.List<IxdeZo.Data.AdventureGrid> __gen_ret = (System.Collections.Generic.List<IxdeZo.Data.AdventureGrid>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<IxdeZo.Data.AdventureGrid>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, two ints and an object and returns its first
        /// result as a List of AdventureGrid.
        /// </summary>
        public System.Collections.Generic.List<IxdeZo.Data.AdventureGrid> __Gen_Delegate_Imp31(object p0,int p1,int p2,object p3)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                    LuaDLL.Lua.xlua_pushinteger(L, p2);
                    
                translator.PushAny(L, p3);
                
                
                // Four arguments: p0 is at errFunc + 2, the ints p1 and p2 at + 3 and + 4, and p3
                // at + 5. lua_pcall consumes them together with the function and leaves one result
                // at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                System.Collections.Generic.List<IxdeZo.Data.AdventureGrid> __gen_ret = (System.Collections.Generic.List<IxdeZo.Data.AdventureGrid>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<IxdeZo.Data.AdventureGrid>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an int and two objects and ignores its results.
        /// </summary>
        public void __Gen_Delegate_Imp32(object p0,int p1,object p2,object p3)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes the same four parameters as the List-returning method above but passes 0 as
        /// nresults, so any value the Lua function returns is discarded.
        /// </summary>
        public void __Gen_Delegate_Imp33(object p0,int p1,int p2,object p3)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                    LuaDLL.Lua.xlua_pushinteger(L, p2);
                    
                translator.PushAny(L, p3);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as TotemSaveData.
        /// </summary>
        public IxdeZo.Data.TotemSaveData __Gen_Delegate_Imp34(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.TotemSaveData __gen_ret = (IxdeZo.Data.TotemSaveData)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.TotemSaveData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its first result as a TotemInfo.
        /// </summary>
        public IxdeZo.Data.TotemInfo __Gen_Delegate_Imp35(object p0)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                IxdeZo.Data.TotemInfo __gen_ret = (IxdeZo.Data.TotemInfo)translator.GetObject(L, errFunc + 1, typeof(IxdeZo.Data.TotemInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The HeroType enum goes through the dedicated PushIxdeZoDataHeroType method instead of
        /// the general Push overload.
        /// </summary>
        public void __Gen_Delegate_Imp36(object p0,IxdeZo.Data.HeroType p1)
        {
	        lock(luaEnv.luaEnvLock)
            {
		        System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                translator.PushAny(L, p0);
                
                    translator.PushIxdeZoDataHeroType(L, p1);
                    
                
                // Two pushes, the object and the HeroType value, so nargs is 2, and no result is
                // kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        
        
        private System.Collections.Generic.Stack<int> _stack = new System.Collections.Generic.Stack<int>();
        
        /// <summary>
        /// Shared by all bridges and starts as an empty array rather than null, so reading its
        /// Length gives 0 until a new array is assigned.
        /// </summary>
        internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];
        
        /// <summary>
        /// Its false initializer is overwritten before any code can read it: touching a static
        /// field of a type with an explicit static constructor runs that constructor first, and the
        /// constructor sets the flag to true.
        /// </summary>
        internal static bool Gen_Flag = false;
        static DelegateBridge()
        {
            Gen_Flag = true;
        }
        
        
        /// <summary>
        /// Only forwards the reference and the environment to DelegateBridgeBase. The methods above
        /// depend on luaEnv, luaReference and errorFuncRef, which this constructor does not set
        /// itself.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        
		
		private int _oldTop;
    }
}
