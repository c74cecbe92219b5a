using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Stage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena through its windows, with its own server stand-in: the way in from the castle,
    /// the opponents and the rank tab from the server, and a challenge refused with none left.
    /// </summary>
    public class PvpTests
    {
        /// <summary>
        /// The arena from the castle: locked before its stage, then the opponents and the rank tab
        /// from the server; a won challenge moves the rank and pays the new best; the record of it;
        /// a challenge refused with none left.
        /// </summary>
        [Fact]
        public void ArenaFromTheCastleRankTabAndNoChallengeLeft()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_pvp");
                Assert.Contains("竞技场尚未开启！", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));

                User.Me.CurHero.CurMaxStage = 20;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(20);
                // The stage runs (its start belongs to the fight, not built yet): challenges may begin.
                IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart = true;
                Player.Program.Command("click CastleWindow/btn_pvp");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));
                Assert.True(Singleton<PvpManager>.Instance.OpponentList.Count > 0, "opp");
                string arena = GamePlayer.Show();
                Assert.Contains("playerInfoItem3", arena);
                Assert.Contains("排名： " + User.Me.CurHero.CurrentPvpRank, arena);

                Player.Program.Command("click PvpWindow/btn_rank");
                GamePlayer.WaitFor(() => Singleton<PvpManager>.Instance.RankList.Count > 0);
                string rank = GamePlayer.Show();
                Assert.Contains("PvpRankItem", rank);
                Assert.Contains(Singleton<PvpManager>.Instance.RankList[0].UserHeroName, rank);

                // A won challenge against a better rank: the fight's end reports it, the
                // ranks swap and the new best rank pays its diamonds.
                Player.Program.Command("click PvpWindow/btn_arena");
                PvpManager pvp = Singleton<PvpManager>.Instance;
                int oldRank = User.Me.CurHero.CurrentPvpRank;
                int theirRank = pvp.OpponentList[0].CurrentPvpRank;
                int diamond = (int)User.Me.CurHero.Diamond;
                Player.Program.Command("click playerInfoItem1/btn_challenge");
                Assert.True(pvp.IsInPvp);
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));
                pvp.EndPvp(pvp.CurrentOpponent, true);
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpResultPopup"));
                Player.Program.Command("wait 1.2");
                string result = GamePlayer.Show();
                Assert.Contains("label_currentRank [label \"" + theirRank + "\"]", result);
                Assert.Contains("label_rewardDiamond [label \"" + PvpManager.TopRankReward(oldRank, theirRank) + "\"]", result);
                Assert.Equal(diamond + PvpManager.TopRankReward(oldRank, theirRank), (int)User.Me.CurHero.Diamond);
                Player.Program.Command("click TopPvpRankPopup/btn_quit");
                Player.Program.Command("click PvpResultPopup/btn_quit");

                Player.Program.Command("click CastleWindow/btn_pvp");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));
                Player.Program.Command("click arenaPage/btn_record");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpRecordPopup"));
                Assert.Equal(1, pvp.RecordList.Count);
                Assert.Contains("PlayerRecordItem", GamePlayer.Show());
                Player.Program.Command("click PvpRecordPopup/btn_close");
                Player.Program.Command("click arenaPage/btn_rule");
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("pvprulePopup"));
                Player.Program.Command("click pvprulePopup/btn_close");
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("pvprulePopup"));

                Singleton<DailyDataManager>.Instance.LeftPvpRushTime = 0;
                Player.Program.Command("click playerInfoItem1/btn_challenge");
                Assert.Contains("今日挑战次数已用完！", GamePlayer.Show());
                Assert.True(Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));
                Assert.False(Singleton<PvpManager>.Instance.IsInPvp);
            });
        }

        /// <summary>
        /// The team dungeon from the castle: an area's team choice refuses to start without a
        /// teammate, then starts with one picked from the candidates.
        /// </summary>
        [Fact]
        public void TeamFightNeedsATeammateThenStarts()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                User.Me.CurHero.CurMaxStage = 20;
                User.Me.CurHero.CurLevel = 30;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(20);
                IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart = true;
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_team");
                Assert.Contains("幽暗密林", GamePlayer.Show());

                Player.Program.Command("click SecretItemList/SecretChooseItem(Clone)");
                Assert.Contains("0/3", GamePlayer.Show());
                Player.Program.Command("click ChooseSecretPopup/btn_go");
                Assert.Contains("请先选择一名队友！", GamePlayer.Show());
                Assert.Equal(0, Singleton<SecretStageManager>.Instance.CurrentSecretInfo.ID);

                // The candidates: friends within ten levels, else the recommended players
                // (what the friends window's add page asks for).
                Singleton<FriendsManager>.Instance.SendRefreshRecFriend();
                GamePlayer.WaitFor(() => Singleton<FriendsManager>.Instance.RecommendFriendList.Count > 0);
                Player.Program.Command("click ChooseSecretPopup/emptyTeammate");
                GamePlayer.WaitFor(() => Player.Program.Command("show").Contains("label_pro"));
                Player.Program.Command("click itemParent/TeamPlayerItem/btn_go");
                Assert.NotNull(Singleton<SecretStageManager>.Instance.MyTeammate);
                Player.Program.Command("click TeamPlayerPopup/btn_close");
                Assert.Contains(Singleton<SecretStageManager>.Instance.MyTeammate.Name, GamePlayer.Show());

                Player.Program.Command("click ChooseSecretPopup/btn_go");
                Player.Program.Command("wait 0.1");
                Assert.Equal(1, Singleton<SecretStageManager>.Instance.CurrentSecretInfo.ID);
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("TeamWindow"));
            });
        }

        /// <summary>
        /// The world boss from the castle: the day's boss and challenges left from the server; the
        /// boost refused without diamonds, then bought.
        /// </summary>
        [Fact]
        public void WorldBossBoostNeedsDiamonds()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                string boss = GamePlayer.Show();
                Assert.Contains("熔岩领主拉瓦", boss);
                Assert.Contains("今日剩余挑战次数: 3/3", boss);
                Assert.Contains("鼓舞(0)", boss);

                HeroInfo hero = User.Me.CurHero;
                hero.Diamond = 10;
                Player.Program.Command("click WorldBossWindow/btn_encourage");
                Assert.Contains("钻石不足！", GamePlayer.Show());
                Assert.Equal(0, Singleton<WorldBossManager>.Instance.EncourageCount);

                hero.Diamond = 100;
                Player.Program.Command("click WorldBossWindow/btn_encourage");
                GamePlayer.WaitFor(() => Singleton<WorldBossManager>.Instance.EncourageCount == 1);
                string boosted = GamePlayer.Show();
                Assert.Contains("鼓舞(1)", boosted);
                Assert.Contains("当前攻击加成: 10%", boosted);
                Assert.Equal(80, (int)hero.Diamond);
            });
        }
    }
}
