using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class PvpInfoTests
    {
        /// <summary>
        /// The skill window's unlock button: the skills the hero lacks with their conditions; an
        /// unlock refused while the honour is short, then done once it is there.
        /// </summary>
        [Fact]
        public void UnlockSkillShowsConditionsAndUnlocksOnceMet()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Skill);
                JumpHelper.JumpTo("SkillWindow");
                Player.Program.Command("wait 0.2");
                Player.Program.Command("click SkillWindow/bottomBtn/btn_unlock");
                Player.Program.Command("wait 0.2");
                string shown = GamePlayer.Show();
                Assert.Contains("label_title [label \"荣誉Lv1 (0/100)\"]", shown);
                Assert.Contains("label_title [label \"荣誉(0/300) 、进阶1\"]", shown);

                // Whirlwind, first in the list, wants 100 honour: with 50 the unlock is refused.
                User.Me.CurHero.CurrentHonour = 50;
                Player.Program.Command("click UnlockSkillPopup/bg/contentPanel/itemParent/UnlockSkillItem/btn_unlock");
                Player.Program.Command("wait 0.1");
                Assert.Contains("解锁条件未达成", GamePlayer.Show());
                Assert.DoesNotContain(User.Me.CurHero.SkillList, s => s.Id == 2);
                Assert.Equal(50, (int)User.Me.CurHero.CurrentHonour);

                User.Me.CurHero.CurrentHonour = 150;
                Player.Program.Command("click UnlockSkillPopup/bg/contentPanel/itemParent/UnlockSkillItem/btn_unlock");
                Player.Program.Command("wait 0.1");
                shown = GamePlayer.Show();
                Assert.Contains(User.Me.CurHero.SkillList, s => s.Id == 2);
                Assert.Equal(50, (int)User.Me.CurHero.CurrentHonour);
                Assert.DoesNotContain("Whirlwind", shown.Substring(shown.IndexOf("UnlockSkillPopup")));
                Assert.Contains("Holy Charge", shown);
            });
        }
    
        static string OpponentJson(string hpBonus)
        {
            return "{\"CurRankLevel\":\"4\",\"HeroUUID\":\"u2\",\"CurLevel\":\"20\",\"Name\":\"Rival\",\"HeroType\":\"Knight\",\"UpgradeLevel\":\"3\","
                + "\"Likability\":\"0\","
                + "\"GeniusData\":{\"GeniusData\":[],\"GeniusSlotData\":[]},"
                + "\"AttriData\":{\"Strength\":\"10\",\"Spirit\":\"0\",\"Intelligence\":\"0\",\"Agility\":\"0\",\"Stamina\":\"10\",\"Luck\":\"0\"},"
                + "\"EquipData\":[],"
                + "\"SkillData\":{\"SkillData\":[{\"ID\":1,\"CurrentLevel\":3,\"IsSelect\":true},{\"ID\":2,\"CurrentLevel\":1,\"IsSelect\":false}],\"SkillSlotData\":[{\"SlotID\":1,\"SkillID\":1}]},"
                + "\"RefineData\":[],\"FashionData\":[],\"ArtifactData\":[],\"HeroDungeonData\":[],"
                + "\"HeroPetSlotData\":\"[]\",\"JewelData\":\"[]\","
                + "\"GuildData\":{\"HPbonusValue\":\"" + hpBonus + "\",\"DMGbonusValue\":\"0\"}}";
        }

        /// <summary>
        /// Another player's hero from the server's record: only its selected skills fight, its
        /// advance counts by halves, the guild bonus raises its life, and a teammate's strength
        /// is scaled by the likability.
        /// </summary>
        [Fact]
        public void OpponentAndTeammateHeroesFromTheServerRecord()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                PvpHeroInfo plain = new PvpHeroInfo(User.Me.CurHero);
                plain.RefreshPVPData(LitJson.JsonMapper.ToObject(OpponentJson("0")));
                PvpHeroInfo boosted = new PvpHeroInfo(User.Me.CurHero);
                boosted.RefreshPVPData(LitJson.JsonMapper.ToObject(OpponentJson("0.5")));

                Assert.Equal("PVPEnemy_Knight", boosted.RoleName);
                Assert.Equal(2, boosted.UpgradeLevel);
                Assert.Equal(new[] { 1 }, boosted.MySkillList.ConvertAll(s => s.SkillID));
                Assert.Same(boosted.SkillList.Find(s => s.Id == 1), boosted.SkillSlotInfo[1]);
                Assert.Equal(plain.FinalAttribute.HP * 1.5f, boosted.FinalAttribute.HP, 3);

                TeamPlayerInfo mate = new TeamPlayerInfo(User.Me.CurHero);
                mate.RefreshTeamData(LitJson.JsonMapper.ToObject(OpponentJson("0")));
                Assert.Equal(plain.FinalFLAttribute.Strength * LikabilityHelper.LikabilityToPro(0), mate.FinalFLAttribute.Strength, 3);
                Assert.True(mate.FinalAttribute.HP < plain.FinalAttribute.HP);
            });
        }

        /// <summary>
        /// The team dungeon's manager through its Lua wrapper: leaving a fight that won a layer
        /// leads to the rewards, leaving one that won nothing does not.
        /// </summary>
        [Fact]
        public void LeavingATeamFightLeadsToTheRewardsOnlyAfterAWonLayer()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                SecretStageManager manager = Singleton<SecretStageManager>.Instance;
                int shown = 0;
                manager.ShowJumpToReward = () => shown++;
                XLua.LuaEnv env = IxdeZo.Lua.LuaBehavManager.Instance.SharedLuaEnv;
                env.Global.Set("secret", manager);
                env.Global.Set("area", manager.AllSecretInfoList[0]);

                env.DoString("secret:GoSecretFight(area)");
                env.DoString("secret:QuitSecret()");
                Assert.Equal(0, shown);
                Assert.Equal(0, manager.CurrentSecretInfo.ID);

                env.DoString("secret:GoSecretFight(area)");
                manager.OnSecretBossClear();
                env.DoString("secret:QuitSecret()");
                Assert.Equal(1, shown);
                Assert.Equal(1, (int)manager.AllSecretInfoList[0].CurrentLayer);
                Assert.Equal(0, (int)manager.LastTimeSecretInfo.CurrentLayer);
            });
        }

        /// <summary>
        /// The stage fight from the start: when its boss comes, the boss intro shows the boss's
        /// title and name, and closes itself after 2.5 seconds.
        /// </summary>
        [Fact]
        public void BossIntroShowsTheStageBossAndClosesItself()
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();
            for (int i = 0; i < 600; i++)
            {
                commands.Add("wait 0.25");
                commands.Add("show");
            }
            string[] screens = GamePlayer.Run(GamePlayer.NewSaveFolder(), commands.ToArray()).Split("UIRoot");
            int first = System.Array.FindIndex(screens, t => t.Contains("BossShowPopup"));
            Assert.True(first > 0, "no boss intro");
            // The first intro's screens (a later stage's boss brings its own).
            int last = first;
            while (last + 1 < screens.Length && screens[last + 1].Contains("BossShowPopup"))
                last++;
            Assert.Contains(screens, t => t.Contains("boss_title [label \"Lord of the Caves\"]") && t.Contains("boss_name [label \"Goblin King\"]"));
            // Seen for 2.25 to 2.75 seconds: it closes itself at 2.5.
            Assert.InRange(last - first + 1, 9, 11);
        }
}
}
