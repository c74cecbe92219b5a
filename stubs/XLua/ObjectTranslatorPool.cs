// Stand-in for the xLua plug-in: finding the translator of a Lua state.
using System;
using System.Collections.Generic;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();

        public static ObjectTranslatorPool Instance
        {
            get { return instance; }
        }

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators)
            {
                translators[L] = translator;
            }
        }

        // L may be the main state or one of its coroutines.
        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator translator;
                if (translators.TryGetValue(L, out translator))
                    return translator;
                KeraLua.Lua main = LuaDLL.Lua.State(L).MainThread;
                if (main != null && translators.TryGetValue(main.Handle, out translator))
                    return translator;
                return null;
            }
        }

        public void Remove(IntPtr L)
        {
            lock (translators)
            {
                translators.Remove(L);
            }
        }
    }
}
