/*
 * Checks the black store's refresh through its Lua wrapper in a booted game: the next refresh time
 * for two hours of one day, that AutoRefresh leaves a sold item sold while no refresh is due, and
 * that once the last refresh is a day back it restocks every item and sets a later next refresh.
 */
using System;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Lua;
using XLua;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The black store's timed refresh, called from Lua through its wrapper.
    /// </summary>
    public class BlackStoreTests
    {
        [Fact]
        public void BlackStoreRefreshesItselfOnlyOnceAFixedHourHasPassed()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                StoreManager store = Singleton<StoreManager>.Instance;
                LuaEnv env = LuaBehavManager.Instance.SharedLuaEnv;
                // Sets the store as a Lua global so each DoString below calls AutoRefresh on this
                // same instance.
                env.Global.Set("store", store);
                DateTime day = new DateTime(2026, 1, 5);
                Assert.Equal(day.AddHours(12), store.GetNextRefreshTime(day.AddHours(10)));
                Assert.Equal(day.AddDays(1).AddHours(9), store.GetNextRefreshTime(day.AddHours(21)));

                store.AllStoreItemInfo[1].SoldThisItem();
                env.DoString("store:AutoRefresh()");
                Assert.True(store.AllStoreItemInfo[1].IsSoldOut);
                Assert.True(store.refreshTimeSpan > TimeSpan.Zero);

                // Moving the last refresh back one day puts a refresh in the past, so the next
                // AutoRefresh restocks.
                store.LastRefreshTime = store.LastRefreshTime.AddDays(-1);
                env.DoString("store:AutoRefresh()");
                Assert.DoesNotContain(store.AllStoreItemInfo.Values, s => s.IsSoldOut);
                Assert.True(store.NextRefreshTime > MonoSingleton<ServerManager>.Instance.CurrentServerTime);
                Assert.Equal(StoreManager.StoreItemNum, store.AllStoreItemInfo.Count);
            });
        }
    }
}
