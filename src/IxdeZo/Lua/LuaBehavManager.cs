using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace IxdeZo.Lua
{
    /// <summary>
    /// Holds the one Lua environment the game shares. A script is a text asset under
    /// Resources/Lua named for the global table it defines (Lua/AntiCheat defines AntiCheat); it
    /// runs the first time that global is read, so GetInPath("AntiCheat.DoDetection") finds it.
    /// </summary>
    public class LuaBehavManager : Singleton<LuaBehavManager>
    {
        public const string ScriptFolder = "Lua/";

        private LuaEnv sharedLuaEnv;

        private HashSet<string> triedScripts = new HashSet<string>();

        public LuaEnv SharedLuaEnv
        {
            get
            {
                if (sharedLuaEnv == null)
                {
                    sharedLuaEnv = new LuaEnv();
                    sharedLuaEnv.translator.DelayWrapLoader(typeof(UILabel), XLua.CSObjectWrap.UILabelWrap.__Register);
                    sharedLuaEnv.Global.Set("LoadLuaScript", (Func<string, bool>)LoadScript);
                    sharedLuaEnv.DoString(
                        "local load = LoadLuaScript\n" +
                        "LoadLuaScript = nil\n" +
                        "setmetatable(_G, { __index = function(t, k)\n" +
                        "    if type(k) == 'string' and load(k) then return rawget(t, k) end\n" +
                        "end })", "LuaBehavManager");
                }
                return sharedLuaEnv;
            }
        }

        /// <summary>
        /// Runs Resources/Lua/scriptName once; false when there is no such script or it already ran.
        /// </summary>
        public bool LoadScript(string scriptName)
        {
            if (string.IsNullOrEmpty(scriptName) || !triedScripts.Add(scriptName))
            {
                return false;
            }
            TextAsset script = Resources.Load<TextAsset>(ScriptFolder + scriptName);
            if (script == null)
            {
                return false;
            }
            SharedLuaEnv.DoString(script.text, scriptName);
            return true;
        }
    }
}
