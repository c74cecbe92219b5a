/*
 * Exercises the fight directly: skill buttons and auto-skill against the hero's cooldowns, life
 * bars and floating damage texts, a monster's death and recycling, a lost boss fight, and Lua
 * access to the stage shell and the monster tables. Tests boot the game, advance play through
 * Until in 0.1 s steps, and reach roles through RoleManager and RoleDataManager. They mix direct
 * calls with click commands and GamePlayer.Show dumps.
 */
using System.Linq;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using UHUD;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The fight's skill buttons, auto-skill, HUD (life bars and damage texts), and the rules of
    /// its roles: the skill AI's order, a death recycled once, the loss.
    /// </summary>
    public class FightHudTests
    {
        /// <summary>Runs the game, a tenth of a second at a time, until done (at most 20 seconds of play).</summary>
        static void Until(System.Func<bool> done)
        {
            // done is checked before every step, so Until returns at once when it is already true.
            // After 200 steps it returns without failing and leaves reporting to the caller's
            // asserts.
            for (int i = 0; i < 200 && !done(); i++)
                Player.Program.Command("wait 0.1");
        }

        /// <summary>Boots the game, and gives its running hero the knight's first two skills (in the slots, as the fight reads them).</summary>
        static Hero BootWithSkills()
        {
            GamePlayer.BootInProcess();
            Until(() => StageShell.Instance.IsStart);
            Hero hero = RoleManager.Instance.MainHero();
            foreach (int id in new[] { 1, 2 })
            {
                // Each id goes two places: the user's slot info, which the buttons read, and a new
                // RoleSkillData in the running hero's behavior skills. The loop order makes skill
                // 1 the first entry in that list and skill 2 the second.
                User.Me.CurHero.SkillSlotInfo[id] = Singleton<SkillManager>.Instance.AllSkillList.Find(s => s.Id == id);
                RoleSkillData skill = new RoleSkillData();
                skill.Init(new RoleSkillBaseData(MonoSingleton<LocalData>.Instance.SkillDataList.Find(s => s.ID == id), 1));
                hero.RoleBehaviorData.Skills.Add(skill);
            }
            return hero;
        }

        [Fact]
        public void SkillButtonCastsItsSkillStartsTheCooldownAndIsRefusedWhileItRuns()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Hero hero = BootWithSkills();
                // Loads the button prefab and parents it under the first UIRoot, named BtnSkill so
                // that "click BtnSkill" can find it.
                GameObject button = Object.Instantiate(Resources.Load<GameObject>("UI/Fight/BtnSkill"));
                button.name = "BtnSkill";
                button.transform.SetParent(UIRoot.list[0].transform, false);
                button.GetComponent<IxdeZo.UI.BtnSkillUI>().SetSkillInfo(User.Me.CurHero.SkillSlotInfo[1]);
                RoleSkillData skill = RoleDataManager.Me.Skills.Find(s => s.SkillBaseData.SkillID == 1);

                // One click casts the skill and starts its cooldown at 8 s, checked to one
                // decimal. The button shows the skill name and a 7.9 countdown.
                Player.Program.Command("click BtnSkill");
                Assert.True(hero.IsCastingSkill());
                Assert.Equal(8f, skill.SkillCDRemain, 1);
                string shown = GamePlayer.Show();
                Assert.Contains("skillName [label \"Shield Bash\"]", shown);
                Assert.Contains("skillCD [label \"7.9\"]", shown);

                // After 1 s the cast has ended but the cooldown is still running. A second click
                // casts nothing, the cooldown keeps falling, and TriggerSkill returns false.
                Player.Program.Command("wait 1");
                float left = skill.SkillCDRemain;
                Player.Program.Command("click BtnSkill");
                Assert.False(hero.IsCastingSkill());
                Assert.True(skill.SkillCDRemain < left);
                Assert.False(hero.TriggerSkill(skill));
            });
        }

        [Fact]
        public void AutoSkillCastsTheFirstReadySkillInOrderAndStopsWhenOff()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Hero hero = BootWithSkills();
                RoleSkillData first = hero.RoleBehaviorData.Skills[0];
                RoleSkillData second = hero.RoleBehaviorData.Skills[1];
                // Waits for a live enemy so that auto-skill has a target.
                Until(() => hero.Enemy != null && hero.Enemy.RoleBehaviorData.ALive);

                // With both skills ready, auto-skill is expected to cast the first one in list
                // order while the second stays at 0, then cast the second one later. At that point
                // the second has more cooldown left than the first.
                StageShell.Instance.EnableAutoSkill();
                Until(() => first.SkillCDRemain > 0f);
                Assert.True(first.SkillCDRemain > 0f);
                Assert.Equal(0f, second.SkillCDRemain);
                Until(() => second.SkillCDRemain > 0f);
                Assert.True(second.SkillCDRemain > first.SkillCDRemain);

                // After auto-skill is switched off, both cooldowns are reset to 0, and a second of
                // play must not start either of them again.
                StageShell.Instance.DisableAutoSkill();
                first.SkillCDRemain = second.SkillCDRemain = 0f;
                Player.Program.Command("wait 1");
                Assert.Equal(0f, first.SkillCDRemain);
                Assert.Equal(0f, second.SkillCDRemain);
            });
        }

        [Fact]
        public void LifeBarsFollowTheirRolesAndDamageTextsFloatUpAndFade()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => RoleManager.Instance.Monsters().Any());
                Monster monster = RoleManager.Instance.Monsters().First();
                ULifeBar bar = Object.FindObjectsOfType<ULifeBar>().First(b => b.Role == monster);
                // Stops the monster AI so that only the manual move of 2 units along x changes the
                // monster's position. The bar's anchored x must then grow.
                StageShell.Instance.StopMonsterAI();
                Player.Program.Command("wait 0.1");
                Vector2 before = bar.Rect.anchoredPosition;
                monster.transform.position += new Vector3(2f, 0f, 0f);
                Player.Program.Command("wait 0.1");
                Assert.True(bar.Rect.anchoredPosition.x > before.x);

                float ratio = bar.Bar.fillAmount;
                // Dealing 30 damage lowers the bar's fill and creates a UText tied to the monster.
                // Its YCountervail grows as the text floats, and after 2 s that text object is
                // gone from the scene.
                RoleDataManager.Me.DealDamage(RoleManager.Instance.MainHero(), monster, 30f, false);
                Player.Program.Command("wait 0.1");
                Assert.True(bar.Bar.fillAmount < ratio);
                UText text = Object.FindObjectsOfType<UText>().First(t => t.RoleCpt == monster);
                float rise = text.YCountervail;
                Player.Program.Command("wait 0.3");
                Assert.True(text.YCountervail > rise);
                Player.Program.Command("wait 2");
                Assert.DoesNotContain(Object.FindObjectsOfType<UText>(), t => t.RoleCpt == monster && t.Tex == text.Tex && t == text);
            });
        }

        [Fact]
        public void ADeadRoleIsRecycledOnceAndItsBarHides()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => RoleManager.Instance.Monsters().Any());
                Monster monster = RoleManager.Instance.Monsters().First();
                ULifeBar bar = Object.FindObjectsOfType<ULifeBar>().First(b => b.Role == monster);
                // The damage is far above the monster's life. Dead is then called twice, and after
                // 2 s and an explicit Recycle, the monster and its bar are inactive and no longer
                // listed.
                RoleDataManager.Me.DealDamage(RoleManager.Instance.MainHero(), monster, 100000f, false);
                monster.Dead();
                monster.Dead();
                Player.Program.Command("wait 2");
                monster.Recycle();
                Assert.False(monster.gameObject.activeSelf);
                Assert.False(bar.gameObject.activeSelf);
                Assert.DoesNotContain(monster, RoleManager.Instance.Monsters());

                IxdeZo.DataInterface.IRoleBehaviorData data = monster.RoleBehaviorData;
                // Two CreateRole calls with the same data return two distinct objects.
                GameObject a = RoleManager.Instance.CreateRole(data);
                GameObject b = RoleManager.Instance.CreateRole(data);
                Assert.NotSame(a, b);
            });
        }

        [Fact]
        public void TheHeroFallingLosesTheBossChallengeAndTheStageStays()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => StageShell.Instance.IsStart);
                StageManager stages = Singleton<StageManager>.Instance;
                // StartBossFight puts the stage into PrepairForBoss, and then the hero is killed
                // with a null source.
                StageShell.Instance.StartBossFight();
                Assert.Equal(StageState.PrepairForBoss, Singleton<StageStateManager>.Instance.CurStageState);
                Hero hero = RoleManager.Instance.MainHero();
                RoleDataManager.Me.DealDamage(null, hero, 100000f, false);
                // Once the shell stops, a fail tip is shown. Confirming it closes the tip,
                // auto-challenge stays off, and both the current and the best stage stay at 1. The
                // shell then restarts in the Normal state with a live hero.
                Until(() => !StageShell.Instance.IsStart);
                Assert.Contains("label_tip [label \"挑战失败！", GamePlayer.Show());
                Player.Program.Command("click StageFailSoftTip/bg/btn_confirm");
                Assert.DoesNotContain("StageFailSoftTip", GamePlayer.Show());
                Assert.False(stages.isAutoChallenge);
                Assert.Equal(1, stages.CurrentStageID);
                Assert.Equal(1, (int)User.Me.CurHero.CurMaxStage);
                Until(() => StageShell.Instance.IsStart);
                Assert.Equal(StageState.Normal, Singleton<StageStateManager>.Instance.CurStageState);
                Assert.True(RoleManager.Instance.MainHero().RoleBehaviorData.ALive);
            });
        }

        [Fact]
        public void LuaReachesTheStageAndTheMonsterTablesAndAChallengeStopsInvasions()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Until(() => StageShell.Instance.IsStart);
                // Publishes the shell and the two managers as globals in the shared Lua
                // environment, so the Lua calls below act on these same instances.
                XLua.LuaEnv env = IxdeZo.Lua.LuaBehavManager.Instance.SharedLuaEnv;
                env.Global.Set("shell", StageShell.Instance);
                env.Global.Set("monsters", Singleton<MonsterManager>.Instance);
                env.Global.Set("skills", Singleton<MonsterSkillManager>.Instance);
                // Before any boss fight the shell can be invaded. StartSecretBossFight called from
                // Lua is expected to leave no secret boss pending.
                Assert.Equal(true, env.DoString("return shell:CanBeInvaded()")[0]);
                env.DoString("shell:StartSecretBossFight()");
                Assert.False(StageShell.Instance.m_PendingSecretBoss);

                // StartBossFight called from Lua turns invasion off and sets PendingBoss. The
                // monster and skill tables are then read back from DoString's first result as C#
                // objects.
                env.DoString("shell:StartBossFight()");
                Assert.Equal(false, env.DoString("return shell:CanBeInvaded()")[0]);
                Assert.Equal(true, env.DoString("return shell.PendingBoss")[0]);
                Assert.Equal("Goblin King", ((MonsterInfo)env.DoString("return monsters:GetMonsterCopyByID(101)")[0]).ShowName);
                Assert.Equal("Goblin Stomp", ((System.Collections.Generic.Dictionary<int, MonsterSkillInfo>)env.DoString("return skills.MSkillDic")[0])[11].Name);
            });
        }
    }
}
