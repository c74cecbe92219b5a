using System.IO;
using System.Linq;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The stage fight that starts with the game: waves, the boss, the win that opens the next
    /// stage; a dead role is recycled once; a skill refuses while its cooldown runs.
    /// </summary>
    public class FightTests
    {
        [Fact]
        public void StageFightFromTheStartIsWonAndTheNextStageOpens()
        {
            string save = GamePlayer.NewSaveFolder();
            GamePlayer.Run(save, "wait 110");
            string hero = System.Text.Json.JsonDocument.Parse(File.ReadAllText(Path.Combine(save, "PlayerPrefs.json"))).RootElement.GetProperty("User_CurHero").GetString();
            Assert.Contains("\"CurMaxStage\":2", hero);

            string menu = GamePlayer.Run(save, "wait 3", "show");
            Assert.Contains("label_gold [label \"1100\"]", menu);
            Assert.Contains("expLabel [label \"经验 50/100\"]", menu);
        }

        [Fact]
        public void DeadMonsterIsRecycledOnceAndSkillRefusesDuringCooldown()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                for (int i = 0; i < 30 && !(StageShell.Instance.IsStart && RoleManager.Instance.Monsters().Any()); i++)
                    Player.Program.Command("wait 1");
                Hero hero = RoleManager.Instance.MainHero();
                Assert.NotNull(hero);
                Assert.True(hero.Pets[1].gameObject.activeSelf);
                StageShell.Instance.StopHeroAI();

                Monster monster = RoleManager.Instance.Monsters().First();
                monster.RoleData.TakeDamage(monster.RoleData.CurHP);
                monster.Dead();
                monster.Dead();
                Player.Program.Command("wait 3");
                monster.Recycle();
                Assert.False(monster.gameObject.activeSelf);
                Assert.DoesNotContain(monster, RoleManager.Instance.Monsters());
                string name = monster.RoleBehaviorData.RoleName;
                IxdeZo.DataInterface.IRoleBehaviorData[] same = Enumerable.Range(0, 40).SelectMany(i => RoleDataManager.Me.GiveMeSomeMonster()).Where(m => m.RoleName == name).Take(2).ToArray();
                GameObject first = RoleManager.Instance.CreateRole(same[0]);
                GameObject second = RoleManager.Instance.CreateRole(same[1]);
                Assert.Same(monster.gameObject, first);
                Assert.NotSame(first, second);

                RoleSkillData skill = new RoleSkillData();
                skill.Init(new RoleSkillBaseData(MonoSingleton<LocalData>.Instance.SkillDataList[0], 1));
                Assert.True(hero.TriggerSkill(skill));
                Assert.True(skill.SkillCDRemain > 0f);
                Assert.False(hero.TriggerSkill(skill));
            });
        }
    }
}
