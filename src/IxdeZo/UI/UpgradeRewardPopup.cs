/*
 * Popup that, when opened with an upgrade level, shows the hero's title and level cap before and
 * after that step, the pet slot change for early steps, any skill the step unlocks and the new
 * head frame, then plays a sound. LoadContent caches the child widgets by name. OnWindowOpen reads
 * the level from the open arguments and calls RefreshUI, which reads the upgrade manager and the
 * local data tables for the current hero.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class UpgradeRewardPopup : MMUIBaseWindow {

        UITexture bg;
        UILabel initialOccupation;
        UILabel currentOccupation;
        UILabel initialLimit;
        UILabel currentLimit;
        GameObject label_petSlot;
        UILabel initialSlot;
        UILabel currentSlot;
        GameObject label_unlockSkill;
        GameObject label_headFrame;
        UILabel label_skillName;
        UISprite skillIcon;
        UISprite headFrame;
        /// <summary>
        /// Step reached, taken from the open arguments; it keeps its previous value when the key is
        /// absent.
        /// </summary>
        int upgradeLevel;

        public AudioSource Sound;

        public override void OnInitialize()
        {
            base.OnInitialize();
        }

        public override void LoadContent()
        {
            bg = MMUIHelper.FindDeepChild<UITexture>(gameObject, "bg");
            initialOccupation = MMUIHelper.FindDeepChild<UILabel>(gameObject, "initialOccupation");
            currentOccupation = MMUIHelper.FindDeepChild<UILabel>(gameObject, "currentOccupation");
            initialLimit = MMUIHelper.FindDeepChild<UILabel>(gameObject, "initialLimit");
            currentLimit = MMUIHelper.FindDeepChild<UILabel>(gameObject, "currentLimit");
            label_petSlot = MMUIHelper.FindDeepChild(gameObject, "label_petSlot").gameObject;
            initialSlot = MMUIHelper.FindDeepChild<UILabel>(gameObject, "initialSlot");
            currentSlot = MMUIHelper.FindDeepChild<UILabel>(gameObject, "currentSlot");

            label_skillName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_skillName");
            skillIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "skillIcon");
            headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
            label_unlockSkill = MMUIHelper.FindDeepChild(gameObject, "label_unlockSkill").gameObject;
            label_headFrame = MMUIHelper.FindDeepChild(gameObject, "label_headFrame").gameObject;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            //初始化UpgradeLevel数据
            if (hash.Contains("UpgradeLevel"))
            {
                // The value goes through ToString first, so it may arrive as a number or a numeric
                // string; anything else makes int.Parse throw.
                upgradeLevel = int.Parse(hash["UpgradeLevel"].ToString());
            }

            RefreshUI();
            Sound.Play();
        }

        void RefreshUI()
        {
            // upgradeLevel must be at least 1, or initialLevel becomes -1 and the max level list
            // lookup below fails.
            int initialLevel = upgradeLevel - 1;
            // Titles are looked up at level 2n-1 of each step: for upgradeLevel 3 the old title
            // uses 3 and the new one uses 5.
            initialOccupation.text = Singleton<UpgradeManager>.Instance.GetHeroNickName(User.Me.CurHero.HeroType, 2 * initialLevel - 1);
            currentOccupation.text = Singleton<UpgradeManager>.Instance.GetHeroNickName(User.Me.CurHero.HeroType, 2 * upgradeLevel - 1);

            initialLimit.text = MonoSingleton<LocalData>.Instance.UpgradeMaxLevelList[initialLevel].MaxLevel.ToString();
            currentLimit.text = MonoSingleton<LocalData>.Instance.UpgradeMaxLevelList[upgradeLevel].MaxLevel.ToString();

            // Pet slot rows appear only when upgradeLevel is 2 or less and show a slot count one
            // higher: step 2 shows 2 going to 3.
            if (upgradeLevel > 2)
            {
                label_petSlot.SetActive(false);
            }
            else
            {
                label_petSlot.SetActive(true);
                initialSlot.text = upgradeLevel.ToString();
                currentSlot.text = (upgradeLevel + 1).ToString();
            }
            // The reward entry is matched on the same 2n-1 level as the new title, among the
            // reward labels of the current hero type.
            HeroTypeRewadLabel skilllabel = Singleton<UpgradeManager>.Instance.HeroTypeRewardLabelDic[User.Me.CurHero.HeroType].Find(t => t.Level == 2 * upgradeLevel - 1);
            SkillInfo skill = skilllabel.RewardSkill;
            // With a skill row the background is made taller and the head frame row moves down
            // below it; without one the panel shrinks and the frame row moves up into the freed
            // space.
            if (skill != null)
            {
                label_unlockSkill.gameObject.SetActive(true);
                bg.height = 730;

                skillIcon.spriteName = SkillUIUtil.GetSkillIconSprite(skill);
                label_skillName.text = skill.SkillName;
                label_headFrame.transform.localPosition = new Vector3(-226f, -126f, 0);
            }
            else
            {
                label_unlockSkill.SetActive(false);
                bg.height = 605;
                label_headFrame.transform.localPosition = new Vector3(-226f, 18f, 0);
            }
            // The head frame is chosen from the step reached, not from the 2n-1 level.
            headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(upgradeLevel);

        }
    }
}
