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
                // Challenges begin only while the stage runs; its start is the fight's, so it is set here.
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
        /// An arena challenge is fought in the stage: the opponent's hero comes once the room is
        /// cleared, and the player's fall reports a lost fight, which leaves the rank as it was.
        /// </summary>
        [Fact]
        public void ArenaChallengeIsFoughtInTheStage()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart);
                User.Me.CurHero.CurMaxStage = 20;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(20);
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_pvp");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpWindow"));
                int rank = User.Me.CurHero.CurrentPvpRank;
                Player.Program.Command("click playerInfoItem1/btn_challenge");
                Assert.True(IxdeZo.Utils.Singleton<StageShell>.Instance.m_PendingPVPEnemey);
                Player.Program.Command("wait 30");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("PvpResultPopup"));
                Assert.False(Singleton<PvpManager>.Instance.IsInPvp);
                Assert.Contains("label_currentRank [label \"" + rank + "\"]", GamePlayer.Show());
                Assert.Equal(rank, User.Me.CurHero.CurrentPvpRank);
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
        /// A started team fight runs in the stage: the teammate joins, the realm's monster group
        /// comes, then its boss; the boss's fall wins the layer and the team leaves the realm.
        /// </summary>
        [Fact]
        public void TeamFightWinsALayerAndLeavesTheRealm()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart);
                SecretStageManager secret = Singleton<SecretStageManager>.Instance;
                TeamSecretInfo area = secret.AllSecretInfoList[0];
                secret.SelectTeamMate(new FriendInfo("mate", "Bob", HeroType.Warrior, 100, 1, System.DateTime.Now, 0, 0, 0));
                Assert.True(secret.StartSecret(area));
                StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
                bool sawBoss = false;
                bool sawMate = false;
                for (int i = 0; i < 600 && area.CurrentLayer == 0; i++)
                {
                    Player.Program.Command("wait 0.2");
                    sawBoss |= shell.m_FightingSecretBoss;
                    sawMate |= IxdeZo.Role.RoleManager.Instance.FriendHeroes().Exists(h => h.OwnerName == "Bob" && !h.IsMainHero);
                }
                Assert.True(sawMate, "teammate");
                Assert.True(sawBoss, "boss");
                Assert.Equal(1, (int)area.CurrentLayer);
                GamePlayer.WaitFor(() => shell.CurrentStageType == StageShell.StageType.Normal);
                Assert.Equal(StageShell.StageType.Normal, shell.CurrentStageType);
                Assert.Empty(IxdeZo.Role.RoleManager.Instance.FriendHeroes());
            });
        }

        /// <summary>
        /// In a team fight the teammate 米娅 casts its skills by itself, and nothing throws.
        /// </summary>
        [Fact]
        public void TeammateCastsItsSkillsInATeamFight()
        {
            GamePlayer.InFreshGame(static () =>
            {
                bool cast = false;
                string log = GamePlayer.ErrorsOf(() =>
                {
                    GamePlayer.BootInProcess();
                    Player.Program.Command("wait 6");
                    GamePlayer.WaitFor(() => IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart);
                    FriendsManager friends = Singleton<FriendsManager>.Instance;
                    friends.SendRefreshRecFriend();
                    GamePlayer.WaitFor(() => friends.RecommendFriendList.Count > 0);
                    SecretStageManager secret = Singleton<SecretStageManager>.Instance;
                    secret.SelectTeamMate(friends.RecommendFriendList.Find(f => f.Name == "米娅"));
                    Assert.True(secret.StartSecret(secret.AllSecretInfoList[0]));
                    for (int i = 0; i < 300 && !cast; i++)
                    {
                        Player.Program.Command("wait 0.2");
                        cast = IxdeZo.Role.RoleManager.Instance.FriendHeroes().Exists(h => h.OwnerName == "米娅" && h.IsCastingSkill());
                    }
                });
                Assert.True(cast, "the teammate cast no skill");
                Assert.DoesNotContain("Exception", log);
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
    

        /// <summary>
        /// A world boss challenge from its window: the boss comes in the stage, the fight's end
        /// shows the attend reward; the damage ranking holds the player's row beside the seeded
        /// ones, and the loot popup their guilds and the ranking prizes.
        /// </summary>
        [Fact]
        public void WorldBossChallengeShowsItsResultRankingAndLoot()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => IxdeZo.Utils.Singleton<StageShell>.Instance.IsStart);
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_challenge");
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                Assert.True(IxdeZo.Utils.Singleton<StageShell>.Instance.m_PendingWorldBoss);
                Player.Program.Command("wait 20");
                // The reward shows a moment after the popup.
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("勇气精华"));
                string shown = GamePlayer.Show();
                int damage = Singleton<WorldBossManager>.Instance.LastFightDamageCount;
                Assert.True(damage > 0, "damage");
                Assert.Contains("dmgCountLabel [label \"" + damage + "\"]", shown);
                Assert.Contains("勇气精华", shown);
                Player.Program.Command("click WorldBossAttendRewardPopup/btn_quit");

                Singleton<WorldBossManager>.Instance.OpenBaseWindow();
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Assert.Contains("今日剩余挑战次数: 2/3", GamePlayer.Show());
                Player.Program.Command("click WorldBossWindow/btn_rank");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossDamagePopup"));
                shown = GamePlayer.Show();
                Assert.Contains("伤害量: 6000", shown);
                Assert.Contains("MyRankItem", shown);
                Assert.Contains("伤害量: " + damage, shown);
                Player.Program.Command("click WorldBossDamagePopup/closeBtn");

                Player.Program.Command("click WorldBossWindow/btn_loot");
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("当前公会: 烈焰骑士团"));
                Assert.Contains("公会伤害榜第1名", GamePlayer.Show());
                Player.Program.Command("click WorldBossLootPopup/tag3state");
                shown = GamePlayer.Show();
                Assert.Contains("累积伤害: " + damage, shown);
                Assert.Contains("x300", shown);

                // Opened again after closing on the third tab, it shows the guild ranking.
                Player.Program.Command("click WorldBossLootPopup/CloseButton");
                Player.Program.Command("click WorldBossWindow/btn_loot");
                shown = GamePlayer.Show();
                Assert.Contains("guildRankReward", shown);
                Assert.DoesNotContain(" rankReward", shown);
                Assert.DoesNotContain("累积伤害", shown);
            });
        }

        /// <summary>
        /// In a guild that has fought the world boss, the loot popup's own guild bar shows the
        /// guild's damage and its rank.
        /// </summary>
        [Fact]
        public void WorldBossLootShowsMyGuildsDamageAndRank()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GuildPlayerTests.JoinFirstGuild();

                // The guild ranking comes before the popup's first open: an open without it hides
                // the guild bar, and nothing shows the bar again.
                WorldBossManager boss = Singleton<WorldBossManager>.Instance;
                boss.AskForWorldBossGuildRankData();
                GamePlayer.WaitFor(() => boss.MyGuildCurRank == 1);
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_loot");
                string shown = GamePlayer.Show();
                Assert.Contains("myGuildName [label \"星辰之盟\"]", shown);
                Assert.Contains("myGuildDamage [label \"6000\"]", shown);
                Assert.Contains("myGuildRank [label \"第[FFC051FF] 1 [-]名\"]", shown);
                // The second guild's bar shows its own badge, not the player's guild's.
                Assert.Contains("thisGuildIcon [sprite 5.8_tb_5]", shown);
            });
        }

        /// <summary>
        /// A world boss kill prize is claimable once the boss of its level is down, and once.
        /// </summary>
        [Fact]
        public void WorldBossKillPrizeIsClaimedOnce()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                WorldBossManager boss = Singleton<WorldBossManager>.Instance;
                boss.LastFightDamageCount = 90000;
                boss.EndWorldBossFight();
                GamePlayer.WaitFor(() => boss.CurWorldBossData.BossID == 2);
                Player.Program.Command("click WorldBossAttendRewardPopup/btn_quit");
                boss.OpenBaseWindow();
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_loot");
                Player.Program.Command("click WorldBossLootPopup/tag2state");
                Assert.Contains("可领取", GamePlayer.Show());

                HeroInfo hero = User.Me.CurHero;
                int diamond = hero.Diamond;
                Player.Program.Command("click WorldBossLootPopup/RecieveAllButton");
                Assert.Equal(diamond + 20, (int)hero.Diamond);
                Player.Program.Command("click WorldBossLootPopup/RecieveAllButton");
                Assert.Contains("没有可领取的奖励", GamePlayer.Show());
                Assert.Equal(diamond + 20, (int)hero.Diamond);
            });
        }
    }
}
