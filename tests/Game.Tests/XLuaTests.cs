/*
 * Checks the Lua side of the game through LuaBehavManager's shared LuaEnv. It covers calls into
 * generated C# wrappers, how C# objects pass into Lua, an AntiCheatManager that reports into a Lua
 * table, a window whose script fills its labels, and the castle window's offline-reward mark. Env
 * sets Resources.Root to the Resources folder beside the test binaries and then returns the shared
 * environment, and each test calls it or boots a game first. Label reads a UILabel's text through
 * a deep child search.
 */
using System;
using System.Collections;
using System.IO;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.AntiCheat;
using IxdeZo.Data;
using IxdeZo.Lua;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The rules the Lua runtime rests on, through the game's shared Lua environment and its
    /// generated wrappers, and the Lua-driven parts that run on them.
    /// </summary>
    public class XLuaTests
    {
        static LuaEnv Env()
        {
            Resources.Root = Path.Combine(AppContext.BaseDirectory, "Resources");
            return LuaBehavManager.Instance.SharedLuaEnv;
        }

        [Fact]
        public void WrappedMethodChecksArgumentsAndKeepsObjectIdentity()
        {
            LuaEnv env = Env();
            object[] frame = env.DoString("return CS.IxdeZo.UI.HeroUIUtil.GetHeadFrameSpriteName(3)");
            Assert.Equal(IxdeZo.UI.HeroUIUtil.GetHeadFrameSpriteName(3), frame[0]);

            // A string and a table match no overload of the wrapped method, so the wrapper raises
            // a LuaException saying invalid arguments.
            LuaException error = Assert.Throws<LuaException>(() => env.DoString("return CS.IxdeZo.UI.HeroUIUtil.GetHeroTypeDes('knight', {})"));
            Assert.Contains("invalid arguments", error.Message);

            FightPowerAccountManager manager = new FightPowerAccountManager();
            // The same C# object pushed twice must reach Lua as the same userdata; rawequal
            // compares without metamethods.
            env.Global.Set("first", manager);
            env.Global.Set("second", manager);
            Assert.Equal(true, env.DoString("return rawequal(first, second)")[0]);
        }

        [Fact]
        public void AntiCheatCallsTheLuaTableThroughDelegates()
        {
            LuaEnv env = Env();
            AntiCheatManager anti = new GameObject("anti").AddComponent<AntiCheatManager>();
            anti.EnableCheatDetection();
            Assert.NotNull(anti.DetectionFunction);

            // Two detections leave AntiCheat.detections at 2, which comes back to C# as a long.
            anti.DoDetection();
            anti.DoDetection();
            Assert.Equal(2L, env.DoString("return AntiCheat.detections")[0]);

            bool started = GameManager.IsGameStart;
            GameManager.IsGameStart = false;
            // The event sent while IsGameStart is false is expected to be dropped, so only Gold is
            // in AntiCheat.events; the flag is restored after the calls.
            anti.DataEventHandler("Early", new Hashtable());
            GameManager.IsGameStart = true;
            anti.DataEventHandler("Gold", new Hashtable());
            GameManager.IsGameStart = started;
            Assert.Equal("Gold", env.DoString("return table.concat(AntiCheat.events, ',')")[0]);
        }

        [Fact]
        public void LuaWindowShowsWhatItsScriptSets()
        {
            Env();
            // The checks below run on the window after it has been opened a second time.
            MMUIManager.Instance.OpenWindow("HeroNoticeWindow");
            MMUIManager.Instance.CloseWindow("HeroNoticeWindow");
            MMUIManager.Instance.OpenWindow("HeroNoticeWindow");
            UILuaBehavior window = (UILuaBehavior)MMUIManager.Instance.GetWindow("HeroNoticeWindow").Window;
            Assert.Equal("HeroNoticeWindow", Label(window, "label_title"));
            Assert.Equal(IxdeZo.UI.HeroUIUtil.GetHeadFrameSpriteName(3), Label(window, "label_frame"));
            Assert.Equal("2", Label(window, "label_count"));
        }

        [Fact]
        public void CastleMarksTheOfflineRewardOnceItCanBeTaken()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                OffLineRewardManager offline = Singleton<OffLineRewardManager>.Instance;
                // With the last receive time set to now, no offline time has passed: the mark is
                // hidden and the label reads 00:00.
                offline.LastReceiveTime = DateTime.Now;
                MMUIManager.Instance.OpenWindow("CastleWindow");
                Component castle = MMUIManager.Instance.GetWindow("CastleWindow").Window;
                GameObject mark = MMUIHelper.FindDeepChild(MMUIHelper.FindDeepChild(castle.gameObject, "btn_offline"), "haveNew").gameObject;
                Assert.False(mark.activeSelf);
                Assert.Equal("00:00", Label(castle, "label_offlineTime"));

                // 125 minutes back is 2 h 5 min, shown as 02:05; reopening the window makes it
                // read the new time, and the mark object held from before is now active.
                offline.LastReceiveTime = DateTime.Now.AddMinutes(-125);
                MMUIManager.Instance.CloseWindow("CastleWindow");
                MMUIManager.Instance.OpenWindow("CastleWindow");
                Assert.True(mark.activeSelf);
                Assert.Equal("02:05", Label(castle, "label_offlineTime"));
            });
        }

        /// <summary>
        /// Finds the named node anywhere under the window and returns its UILabel's text.
        /// </summary>
        static string Label(Component window, string name)
        {
            return MMUIHelper.FindDeepChild(window.gameObject, name).GetComponent<UILabel>().text;
        }
    }
}
