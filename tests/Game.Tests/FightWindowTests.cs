using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The fight tab (FightWindow): its skill buttons, the boss challenge, the fight settings with
    /// the equipment sold as it drops, the map; the team fight's window; the stages won by play.
    /// </summary>
    public class FightWindowTests
    {
        /// <summary>Runs the game, a tenth of a second at a time, until done (at most 60 seconds of play).</summary>
        static void Until(System.Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
                Player.Program.Command("wait 0.1");
        }

        /// <summary>
        /// Plays on as a person does until done: long waits, the fail tip closed and the challenge
        /// button pressed when they show. Returns whether a lost boss was challenged again.
        /// </summary>
        static bool PlayOn(System.Func<bool> done)
        {
            bool retried = false;
            for (int i = 0; i < 300 && !done(); i++)
            {
                Player.Program.Command("wait 10");
                string shown = Player.Program.Command("show");
                if (shown.Contains("StageFailSoftTip"))
                    Player.Program.Command("click StageFailSoftTip/bg/btn_confirm");
                if (shown.Contains("btn_challengeBoss"))
                {
                    retried = true;
                    Player.Program.Command("click FightWindow/ChallengeBossState/btn_challengeBoss");
                }
            }
            return retried;
        }

        /// <summary>
        /// A new hero who plays on: the stages' bosses fall one after another past stage 20.
        /// </summary>
        [Fact]
        public void PlayingOnReachesStageTwenty()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                HeroInfo hero = User.Me.CurHero;
                bool retried = PlayOn(() => (int)hero.CurMaxStage > 20);
                Assert.True((int)hero.CurMaxStage > 20, "stage " + (int)hero.CurMaxStage);
                Assert.True(retried);
                Assert.True(hero.CurLevel >= 15, "level " + hero.CurLevel);
            });
        }

        /// <summary>
        /// The fight tab holds the hero's slotted skill: a click casts it and its cooldown shows; a
        /// second click in the cooldown casts nothing; a newly slotted skill gets its button.
        /// </summary>
        [Fact]
        public void FightTabSkillButtonCastsOnceThenWaitsForItsCooldown()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => StageShell.Instance.IsStart);
                string shown = GamePlayer.Show();
                Assert.Contains("FightWindow", shown);
                Assert.Contains("skillName [label \"Shield Bash\"]", shown);
                Assert.DoesNotContain("btn_skill2", shown);

                Player.Program.Command("click FightWindow/btn_skill1");
                Hero hero = RoleManager.Instance.MainHero();
                RoleSkillData skill = RoleDataManager.Me.Skills.Find(s => s.SkillBaseData.SkillID == 1);
                Assert.True(hero.IsCastingSkill());
                Assert.Contains("skillCD [label \"7.9\"]", GamePlayer.Show());

                Player.Program.Command("wait 1");
                float left = skill.SkillCDRemain;
                Player.Program.Command("click FightWindow/btn_skill1");
                Assert.False(hero.IsCastingSkill());
                Assert.True(skill.SkillCDRemain < left && skill.SkillCDRemain > 0f);

                // A skill put into the second slot (as the skill window does) gets its button.
                SkillInfo whirlwind = Singleton<SkillManager>.Instance.AllSkillList.Find(s => s.Id == 2).GetCopy();
                whirlwind.CurrentLevel = 1;
                User.Me.CurHero.GainSkill(whirlwind);
                User.Me.CurHero.EquipSkill(2, whirlwind);
                Assert.Contains("skillName [label \"Whirlwind\"]", GamePlayer.Show());
            });
        }

        /// <summary>
        /// Kills count toward the boss; the tenth brings it (challenging); lost, the challenge is no
        /// more automatic and the button starts the boss fight again.
        /// </summary>
        [Fact]
        public void TenKillsBringTheBossAndALostOneIsChallengedAgainFromTheButton()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                StageManager stages = Singleton<StageManager>.Instance;
                Until(() => stages.mKilledInStage >= 1);
                Assert.Contains("killProgress [label \"" + stages.mKilledInStage + "/10\"]", GamePlayer.Show());
                Until(() => stages.mKilledInStage >= 10);
                Assert.Contains("Label [label \"挑战中\"]", GamePlayer.Show());

                Until(() => StageShell.Instance.m_FightingBoss);
                RoleDataManager.Me.DealDamage(null, RoleManager.Instance.MainHero(), 100000f, false);
                Until(() => !StageShell.Instance.IsStart);
                Player.Program.Command("click StageFailSoftTip/bg/btn_confirm");
                Until(() => StageShell.Instance.IsStart);
                Assert.False(stages.isAutoChallenge);
                string ready = GamePlayer.Show();
                Assert.Contains("Label [label \"挑战BOSS\"]", ready);
                Assert.DoesNotContain("killProgress", ready);

                Player.Program.Command("click FightWindow/ChallengeBossState/btn_challengeBoss");
                Assert.True(StageShell.Instance.m_PendingBoss);
                Assert.Contains("Label [label \"挑战中\"]", GamePlayer.Show());
            });
        }

        /// <summary>
        /// The settings popup from the fight tab sets white to be sold as it drops: the fast fight's
        /// white pieces come as gold, its green one goes into the bag.
        /// </summary>
        [Fact]
        public void AGradeSetToAutoSellIsSoldForGoldInsteadOfEnteringTheBag()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Player.Program.Command("click FightWindow/btn_setting");
                Player.Program.Command("click FightSettingPopup/bg/white");
                string popup = GamePlayer.Show();
                Assert.Matches("white \\[sprite \\]\\s+Label \\[label \"White\"\\]\\s+green", popup);
                Assert.Matches("green \\[sprite \\]\\s+Label \\[label \"Green\"\\]\\s+tick", popup);
                Player.Program.Command("click FightSettingPopup/bg/btn_confirm");
                Assert.DoesNotContain("FightSettingPopup", GamePlayer.Show());
                Assert.True(Singleton<IxdeZo.UI.GameSetting>.Instance.EquipAutoSellData[EquipColor.White]);

                HeroInfo hero = User.Me.CurHero;
                hero.CurMaxStage = 4;
                FensaVel.Guider.GuiderManager.Instance.RefreshUnlockedModules(4);
                int gold = hero.Gold;
                int bag = hero.BagEquipList.Count;
                JumpHelper.JumpTo("FastFightPopup");
                Player.Program.Command("click FastFightPopup/btn_purchase");
                Assert.Equal(gold + 2400 + 2 * 10, (int)hero.Gold);
                Assert.Equal(bag + 1, hero.BagEquipList.Count);
                Assert.Equal(EquipColor.Green, hero.BagEquipList[bag].EquipColor);
            });
        }

        /// <summary>
        /// The fight tab's fast fight is refused at stage 1; once play passes stage 4 the free one,
        /// then a paid one, each give the fast fight's earnings and the paid one takes a daily time.
        /// </summary>
        [Fact]
        public void FastFightButtonIsRefusedAtFirstThenFreeThenPaid()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Assert.Contains("快速战斗尚未开启！", GamePlayer.Do("click FightWindow/btn_fastFight"));
                PlayOn(() => FensaVel.Guider.GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.FastFight));

                HeroInfo hero = User.Me.CurHero;
                int gold = hero.Gold;
                Assert.Contains("label_value [label \"免费\"]", GamePlayer.Do("click FightWindow/btn_fastFight"));
                string free = GamePlayer.Do("click FastFightPopup/btn_purchase");
                Assert.Contains("popupTitle [label \"快速战斗\"]", free);
                Assert.Contains("今日剩余3次", free);
                Assert.True(hero.Gold > gold);
                gold = hero.Gold;
                string paid = GamePlayer.Do("click OfflineBonusPopup/btn_ok", "click FastFightPopup/btn_purchase");
                Assert.Contains("popupTitle [label \"快速战斗\"]", paid);
                Assert.Contains("今日剩余2次", paid);
                Assert.True(hero.Gold > gold);
            });
        }

        /// <summary>The fight tab's map button opens the stage map, whose back button returns to the fight tab.</summary>
        [Fact]
        public void MapButtonOpensTheMapAndItsBackReturnsToTheFight()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Player.Program.Command("click FightWindow/btn_map");
                Assert.Contains("label_sId [label \"第1关\"]", GamePlayer.Show());
                Player.Program.Command("click BigMapWindow/btn_back");
                string back = GamePlayer.Show();
                Assert.DoesNotContain("BigMapWindow", back);
                Assert.Contains("FightWindow", back);
            });
        }

        /// <summary>
        /// The team fight's window opens as the team enters the secret realm, with the hero's skill;
        /// its quit leaves the realm and it closes.
        /// </summary>
        [Fact]
        public void TeamFightWindowOpensInTheRealmAndItsQuitLeavesIt()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => StageShell.Instance.IsStart);
                SecretStageManager secret = Singleton<SecretStageManager>.Instance;
                secret.SelectTeamMate(new FriendInfo("mate", "Bob", HeroType.Warrior, 100, 1, System.DateTime.Now, 0, 0, 0));
                Assert.True(secret.StartSecret(secret.AllSecretInfoList[0]));
                Until(() => Singleton<MMUIManager>.Instance.IsWindowOpen("TeamFightWindow"));
                string shown = GamePlayer.Show();
                Assert.Contains("TeamFightWindow", shown);
                Assert.Matches("TeamFightWindow\\s+btn_skill1 \\[sprite \\]\\s+skillIcon \\[sprite 1\\]\\s+skillName \\[label \"Shield Bash\"\\]", shown);
                Assert.Equal(StageShell.StageType.Secret, StageShell.Instance.CurrentStageType);

                Player.Program.Command("click TeamFightWindow/btn_quit");
                Until(() => StageShell.Instance.CurrentStageType == StageShell.StageType.Normal);
                Assert.Equal(StageShell.StageType.Normal, StageShell.Instance.CurrentStageType);
                Assert.DoesNotContain("TeamFightWindow", GamePlayer.Show());
                Assert.Empty(RoleManager.Instance.FriendHeroes());
            });
        }

        /// <summary>
        /// The hero falls in a world boss fight: the fight ends with its result, and once that is
        /// closed no fail tip is left on screen.
        /// </summary>
        [Fact]
        public void AWorldBossFightEndedByAFallLeavesNoFailTip()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => StageShell.Instance.IsStart);
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
                Player.Program.Command("click CastleWindow/btn_worldBoss");
                GamePlayer.WaitFor(() => Singleton<MMUIManager>.Instance.IsWindowOpen("WorldBossWindow"));
                Player.Program.Command("click WorldBossWindow/btn_challenge");
                Player.Program.Command("click NormalMessagePopup/bg/btn_yes");
                Until(() => StageShell.Instance.m_FightingWorldBoss);
                RoleDataManager.Me.DealDamage(null, RoleManager.Instance.MainHero(), 100000f, false);
                // The reward shows a moment after the popup.
                GamePlayer.WaitFor(() => GamePlayer.Show().Contains("勇气精华"));
                Player.Program.Command("click WorldBossAttendRewardPopup/btn_quit");
                string shown = GamePlayer.Show();
                Assert.DoesNotContain("WorldBossAttendRewardPopup", shown);
                Assert.DoesNotContain("StageFailSoftTip", shown);
            });
        }
    }
}
