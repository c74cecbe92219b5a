// Stand-in for the xLua plug-in: the registration calls of the generated wrappers.
using System;
using KeraLua;
using XLua.LuaDLL;

namespace XLua
{
    // A wrapper's __Register builds four tables for its objects (metamethods, methods, getters,
    // setters, at -4..-1) and four for its class (class table, class metatable, static getters,
    // static setters), fills them with RegisterFunc/RegisterObject and hands them over with the
    // End calls; the class table becomes CS.<namespace>.<class>.
    public class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        static int AbsIndex(IntPtr L, int index)
        {
            return index > 0 || index <= (int)LuaRegistry.Index ? index : LuaDLL.Lua.lua_gettop(L) + index + 1;
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count,
            int setter_count, int type_id = -1)
        {
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            s.CreateTable(0, meta_count);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            int setters = s.Ref(LuaRegistry.Index);
            int getters = s.Ref(LuaRegistry.Index);
            int methods = s.Ref(LuaRegistry.Index);
            int meta = s.Ref(LuaRegistry.Index);
            // This stub ignores csIndexer, csNewIndexer, base_type and the array indexers and only
            // passes registry references of the four tables to the translator. xLua's
            // EndObjectRegister uses these arguments to build the object metatable's __index and
            // __newindex.
            translator.AddTypeTables(type, meta, methods, getters, setters);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // xLua also stores the type as UnderlyingSystemType in the class table, which its
            // typeof relies on; this stub does not.
            s.CreateTable(0, class_field_count);
            s.CreateTable(0, 3);
            if (creator != null)
            {
                s.PushString("__call");
                translator.PushCSFunction(L, creator);
                s.RawSet(-3);
            }
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            // Stack: class, class metatable, static getters, static setters.
            int top = s.GetTop();
            s.PushString(type.FullName.Replace('+', '.'));
            s.PushCopy(top - 3);
            s.PushCopy(top - 2);
            s.PushCopy(top - 1);
            s.PushCopy(top);
            translator.CallHelper(L, "setcls", 5, 0);
            s.SetTop(top - 4);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            idx = AbsIndex(L, idx);
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            s.PushString(name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = AbsIndex(L, idx);
            KeraLua.Lua s = LuaDLL.Lua.State(L);
            s.PushString(name);
            translator.PushAny(L, obj);
            s.RawSet(idx);
        }
    }
}
