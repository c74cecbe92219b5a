/*
 * Forwards calls from C# delegates into one Lua function held by this bridge. Each method takes
 * the environment's lock and pushes three things onto the shared Lua stack: the error handler, the
 * referenced function and the converted arguments. It then makes a protected call, converts any
 * single return value back to C#, and resets the stack to its height on entry. The methods differ
 * only in their argument lists, the push routine picked for each argument type, and how the result
 * is read. All of them rely on the same luaEnv, errorFuncRef and luaReference, so they share one
 * stack discipline and one error path.
 */
using System;
using System.Collections.Generic;
using LuaDLL = XLua.LuaDLL.Lua;
using UnityEngine;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object and a PurchaseTimesType and returns its single
        /// result as a bool. Stack trace: with 3 values on the stack at entry, the handler lands at
        /// slot 4 (errFunc), the function at 5, and the two arguments at 6 and 7. After the call
        /// its one result replaces them at slot 5, which is errFunc + 1, and settop(3) restores the
        /// entry height. Every later method follows this layout.
        /// </summary>
        public bool __Gen_Delegate_Imp240(object p0, PurchaseTimesType p1)
        {
            // The pushes, the call and the result read all happen under the environment-wide lock,
            // so no other thread can change the shared stack between them. Monitor locks are
            // reentrant, so a Lua function that calls back into C# on this thread can enter
            // another bridge method without deadlocking.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler stored under errorFuncRef and returns the slot it
                // occupies. Every later index in the method is counted from this value, so it must
                // be taken before anything else is pushed.
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function this bridge refers to, directly above the handler, so
                // that pcall finds it just beneath its arguments.
                LuaDLL.lua_getref(L, luaReference);
                // PushAny chooses a conversion from the runtime type of the object. The typed Push
                // overload used for p1 is chosen at compile time from the parameter type.
                translator.PushAny(L, p0);
                translator.Push(L, p1);

                // The argument count 2 must equal the number of pushes made after lua_getref, or
                // pcall would treat the wrong slot as the function. Asking for exactly 1 result
                // makes Lua pad a missing return with nil and drop any extras, so errFunc + 1
                // always holds a value to read.
                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean yields false only for nil and false. A Lua function that returns 0
                // or an empty string therefore produces true here.
                bool __gen_ret = LuaDLL.lua_toboolean(L, errFunc + 1);
                // Drops the result and the handler together. Without this, each call would leave
                // two slots behind and the stack would grow with every invocation.
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes four objects and expects no result, so nothing above the handler is read
        /// afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp241(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);

                // With 0 results requested, only the handler remains above the entry height after
                // a successful call, and the settop below removes it.
                int __gen_error = LuaDLL.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes six objects to the Lua function and discards anything it returns.
        /// </summary>
        public void __Gen_Delegate_Imp242(object p0, object p1, object p2, object p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);

                // The count 6 matches the six PushAny calls that follow lua_getref.
                int __gen_error = LuaDLL.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes mixed arguments without using the translator for the primitives. Ints are pushed
        /// as Lua integers and the bool as a Lua boolean, and Lua receives them in parameter order,
        /// so p7 arrives as the eighth argument.
        /// </summary>
        public void __Gen_Delegate_Imp243(object p0, object p1, object p2, int p3, int p4, int p5, int p6, bool p7, int p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.xlua_pushinteger(L, p3);
                LuaDLL.xlua_pushinteger(L, p4);
                LuaDLL.xlua_pushinteger(L, p5);
                LuaDLL.xlua_pushinteger(L, p6);
                LuaDLL.lua_pushboolean(L, p7);
                LuaDLL.xlua_pushinteger(L, p8);

                // 9 counts three objects, four ints, one bool and one more int. Adding or removing
                // a parameter means changing both the pushes and this number.
                int __gen_error = LuaDLL.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes the same number of arguments as Imp243, but every one goes through PushAny, so all
        /// conversions depend on the runtime types.
        /// </summary>
        public void __Gen_Delegate_Imp244(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                translator.PushAny(L, p6);
                translator.PushAny(L, p7);
                translator.PushAny(L, p8);

                int __gen_error = LuaDLL.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the Lua result converted to DungeonInfo.
        /// </summary>
        public global::IxdeZo.Data.DungeonInfo __Gen_Delegate_Imp245(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject returns object, and the explicit cast throws InvalidCastException if
                // the translator hands back an object of another type; a null result passes the
                // cast unchanged. The read must come before settop, because after the reset the
                // slot no longer holds the result.
                global::IxdeZo.Data.DungeonInfo __gen_ret = (global::IxdeZo.Data.DungeonInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.DungeonInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object and an int and reads a bool back with the same truthiness rule as
        /// Imp240.
        /// </summary>
        public bool __Gen_Delegate_Imp246(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // xlua_pushinteger places the int on the stack as a Lua integer without going
                // through the translator.
                LuaDLL.xlua_pushinteger(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.lua_toboolean(L, errFunc + 1);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns the Lua result as a List of MonsterInfo.
        /// </summary>
        public global::System.Collections.Generic.List<global::IxdeZo.Data.MonsterInfo> __Gen_Delegate_Imp247(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Turning the value at errFunc + 1 into the requested List type is left to the
                // translator; the cast then checks the object it returns.
                global::System.Collections.Generic.List<global::IxdeZo.Data.MonsterInfo> __gen_ret = (global::System.Collections.Generic.List<global::IxdeZo.Data.MonsterInfo>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<global::IxdeZo.Data.MonsterInfo>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object and a bool and returns the result as GeniusInfo.
        /// </summary>
        public global::IxdeZo.Data.GeniusInfo __Gen_Delegate_Imp248(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // lua_pushboolean hands the C# bool to Lua as a native boolean, so the Lua side
                // receives true or false rather than a wrapped object.
                LuaDLL.lua_pushboolean(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.GeniusInfo __gen_ret = (global::IxdeZo.Data.GeniusInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.GeniusInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same one-argument, one-result shape as Imp245, reading the result as StageInfo.
        /// </summary>
        public global::IxdeZo.Data.StageInfo __Gen_Delegate_Imp249(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.StageInfo __gen_ret = (global::IxdeZo.Data.StageInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.StageInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns a StageState, a type read through Get's out parameter rather than the
        /// object-and-cast path.
        /// </summary>
        public global::IxdeZo.Data.StageState __Gen_Delegate_Imp250(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get writes the value-type result straight into the local through its out
                // parameter; an object cast here would throw when unboxing a null. Both statements
                // share one line but run in order before the stack is reset.
                global::IxdeZo.Data.StageState __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object and a StageState and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp251(object p0, global::IxdeZo.Data.StageState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The StageState goes through the compile-time Push overload for its type, unlike
                // p0, which is converted by its runtime type.
                translator.Push(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the Lua result as a TimeSpan, read through Get's out parameter like Imp250.
        /// </summary>
        public global::System.TimeSpan __Gen_Delegate_Imp252(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The TimeSpan is written through the out overload before settop discards the slot
                // it came from.
                global::System.TimeSpan __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns the Lua result cast to StoreItemInfo after translation.
        /// </summary>
        public global::IxdeZo.Data.StoreItemInfo __Gen_Delegate_Imp253(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.StoreItemInfo __gen_ret = (global::IxdeZo.Data.StoreItemInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.StoreItemInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Delivers the Lua function's return value through the out parameter p1 instead of a
        /// return value.
        /// </summary>
        public void __Gen_Delegate_Imp254(object p0, out global::System.Collections.Generic.List<global::IxdeZo.Data.NormalStoreItemSaveData> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                // The method is void, but one result is still requested because that value becomes
                // the out argument.
                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // p1 is assigned only on the success path. If pcall fails, the throw leaves the
                // method before this line, and C# allows an out parameter to stay unassigned when
                // an exception exits the method.
                p1 = (global::System.Collections.Generic.List<global::IxdeZo.Data.NormalStoreItemSaveData>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<global::IxdeZo.Data.NormalStoreItemSaveData>));
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the Lua result as a List of int, converted by the translator and then cast.
        /// </summary>
        public global::System.Collections.Generic.List<int> __Gen_Delegate_Imp255(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::System.Collections.Generic.List<int> __gen_ret = (global::System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<int>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes a DateTime into Lua and reads a DateTime back, both through typed translator
        /// calls.
        /// </summary>
        public global::System.DateTime __Gen_Delegate_Imp256(object p0, global::System.DateTime p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // DateTime is a struct, so it goes through the typed Push overload rather than
                // PushAny.
                translator.Push(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The DateTime result is filled in through Get's out parameter while it still sits
                // at errFunc + 1.
                global::System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object and an int and returns the result cast to EquipInfo.
        /// </summary>
        public global::IxdeZo.Data.EquipInfo __Gen_Delegate_Imp257(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.xlua_pushinteger(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.EquipInfo __gen_ret = (global::IxdeZo.Data.EquipInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.EquipInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes two objects and returns the result cast to ItemInfo.
        /// </summary>
        public global::IxdeZo.Data.ItemInfo __Gen_Delegate_Imp258(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.ItemInfo __gen_ret = (global::IxdeZo.Data.ItemInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.ItemInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns an UpgradeType read through Get's out parameter, the same value-type path as
        /// Imp250.
        /// </summary>
        public global::IxdeZo.Data.UpgradeType __Gen_Delegate_Imp259(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.UpgradeType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object, a HeroType and an int, and returns the Lua result as text.
        /// </summary>
        public string __Gen_Delegate_Imp260(object p0, global::IxdeZo.Data.HeroType p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // HeroType has its own push method on the translator, which is used here instead
                // of the general Push overload.
                translator.PushIxdeZoDataHeroType(L, p1);
                LuaDLL.xlua_pushinteger(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tostring converts a number result to its text form, so a Lua return of 5
                // comes back as "5". The string is read before settop pops the slot.
                string __gen_ret = LuaDLL.lua_tostring(L, errFunc + 1);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns the Lua result as a List of string after translation and cast.
        /// </summary>
        public global::System.Collections.Generic.List<string> __Gen_Delegate_Imp261(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::System.Collections.Generic.List<string> __gen_ret = (global::System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<string>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Returns the Lua result as a List of UpgradeTaskInfo after translation and cast.
        /// </summary>
        public global::System.Collections.Generic.List<global::IxdeZo.Data.UpgradeTaskInfo> __Gen_Delegate_Imp262(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::System.Collections.Generic.List<global::IxdeZo.Data.UpgradeTaskInfo> __gen_ret = (global::System.Collections.Generic.List<global::IxdeZo.Data.UpgradeTaskInfo>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<global::IxdeZo.Data.UpgradeTaskInfo>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes four arguments with HeroType in second position and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp263(object p0, global::IxdeZo.Data.HeroType p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Uses the dedicated HeroType push method, as in Imp260, so the enum is converted
                // the same way in both bridges.
                translator.PushIxdeZoDataHeroType(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);

                int __gen_error = LuaDLL.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the Lua result cast to WorldBossInfo.
        /// </summary>
        public global::IxdeZo.Data.WorldBossInfo __Gen_Delegate_Imp264(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.Data.WorldBossInfo __gen_ret = (global::IxdeZo.Data.WorldBossInfo)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.Data.WorldBossInfo));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object, a double and an int and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp265(object p0, double p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // lua_pushnumber gives Lua a floating-point number even for whole values such as
                // 2.0, while p2 on the next line arrives as an integer.
                LuaDLL.lua_pushnumber(L, p1);
                LuaDLL.xlua_pushinteger(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Returns the Lua result cast to the IRoleManagerLogic interface. The cast succeeds for
        /// any returned object that implements it, and also for null.
        /// </summary>
        public global::IxdeZo.DataInterface.IRoleManagerLogic __Gen_Delegate_Imp266(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int __gen_error = LuaDLL.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.DataInterface.IRoleManagerLogic __gen_ret = (global::IxdeZo.DataInterface.IRoleManagerLogic)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.DataInterface.IRoleManagerLogic));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes three objects and a bool and returns a List of RoleCpt.
        /// </summary>
        public global::System.Collections.Generic.List<global::IxdeZo.Role.RoleCpt> __Gen_Delegate_Imp267(object p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.lua_pushboolean(L, p3);

                // 4 matches the three PushAny calls plus the boolean push.
                int __gen_error = LuaDLL.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::System.Collections.Generic.List<global::IxdeZo.Role.RoleCpt> __gen_ret = (global::System.Collections.Generic.List<global::IxdeZo.Role.RoleCpt>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<global::IxdeZo.Role.RoleCpt>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes three objects and returns a List of Vector3 built by the translator.
        /// </summary>
        public global::System.Collections.Generic.List<global::UnityEngine.Vector3> __Gen_Delegate_Imp268(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::System.Collections.Generic.List<global::UnityEngine.Vector3> __gen_ret = (global::System.Collections.Generic.List<global::UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(global::System.Collections.Generic.List<global::UnityEngine.Vector3>));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes two objects and returns the result cast to the IRoleBehaviorData interface.
        /// </summary>
        public global::IxdeZo.DataInterface.IRoleBehaviorData __Gen_Delegate_Imp269(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::IxdeZo.DataInterface.IRoleBehaviorData __gen_ret = (global::IxdeZo.DataInterface.IRoleBehaviorData)translator.GetObject(L, errFunc + 1, typeof(global::IxdeZo.DataInterface.IRoleBehaviorData));
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes three objects and returns the Lua result as a float.
        /// </summary>
        public float __Gen_Delegate_Imp270(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber returns 0 for a value that is neither a number nor a numeric
                // string, so a nil return yields 0f. The double is then narrowed to float, so 0.1
                // becomes 0.100000001.
                float __gen_ret = (float)LuaDLL.lua_tonumber(L, errFunc + 1);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes an object, a RoleHealData and another object, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp271(object p0, global::RoleHealData p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // RoleHealData goes through the compile-time typed Push overload, placed between
                // two runtime-typed pushes.
                translator.Push(L, p1);
                translator.PushAny(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same shape as Imp271 with RoleDamageData as the middle argument.
        /// </summary>
        public void __Gen_Delegate_Imp272(object p0, global::RoleDamageData p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The typed overload for RoleDamageData is picked from the parameter type at
                // compile time.
                translator.Push(L, p1);
                translator.PushAny(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes two objects and a float and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp273(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The float is widened to double for lua_pushnumber, and every float value
                // converts exactly to double, so Lua sees the same number.
                LuaDLL.lua_pushnumber(L, p2);

                int __gen_error = LuaDLL.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes an object and an int and returns the Lua result narrowed to float.
        /// </summary>
        public float __Gen_Delegate_Imp274(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.xlua_pushinteger(L, p1);

                int __gen_error = LuaDLL.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A non-numeric or missing result gives 0f, as in Imp270, and the read happens
                // before settop removes the slot.
                float __gen_ret = (float)LuaDLL.lua_tonumber(L, errFunc + 1);
                LuaDLL.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
