// Stand-in for the xLua plug-in: moving values and C# objects between C# and Lua.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;
using XLua.LuaDLL;
using LuaState = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        /// <summary>
        /// This chunk makes only the globals CS and typeof, while xLua's own startup chunk also
        /// installs an xlua table with helpers such as xlua.cast.
        /// </summary>
        const string HelperChunk = @"
local import_raw = ...
local error, rawget, rawset, setmetatable, type, tostring, pairs, gmatch =
    error, rawget, rawset, setmetatable, type, tostring, pairs, string.gmatch
local H = {}

local function check(ok, ...)
    if ok then return ... end
    error((...), 2)
end

function H.guard(raw)
    return function(...) return check(raw(...)) end
end
local import_type = H.guard(import_raw)

function H.onerror(e)
    if type(e) ~= 'string' then e = tostring(e) end
    return debug.traceback(e, 2)
end

local function split(path)
    local keys = {}
    for key in gmatch(path, '[^%.]+') do keys[#keys + 1] = key end
    return keys
end

function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end

function H.getpath(t, path)
    for _, key in ipairs(split(path)) do
        if t == nil then return nil end
        t = t[key]
    end
    return t
end

function H.setpath(t, path, v)
    local keys = split(path)
    for i = 1, #keys - 1 do
        local n = t[keys[i]]
        if n == nil then n = {}; t[keys[i]] = n end
        t = n
    end
    t[keys[#keys]] = v
end

function H.objindex(chain)
    local n = #chain
    return function(obj, k)
        for i = 1, n do
            local c = chain[i]
            local v = c[1][k]
            if v ~= nil then return v end
            v = c[2][k]
            if v ~= nil then return v(obj) end
        end
        return nil
    end
end

function H.objnewindex(chain)
    local n = #chain
    return function(obj, k, v)
        for i = 1, n do
            local s = chain[i][k]
            if s ~= nil then s(obj, v) return end
        end
        error('cannot set ' .. tostring(k) .. ', no such field', 2)
    end
end

-- CS.a.b.C: namespaces are made on first access; a class is loaded by import_type.
local fqns = setmetatable({}, { __mode = 'k' })
local ns_meta = {}
local function new_ns(parent, k)
    local ns = setmetatable({}, ns_meta)
    fqns[ns] = fqns[parent] and (fqns[parent] .. '.' .. k) or k
    rawset(parent, k, ns)
    return ns
end
local function lookup(t, k)
    if type(k) ~= 'string' then return nil end
    local fqn = fqns[t] and (fqns[t] .. '.' .. k) or k
    if import_type(fqn) then return rawget(t, k) end
    return nil
end
ns_meta.__index = function(t, k)
    local v = lookup(t, k)
    if v ~= nil or type(k) ~= 'string' then return v end
    return new_ns(t, k)
end
H.cs = setmetatable({}, ns_meta)
CS = H.cs

function H.setcls(path, cls, meta, getters, setters)
    local keys = split(path)
    local t = H.cs
    for i = 1, #keys - 1 do
        local n = t[keys[i]]
        if n == nil then n = new_ns(t, keys[i]) end
        t = n
    end
    local last = keys[#keys]
    local old = rawget(t, last)
    if type(old) == 'table' then
        for k, v in pairs(old) do
            if rawget(cls, k) == nil then rawset(cls, k, v) end
        end
    end
    fqns[cls] = path
    meta.__index = function(_, k)
        local g = getters[k]
        if g ~= nil then return g() end
        return lookup(cls, k)
    end
    meta.__newindex = function(_, k, v)
        local s = setters[k]
        if s ~= nil then s(v) return end
        error('cannot set ' .. tostring(k) .. ', no such static field', 2)
    end
    setmetatable(cls, meta)
    rawset(t, last, cls)
end

function typeof(cls) return cls.UnderlyingSystemType end

return H
";

        // Same identity as the reference for objects; same value for enums.
        class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }

        internal LuaEnv luaEnv;
        internal IntPtr L;

        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(new Identity());

        readonly Dictionary<Type, int> typeMetatables = new Dictionary<Type, int>();
        readonly Dictionary<Type, int[]> typeTables = new Dictionary<Type, int[]>();
        readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<string, Type> loaderNames = new Dictionary<string, Type>();
        /// <summary>
        /// Bridges are held strongly until ReleaseAll, while xLua keeps only weak references to
        /// them, so an unused bridge can be collected and its Lua function released.
        /// </summary>
        readonly Dictionary<int, DelegateBridgeBase> bridges = new Dictionary<int, DelegateBridgeBase>();

        int helperRef, userdataCacheRef, functionCacheRef, bridgeCacheRef;
        internal int errorFuncRef;

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            this.L = L;
        }

        static LuaState S(IntPtr L)
        {
            return LuaDLL.Lua.State(L);
        }

        internal void Init()
        {
            LuaState s = S(L);
            if (s.LoadString(HelperChunk, "xlua_helpers") != LuaStatus.OK)
                throw new LuaException(s.ToString(-1, false));
            CSFunctionHub.PushRaw(s, CSFunctionHub.IdOf(ImportType));
            if (s.PCall(1, 1, 0) != LuaStatus.OK)
                throw new LuaException(s.ToString(-1, false));
            helperRef = s.Ref(LuaRegistry.Index);

            s.NewTable();
            s.NewTable();
            s.PushString("v");
            s.SetField(-2, "__mode");
            s.SetMetaTable(-2);
            userdataCacheRef = s.Ref(LuaRegistry.Index);
            s.NewTable();
            functionCacheRef = s.Ref(LuaRegistry.Index);
            s.NewTable();
            bridgeCacheRef = s.Ref(LuaRegistry.Index);

            PushHelper(L, "onerror");
            errorFuncRef = s.Ref(LuaRegistry.Index);

            RegisterGeneratedWrappers();
        }

        // Every generated wrapper (XLua.CSObjectWrap.<FullNameWithoutDots>Wrap with a static
        // __Register) is loaded the first time Lua reaches its class or an object of it.
        void RegisterGeneratedWrappers()
        {
            Assembly assembly = typeof(ObjectTranslator).Assembly;
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            Dictionary<string, MethodInfo> registers = new Dictionary<string, MethodInfo>();
            foreach (Type t in types)
            {
                if (t == null || t.Namespace != "XLua.CSObjectWrap" || !t.Name.EndsWith("Wrap"))
                    continue;
                MethodInfo register = t.GetMethod("__Register", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IntPtr) }, null);
                if (register != null)
                    registers[t.Name] = register;
            }
            foreach (Type t in types)
            {
                if (t == null || t.Namespace == "XLua.CSObjectWrap" || t.FullName == null)
                    continue;
                MethodInfo register;
                if (registers.TryGetValue(t.FullName.Replace(".", "").Replace("+", "") + "Wrap", out register))
                    DelayWrapLoader(t, (Action<IntPtr>)Delegate.CreateDelegate(typeof(Action<IntPtr>), register));
            }
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            loaders[type] = loader;
            loaderNames[type.FullName.Replace('+', '.')] = type;
        }

        void EnsureLoaded(Type type)
        {
            Action<IntPtr> loader;
            if (loaders.TryGetValue(type, out loader))
            {
                loaders.Remove(type);
                loader(L);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ImportType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type;
            // Only types with a generated wrapper are found here, so any other name under CS
            // becomes an empty namespace table, while xLua reaches such a type through reflection.
            bool found = translator.loaderNames.TryGetValue(LuaDLL.Lua.lua_tostring(L, 1) ?? "", out type);
            if (found)
                translator.EnsureLoaded(type);
            LuaDLL.Lua.lua_pushboolean(L, found);
            return 1;
        }

        // Pushes field `name` of the helper table.
        void PushHelper(IntPtr L, string name)
        {
            LuaState s = S(L);
            s.RawGetInteger(LuaRegistry.Index, helperRef);
            s.PushString(name);
            s.RawGet(-2);
            s.Remove(-2);
        }

        // Calls helper `name` with the nargs values on top of the stack, protected.
        internal void CallHelper(IntPtr L, string name, int nargs, int nresults)
        {
            LuaState s = S(L);
            PushHelper(L, name);
            s.Insert(-(nargs + 1));
            if (s.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string message = s.ToString(-1, false);
                s.Pop(1);
                throw new LuaException(message);
            }
        }

        internal void PushCSFunction(IntPtr L, lua_CSFunction function)
        {
            LuaState s = S(L);
            int id = CSFunctionHub.IdOf(function);
            s.RawGetInteger(LuaRegistry.Index, functionCacheRef);
            if (s.RawGetInteger(-1, id) == LuaType.Function)
            {
                s.Remove(-2);
                return;
            }
            s.Pop(1);
            PushHelper(L, "guard");
            CSFunctionHub.PushRaw(s, id);
            if (s.PCall(1, 1, 0) != LuaStatus.OK)
                throw new LuaException(s.ToString(-1, false));
            s.PushCopy(-1);
            s.RawSetInteger(-3, id);
            s.Remove(-2);
        }

        // Called by Utils.EndObjectRegister with the refs of the four tables of a wrapper.
        internal void AddTypeTables(Type type, int meta, int methods, int getters, int setters)
        {
            typeTables[type] = new int[] { meta, methods, getters, setters };
        }

        // ---- pushing ----

        public void Push(IntPtr L, object o)
        {
            PushAny(L, o);
        }

        public void PushAny(IntPtr L, object o)
        {
            LuaState s = S(L);
            if (o == null)
            {
                s.PushNil();
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean: s.PushBoolean((bool)o); return;
                case TypeCode.String: s.PushString((string)o); return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.Char:
                    if (!(o is Enum))
                    {
                        s.PushInteger(Convert.ToInt64(o));
                        return;
                    }
                    break;
                case TypeCode.UInt64:
                    if (!(o is Enum))
                    {
                        s.PushInteger(unchecked((long)(ulong)o));
                        return;
                    }
                    break;
                case TypeCode.Single:
                case TypeCode.Double:
                // A decimal is stored as a double and can lose precision, while xLua keeps
                // decimals exact in a value of its own.
                case TypeCode.Decimal:
                    s.PushNumber(Convert.ToDouble(o));
                    return;
            }
            LuaBase luaBase = o as LuaBase;
            if (luaBase != null)
            {
                luaBase.push(L);
                return;
            }
            lua_CSFunction csFunction = o as lua_CSFunction;
            if (csFunction != null)
            {
                PushCSFunction(L, csFunction);
                return;
            }
            Delegate d = o as Delegate;
            if (d != null && d.Target is DelegateBridgeBase && ((DelegateBridgeBase)d.Target).Env == luaEnv)
            {
                ((DelegateBridgeBase)d.Target).push(L);
                return;
            }
            // A byte[] ends here as a userdata, while xLua pushes it as a Lua string.
            PushObject(L, o);
        }

        // A C# object becomes a userdata holding its slot number; the same object (or enum
        // value) pushed again gives the same userdata while Lua keeps it.
        void PushObject(IntPtr L, object o)
        {
            LuaState s = S(L);
            bool cached = !o.GetType().IsValueType || o is Enum;
            int index;
            if (cached && reverseMap.TryGetValue(o, out index))
            {
                s.RawGetInteger(LuaRegistry.Index, userdataCacheRef);
                if (s.RawGetInteger(-1, index) == LuaType.UserData)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            if (freeSlots.Count > 0)
            {
                index = freeSlots.Pop();
                objects[index] = o;
            }
            else
            {
                index = objects.Count;
                objects.Add(o);
            }
            if (cached)
                reverseMap[o] = index;
            IntPtr block = s.NewUserData(4);
            Marshal.WriteInt32(block, index);
            PushTypeMetatable(L, o.GetType());
            s.SetMetaTable(-2);
            if (cached)
            {
                s.RawGetInteger(LuaRegistry.Index, userdataCacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, index);
                s.Pop(1);
            }
        }

        void PushTypeMetatable(IntPtr L, Type type)
        {
            LuaState s = S(L);
            int reference;
            if (typeMetatables.TryGetValue(type, out reference))
            {
                s.RawGetInteger(LuaRegistry.Index, reference);
                return;
            }
            // When no wrapper exists for the type, its bases or its interfaces, the chain stays
            // empty, so every field read gives nil and every write raises an error, while xLua
            // reaches such members through reflection.
            List<int[]> chain = new List<int[]>();
            for (Type t = type; t != null; t = t.BaseType)
            {
                EnsureLoaded(t);
                if (typeTables.ContainsKey(t))
                    chain.Add(typeTables[t]);
            }
            foreach (Type t in type.GetInterfaces())
            {
                EnsureLoaded(t);
                if (typeTables.ContainsKey(t))
                    chain.Add(typeTables[t]);
            }

            s.NewTable();
            int meta = s.GetTop();
            s.PushBoolean(true);
            s.SetField(meta, "__csobj");
            // Metamethods the wrappers registered, nearest type first.
            foreach (int[] tables in chain)
            {
                s.RawGetInteger(LuaRegistry.Index, tables[0]);
                s.PushNil();
                while (s.Next(-2))
                {
                    s.PushCopy(-2);
                    s.RawGet(meta);
                    bool taken = s.Type(-1) != LuaType.Nil;
                    s.Pop(1);
                    if (taken)
                    {
                        s.Pop(1);
                        continue;
                    }
                    s.PushCopy(-2);
                    s.Insert(-2);
                    s.RawSet(meta);
                }
                s.Pop(1);
            }
            SetMetaFunction(L, meta, "__gc", Collect);
            SetMetaFunction(L, meta, "__tostring", ToLuaString);
            if (typeof(Delegate).IsAssignableFrom(type))
                SetMetaFunction(L, meta, "__call", CallDelegate);

            s.PushString("__index");
            s.CreateTable(chain.Count, 0);
            for (int i = 0; i < chain.Count; i++)
            {
                s.CreateTable(2, 0);
                s.RawGetInteger(LuaRegistry.Index, chain[i][1]);
                s.RawSetInteger(-2, 1);
                s.RawGetInteger(LuaRegistry.Index, chain[i][2]);
                s.RawSetInteger(-2, 2);
                s.RawSetInteger(-2, i + 1);
            }
            CallHelper(L, "objindex", 1, 1);
            s.RawSet(meta);

            s.PushString("__newindex");
            s.CreateTable(chain.Count, 0);
            for (int i = 0; i < chain.Count; i++)
            {
                s.RawGetInteger(LuaRegistry.Index, chain[i][3]);
                s.RawSetInteger(-2, i + 1);
            }
            CallHelper(L, "objnewindex", 1, 1);
            s.RawSet(meta);

            s.PushCopy(meta);
            typeMetatables[type] = s.Ref(LuaRegistry.Index);
        }

        void SetMetaFunction(IntPtr L, int meta, string name, lua_CSFunction function)
        {
            LuaState s = S(L);
            s.PushString(name);
            PushCSFunction(L, function);
            s.RawSet(meta);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int Collect(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if (translator != null)
                translator.Release(translator.ObjectIndex(L, 1));
            return 0;
        }

        void Release(int index)
        {
            if (index < 0 || index >= objects.Count)
                return;
            object o = objects[index];
            objects[index] = null;
            freeSlots.Push(index);
            int current;
            if (o != null && reverseMap.TryGetValue(o, out current) && current == index)
                reverseMap.Remove(o);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int ToLuaString(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object o = translator.FastGetCSObj(L, 1);
            LuaDLL.Lua.lua_pushstring(L, o == null ? "null" : o.ToString() + ": " + RuntimeHelpers.GetHashCode(o));
            return 1;
        }

        // A C# delegate given to Lua can be called there; Lua values become its parameters.
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int CallDelegate(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Delegate d = (Delegate)translator.FastGetCSObj(L, 1);
            ParameterInfo[] parameters = d.Method == null ? new ParameterInfo[0] : d.GetType().GetMethod("Invoke").GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                args[i] = translator.GetObject(L, i + 2, type);
                if (args[i] == null && type.IsValueType)
                    args[i] = Activator.CreateInstance(type);
            }
            object result;
            try
            {
                result = d.DynamicInvoke(args);
            }
            catch (TargetInvocationException e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e.InnerException);
            }
            if (d.GetType().GetMethod("Invoke").ReturnType == typeof(void))
                return 0;
            translator.PushAny(L, result);
            return 1;
        }

        // ---- reading ----

        // Slot number of the C# object in a userdata made here, or -1.
        int ObjectIndex(IntPtr L, int index)
        {
            LuaState s = S(L);
            if (s.Type(index) != LuaType.UserData || !s.GetMetaTable(index))
                return -1;
            s.PushString("__csobj");
            s.RawGet(-2);
            bool ours = s.ToBoolean(-1);
            s.Pop(2);
            return ours ? Marshal.ReadInt32(s.ToUserData(index)) : -1;
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            int slot = ObjectIndex(L, index);
            return slot < 0 || slot >= objects.Count ? null : objects[slot];
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            LuaState s = S(L);
            if (s.Type(index) == LuaType.Function)
                return CreateDelegate(L, index, typeof(T)) as T;
            return FastGetCSObj(L, index) as T;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public bool Assignable(IntPtr L, int index, Type type)
        {
            LuaState s = S(L);
            if (type == typeof(object))
                return true;
            switch (s.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
                case LuaType.Number:
                    type = Nullable.GetUnderlyingType(type) ?? type;
                    return type.IsEnum || IsNumeric(type);
                case LuaType.String:
                    return type == typeof(string);
                case LuaType.Boolean:
                    return (Nullable.GetUnderlyingType(type) ?? type) == typeof(bool);
                case LuaType.Function:
                    return type == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(type);
                case LuaType.Table:
                    return type == typeof(LuaTable) || (!type.IsAbstract && !typeof(Delegate).IsAssignableFrom(type)
                        && type != typeof(string) && !type.IsPrimitive && !type.IsEnum)
                        || IsGenericOf(type, typeof(IList<>)) || IsGenericOf(type, typeof(IDictionary<,>));
                case LuaType.UserData:
                    object o = FastGetCSObj(L, index);
                    return o != null && (Nullable.GetUnderlyingType(type) ?? type).IsInstanceOfType(o);
            }
            return false;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            LuaState s = S(L);
            LuaType luaType = s.Type(index);
            if (luaType == LuaType.None || luaType == LuaType.Nil)
                return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(object))
                return GetNatural(L, index);
            switch (luaType)
            {
                case LuaType.UserData:
                    object o = FastGetCSObj(L, index);
                    if (o != null && type.IsInstanceOfType(o))
                        return o;
                    if (o is Enum && (type.IsEnum || IsNumeric(type)))
                        return type.IsEnum ? Enum.ToObject(type, o) : Convert.ChangeType(o, type);
                    return null;
                case LuaType.Number:
                    if (type.IsEnum)
                        return Enum.ToObject(type, s.IsInteger(index) ? s.ToInteger(index) : (long)s.ToNumber(index));
                    if (IsNumeric(type))
                        return ToNumber(s, index, type);
                    if (type == typeof(string))
                        return s.ToString(index, false);
                    return null;
                case LuaType.String:
                    if (type == typeof(string))
                        return s.ToString(index, false);
                    if (type.IsEnum)
                        return Enum.Parse(type, s.ToString(index, false));
                    if (type == typeof(byte[]))
                        return s.ToBuffer(index, false);
                    return null;
                case LuaType.Boolean:
                    return type == typeof(bool) ? (object)s.ToBoolean(index) : null;
                case LuaType.Function:
                    if (type == typeof(LuaFunction))
                        return new LuaFunction(Ref(L, index), luaEnv);
                    if (typeof(Delegate).IsAssignableFrom(type))
                        return CreateDelegate(L, index, type);
                    return null;
                case LuaType.Table:
                    return TableTo(L, index, type);
            }
            return null;
        }

        object GetNatural(IntPtr L, int index)
        {
            LuaState s = S(L);
            switch (s.Type(index))
            {
                case LuaType.Boolean: return s.ToBoolean(index);
                case LuaType.Number: return s.IsInteger(index) ? (object)s.ToInteger(index) : s.ToNumber(index);
                case LuaType.String: return s.ToString(index, false);
                case LuaType.Table: return new LuaTable(Ref(L, index), luaEnv);
                case LuaType.Function: return new LuaFunction(Ref(L, index), luaEnv);
                case LuaType.UserData: return FastGetCSObj(L, index);
                case LuaType.LightUserData: return s.ToUserData(index);
            }
            return null;
        }

        int Ref(IntPtr L, int index)
        {
            LuaState s = S(L);
            s.PushCopy(index);
            return s.Ref(LuaRegistry.Index);
        }

        static bool IsNumeric(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.Char:
                    return !type.IsEnum;
            }
            return false;
        }

        static object ToNumber(LuaState s, int index, Type type)
        {
            bool isInteger = s.IsInteger(index);
            long l = isInteger ? s.ToInteger(index) : (long)s.ToNumber(index);
            double d = s.ToNumber(index);
            unchecked
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.SByte: return (sbyte)l;
                    case TypeCode.Byte: return (byte)l;
                    case TypeCode.Int16: return (short)l;
                    case TypeCode.UInt16: return (ushort)l;
                    case TypeCode.Int32: return (int)l;
                    case TypeCode.UInt32: return (uint)l;
                    case TypeCode.Int64: return l;
                    case TypeCode.UInt64: return (ulong)l;
                    case TypeCode.Char: return (char)l;
                    case TypeCode.Single: return (float)d;
                    case TypeCode.Decimal: return (decimal)d;
                }
            }
            return d;
        }

        static bool IsGenericOf(Type type, Type definition)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == definition;
        }

        // A Lua table given where C# wants a collection or a plain object.
        object TableTo(IntPtr L, int index, Type type)
        {
            LuaState s = S(L);
            index = s.AbsIndex(index);
            if (type == typeof(LuaTable))
                return new LuaTable(Ref(L, index), luaEnv);
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                int n = (int)s.RawLen(index);
                Array array = Array.CreateInstance(element, n);
                for (int i = 0; i < n; i++)
                {
                    s.RawGetInteger(index, i + 1);
                    object v = GetObject(L, -1, element);
                    if (v != null)
                        array.SetValue(v, i);
                    s.Pop(1);
                }
                return array;
            }
            if (IsGenericOf(type, typeof(List<>)) || IsGenericOf(type, typeof(IList<>)) || IsGenericOf(type, typeof(IEnumerable<>)) || IsGenericOf(type, typeof(ICollection<>)))
            {
                Type element = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                int n = (int)s.RawLen(index);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(index, i);
                    object v = GetObject(L, -1, element);
                    list.Add(v == null && element.IsValueType ? Activator.CreateInstance(element) : v);
                    s.Pop(1);
                }
                return list;
            }
            if (IsGenericOf(type, typeof(Dictionary<,>)) || IsGenericOf(type, typeof(IDictionary<,>)))
            {
                Type[] args = type.GetGenericArguments();
                IDictionary dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(args));
                s.PushNil();
                while (s.Next(index))
                {
                    object k = GetObject(L, -2, args[0]);
                    object v = GetObject(L, -1, args[1]);
                    if (k != null)
                        dictionary[k] = v;
                    s.Pop(1);
                }
                return dictionary;
            }
            if (type.IsAbstract || type.IsPrimitive || type == typeof(string) || typeof(Delegate).IsAssignableFrom(type)
                || (!type.IsValueType && type.GetConstructor(Type.EmptyTypes) == null))
                return null;
            object target = Activator.CreateInstance(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                s.PushString(field.Name);
                s.RawGet(index);
                if (s.Type(-1) != LuaType.Nil)
                    field.SetValue(target, GetObject(L, -1, field.FieldType));
                s.Pop(1);
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0)
                    continue;
                s.PushString(property.Name);
                s.RawGet(index);
                if (s.Type(-1) != LuaType.Nil)
                    property.SetValue(target, GetObject(L, -1, property.PropertyType));
                s.Pop(1);
            }
            return target;
        }

        // ---- delegates ----

        // One bridge per Lua function, so the same function gives equal delegates (for -=).
        internal Delegate CreateDelegate(IntPtr L, int index, Type delegateType)
        {
            LuaState s = S(L);
            index = s.AbsIndex(index);
            s.RawGetInteger(LuaRegistry.Index, bridgeCacheRef);
            s.PushCopy(index);
            DelegateBridgeBase bridge;
            if (s.RawGet(-2) == LuaType.Number)
            {
                bridge = bridges[(int)s.ToInteger(-1)];
                s.Pop(2);
            }
            else
            {
                s.Pop(1);
                int reference = Ref(L, index);
                // DelegateBridge is the generated part; while it is not built, the base does the work.
                Type bridgeType = typeof(ObjectTranslator).Assembly.GetType("XLua.DelegateBridge") ?? typeof(DelegateBridgeBase);
                bridge = (DelegateBridgeBase)Activator.CreateInstance(bridgeType, reference, luaEnv);
                bridges[reference] = bridge;
                s.PushCopy(index);
                s.PushInteger(reference);
                s.RawSet(-3);
                s.Pop(1);
            }
            return bridge.GetDelegateByType(delegateType);
        }

        internal void ReleaseAll()
        {
            objects.Clear();
            reverseMap.Clear();
            bridges.Clear();
        }
    }
}
