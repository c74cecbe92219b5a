/*
 * Drives the skill and talent windows in a fresh in-process game. Each window is refused until its
 * module joins the guide manager's unlocked list, and is then opened with JumpHelper. The skill
 * test levels skill 1 past two refusals, too little honour and then a skill level above the
 * hero's. The talent test makes talent 1 from ten fragments in the book, opens its page, equips it
 * in slot 1 and returns to the choice from its detail page. Each click is followed by a short wait
 * before show reads the screen.
 */
using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using Xunit;

namespace Game.Tests
{
    public class SkillsTests
    {
        /// <summary>
        /// Boots the game and returns what six seconds of waiting printed.
        /// </summary>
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
                // Before the unlock, the jump shows a message and opens no window.
                JumpHelper.JumpTo("SkillWindow");
                Player.Program.Command("wait 0.1");
                string shown = Player.Program.Command("show");
                Assert.Contains("技能尚未开启！", shown);
                Assert.DoesNotContain("SkillWindow", shown);

                // Adding Skill to the unlocked list is what lets the next jump open the window.
                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Skill);
                JumpHelper.JumpTo("SkillWindow");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("label_sTitle [label \"Shield Bash  Lv1\"]", shown);
                Assert.Contains("label_honour [label \"50\"]", shown);
                // skill2 is listed under its locked state.
                Assert.Matches("skill2\\s+locked", shown);

                // Too little honour: the code's message, and the skill stays at Lv1.
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                shown = Player.Program.Command("show");
                Assert.Contains("荣誉不足！", shown);
                // At 50 honour the upgrade is refused and slot 1 stays at level 1.
                Assert.Equal(1, (int)User.Me.CurHero.SkillSlotInfo[1].CurrentLevel);

                // Enough honour, but a skill may not pass the hero's level.
                User.Me.CurHero.CurrentHonour = 60;
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                Assert.Contains("技能等级不能超过人物等级", Player.Program.Command("show"));
                // A refusal for level takes none of the 60 honour.
                Assert.Equal(60, (int)User.Me.CurHero.CurrentHonour);

                // At hero level 2 the skill may rise to level 2.
                User.Me.CurHero.CurLevel = 2;
                Player.Program.Command("click SkillWindow/skillPanel/skill1/unlocked/equiped/btn_upgrade");
                Player.Program.Command("wait 0.1");
                shown = Player.Program.Command("show");
                Assert.Contains("label_sTitle [label \"Shield Bash  Lv2\"]", shown);
                Assert.Contains("label_honour [label \"80\"]", shown);
                Assert.Contains("label_honour [label \"10\"]", shown);
            });
        }

        [Fact]
        public void GeniusBookMakesATalentFromFragmentsAndTheSlotEquipsIt()
        {
            GamePlayer.InFreshGame(static () =>
            {
                Boot();
                JumpHelper.JumpTo("GeniusWindow");
                Player.Program.Command("wait 0.1");
                string shown = Player.Program.Command("show");
                Assert.Contains("天赋尚未开启！", shown);
                Assert.DoesNotContain("GeniusWindow", shown);

                Singleton<GuiderManager>.Instance.UnlockedModuleList.Add(ModuleEnum.Genius);
                // Ten fragments of talent 1 are what the book asks for to make it, shown as 10/10
                // below.
                User.Me.CurHero.AddGeniusFrag(1, 10);
                JumpHelper.JumpTo("GeniusWindow");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("btn_selectGenius", shown);
                // The second talent slot stays locked until one rebirth.
                Assert.Contains("des [label \"转生1次后解锁\"]", shown);

                // The book: talent 1 has its 10 fragments and can be made; talent 3 cannot.
                Player.Program.Command("click GeniusWindow/btn_allGenius");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("detail [label \"10/10\"]", shown);
                Assert.Contains("label_detail [label \"合成\"]", shown);
                Assert.Contains("detail [label \"0/20\"]", shown);
                // The detail button of a talent with all its fragments makes it. The fragments
                // drop to 0 and the hero owns one talent.
                Player.Program.Command("click GeniusHandBookWindow/geniusPanel/itemParent/GeniusBookSingle(Clone)/btn_detail");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("label_gTitle [label \"Magic Strength  1级\"]", shown);
                Assert.Contains("label_owned [label \"已拥有\"]", shown);
                Assert.Equal(0, (int)User.Me.CurHero.GeniusFragList[1]);
                Assert.Single(User.Me.CurHero.GeniusList);

                // A made talent opens its page: no fragments for the next level, so no level-up button.
                Player.Program.Command("click GeniusHandBookWindow/geniusPanel/itemParent/GeniusBookSingle(Clone)/btn_detail");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("GeniusGeneratePopup", shown);
                Assert.Contains("label_tips [label \"关卡——第1关\"]", shown);
                Assert.Contains("label_tips [label \"商城——天赋抽取\"]", shown);
                // No fragments are held for level 2, so the popup shows no generate button.
                Assert.DoesNotContain("btn_generate", shown);
                Player.Program.Command("click GeniusGeneratePopup/bg/btn_close");

                // Back to the slots: the empty slot lists the new talent, and choosing it equips it.
                Player.Program.Command("click GeniusHandBookWindow/btn_back");
                Player.Program.Command("click GeniusWindow/bg/slot1/unlocked/empty/btn_selectGenius");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("ChooseGeniusPopup", shown);
                Assert.Contains("label_choose [label \"装备\"]", shown);
                Player.Program.Command("click ChooseGeniusPopup/bg/contentPanel/itemParent/ChangeGeniusItem/equiped/btn_choose");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.DoesNotContain("ChooseGeniusPopup", shown);
                // The slot must hold the very object from the talent list, not an equal copy.
                Assert.Same(User.Me.CurHero.GeniusList[0], User.Me.CurHero.GeniusSlotInfo[1]);
                // The pattern follows slot1 through its unlocked and equiped states to the
                // talent's icon and title.
                Assert.Matches("slot1\\s+unlocked\\s+equiped\\s+geIcon \\[sprite tf_1\\][\\s\\S]*label_gTitle \\[label \"Magic Strength  1级\"\\]", shown);

                // The equipped talent's page, and its change button back to the choice with the talent to take out.
                Player.Program.Command("click GeniusWindow/bg/slot1/unlocked/equiped/geIcon");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.Contains("label_title [label \"Magic Strength  1级\"]", shown);
                Player.Program.Command("click GeniusDetailPopup/bg/content_top/btn_change");
                Player.Program.Command("wait 0.2");
                shown = Player.Program.Command("show");
                Assert.DoesNotContain("GeniusDetailPopup", shown);
                // For a talent already equipped, the choice offers to take it out rather than
                // equip.
                Assert.Contains("label_choose [label \"卸下\"]", shown);
            });
        }
    }
}
