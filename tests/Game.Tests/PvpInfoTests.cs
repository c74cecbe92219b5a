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
    }
}
