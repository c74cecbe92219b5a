using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class SkillsTests
    {
        static string Boot()
        {
            GamePlayer.BootInProcess();
            return Player.Program.Command("wait 6");
        }

        [Fact]
        public void SkillWindowOpensOnceUnlockedAndLevelsASkillWithHonour()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                JumpHelper.JumpTo("SkillWindow");
                Player.Program.Command("wait 0.1");
                string shown = Player.Program.Command("show");
                Assert.Contains("技能尚未开启！", shown);
                Assert.DoesNotContain("SkillWindow", shown);

                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Skill);
                JumpHelper.JumpTo("SkillWindow");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("label_sTitle [label \"Shield Bash  Lv1\"]", shown);
                Assert.Contains("label_honour [label \"50\"]", shown);
                Assert.Matches("skill2\\s+locked", shown);

                // Too little honour: the code's message, and the skill stays at Lv1.
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                shown = Player.Program.Command("show");
                Assert.Contains("荣誉不足！", shown);
                Assert.Equal(1, (int)User.Me.CurHero.SkillSlotInfo[1].CurrentLevel);

                // Enough honour, but a skill may not pass the hero's level.
                User.Me.CurHero.CurrentHonour = 60;
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                Assert.Contains("技能等级不能超过人物等级", Player.Program.Command("show"));
                Assert.Equal(60, (int)User.Me.CurHero.CurrentHonour);

                User.Me.CurHero.CurLevel = 2;
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                shown = Player.Program.Command("show");
                Assert.Contains("label_sTitle [label \"Shield Bash  Lv2\"]", shown);
                Assert.Contains("label_honour [label \"80\"]", shown);
                Assert.Contains("label_honour [label \"10\"]", shown);
            });
        }
    }
}
