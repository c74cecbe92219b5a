// Stand-in for the xLua plug-in: the base of the generated DelegateBridge (C# delegates that call Lua).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace XLua
{
    public class DelegateBridgeBase : LuaBase
    {
        // The generated DelegateBridge pieces name the API both `LuaDLL.Lua.f` and `LuaDLL.f`;
        // inside namespace XLua a simple `LuaDLL` would mean the namespace, so the bridge
        // classes see this name first, and both spellings reach XLua.LuaDLL.Lua.
        protected class LuaDLL : XLua.LuaDLL.Lua
        {
            public class Lua : XLua.LuaDLL.Lua
            {
            }
        }

        protected int errorFuncRef;
        readonly Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

        public DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>
        /// In xLua this base gives null, and only the generated override maps the delegate types
        /// listed for generation. This stub instead binds any generated method of matching shape,
        /// or compiles a general delegate, so unlisted delegate types still get a callable bridge.
        /// </summary>
        public virtual Delegate GetDelegateByType(Type type)
        {
            Delegate d;
            if (!delegates.TryGetValue(type, out d))
            {
                d = BindGenerated(type) ?? BuildGeneral(type);
                delegates[type] = d;
            }
            return d;
        }

        // A generated __Gen_Delegate_ImpN of the same shape (parameters declared as object take
        // any reference type), preferring the one with the most exact types.
        Delegate BindGenerated(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterInfo[] parameters = invoke.GetParameters();
            MethodInfo best = null;
            int bestScore = -1;
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!m.Name.StartsWith("__Gen_Delegate_Imp"))
                    continue;
                ParameterInfo[] candidate = m.GetParameters();
                if (candidate.Length != parameters.Length)
                    continue;
                int score = 0;
                bool fits = true;
                if (m.ReturnType == invoke.ReturnType)
                    score++;
                else if (m.ReturnType == typeof(void) || m.ReturnType.IsValueType || !invoke.ReturnType.IsAssignableFrom(m.ReturnType))
                    fits = false;
                for (int i = 0; fits && i < parameters.Length; i++)
                {
                    Type wanted = parameters[i].ParameterType;
                    Type offered = candidate[i].ParameterType;
                    if (wanted == offered)
                        score++;
                    else if (offered != typeof(object) || wanted.IsValueType || wanted.IsByRef)
                        fits = false;
                }
                if (fits && score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            return best == null ? null : Delegate.CreateDelegate(type, this, best, false);
        }

        // Any other delegate type: its arguments go through InvokeLua.
        Delegate BuildGeneral(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            MethodInfo method = typeof(DelegateBridgeBase).GetMethod("InvokeLua", BindingFlags.NonPublic | BindingFlags.Instance);
            Expression body = Expression.Call(Expression.Constant(this), method, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(type, body, parameters).Compile();
        }

        object InvokeLua(object[] args, Type returnType)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                foreach (object arg in args)
                    translator.PushAny(L, arg);
                int nResults = returnType == typeof(void) ? 0 : 1;
                if (LuaDLL.Lua.lua_pcall(L, args.Length, nResults, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                object result = null;
                if (nResults == 1)
                {
                    result = translator.GetObject(L, errFunc + 1, returnType);
                    if (result == null && returnType.IsValueType)
                        result = Activator.CreateInstance(returnType);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }
    }
}
