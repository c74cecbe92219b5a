using System;
using UnityEngine;
using XLua;

namespace IxdeZo.Lua
{
    /// <summary>
    /// Lets a Lua script live on a game object: it sets the functions to run each frame and when
    /// the object goes away.
    /// </summary>
    [LuaCallCSharp]
    public class LuaWithMono : MonoBehaviour
    {
        public Action LuaOnUpdate;

        public Action LuaOnDestroy;

        private void Update()
        {
            if (LuaOnUpdate != null)
            {
                LuaOnUpdate();
            }
        }

        private void OnDestroy()
        {
            if (LuaOnDestroy != null)
            {
                LuaOnDestroy();
            }
            LuaOnUpdate = null;
            LuaOnDestroy = null;
        }
    }
}
