/*
 * Runs anti-cheat logic held in the shared Lua environment from C#. EnableCheatDetection must run
 * first: it binds the Lua functions AntiCheat.DoDetection and AntiCheat.CheckCondition to the two
 * delegate fields, and it subscribes DataEventHandler to the Stage, Data and AntiCheat message
 * channels. After that, DoDetection and incoming messages are passed on to Lua. SendSuspection
 * reports a description to the server together with the current hero and device.
 */
using System.Collections;
using IxdeZo.Data;
using IxdeZo.Lua;
using XLua;

namespace IxdeZo.AntiCheat {
    [LuaCallCSharp]
    [Hotfix(HotfixFlag.Stateless)]
    public class AntiCheatManager : MonoSingleton<AntiCheatManager> {
        [CSharpCallLua]
        public delegate void DetectionDelegate();

        [CSharpCallLua]
        public delegate void CheckConditionDelegate(string key, Hashtable hash);

        public DetectionDelegate DetectionFunction;
        public CheckConditionDelegate CheckCondition;

        public void SendSuspection(string des) {
            var jsonData = new LitJson.JsonData();
            jsonData["heroUUID"] = User.Me.CurHero.HeroUUID;
            jsonData["heroUserName"] = User.Me.CurHero.UserHeroName;
            jsonData["deviceId"] = AccountManager.Instance.DeviceId;
            jsonData["des"] = des;
            ServerManager.Instance.Send("cheatSuspection", jsonData);
        }

        // 打开作弊检测
        public void EnableCheatDetection() {
            DetectionFunction = LuaBehavManager.Instance.SharedLuaEnv.Global
                .GetInPath<DetectionDelegate>("AntiCheat.DoDetection");
            CheckCondition = LuaBehavManager.Instance.SharedLuaEnv.Global
                .GetInPath<CheckConditionDelegate>("AntiCheat.CheckCondition");

            MessageManager.Instance.AddListener(DataEventHandler, "Stage");
            MessageManager.Instance.AddListener(DataEventHandler, "Data");
            MessageManager.Instance.AddListener(DataEventHandler, "AntiCheat");
        }

        public void DoDetection() {
            // The null checks make calls that come before EnableCheatDetection do nothing.
            if (DetectionFunction != null)
                DetectionFunction();
        }

        public void DataEventHandler(string key, Hashtable hash) {
            // Messages that arrive before the game has started are dropped and never reach Lua.
            if (!GameManager.IsGameStart) return;

            if (CheckCondition != null)
                CheckCondition(key, hash);
        }
    }
}
