/*
 * Two UI pieces that read upgrade and reborn state from UpgradeManager and the current hero, then
 * copy it into NGUI widgets. IntroPageUI finds its labels and reward-skill child once in Awake.
 * Until a caller invokes RefreshUI, those widgets keep whatever they already held; that refresh
 * also moves two labels depending on whether a reward skill exists. RebornPopup is a window whose
 * child references are found in LoadContent. Its OnWindowOpen takes an optional reward from the
 * open arguments, refreshes the widgets, clears the pending reborn flag and plays a sound.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class IntroPageUI : MonoBehaviour
    {
        UILabel Label1;
        UILabel Label2;
        UILabel label_detail;

        GameObject rewardSkill;

        void Awake()
        {
            // Child references are resolved in Awake so they exist before any outside call to
            // RefreshUI, which uses them without null checks.
            LoadContent();
        }

        void Start()
        {
            
        }

        void Update()
        {

        }

        private void LoadContent()
        {
            Label1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "Label1");
            Label2 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "Label2");
            label_detail = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_detail");
            rewardSkill = MMUIHelper.FindDeepChild(gameObject, "rewardSkill").gameObject;
        }


        /// <summary>
        /// RefreshSkill is the only step that moves widgets; the other three only set text, so
        /// their relative order does not change the result.
        /// </summary>
        public void RefreshUI()
        {
            RefreshSkill();
            RefreshLabel1();
            RefreshUpgradeLabel();
            RefreshRewardLabel();
        }

        private void RefreshSkill()
        {
            // A reward skill that is null, or whose Id is zero or below, counts as no reward
            // skill.
            if (UpgradeManager.Instance.CurrentRewardSkill == null || UpgradeManager.Instance.CurrentRewardSkill.Id <= 0)
            {
                // With no skill, both labels move up into the space the hidden skill widget would
                // use. In both layouts Label2 sits 33 units above label_detail.
                label_detail.transform.localPosition = new Vector3(0f, 3f, 0f);
                Label2.transform.localPosition = new Vector3(0f, 36f, 0f);
                rewardSkill.SetActive(false);
            }
            else
            {
                // With a skill, both labels drop by 147 units (3 to -144, 36 to -111) to make room
                // for the skill widget. That widget is then given the skill to display.
                label_detail.transform.localPosition = new Vector3(0f, -144f, 0f);
                Label2.transform.localPosition = new Vector3(0f, -111f, 0f);
                rewardSkill.SetActive(true);
                rewardSkill.GetComponent<UpgradeRewardSkillReward>().SetSkillInfo(UpgradeManager.Instance.CurrentRewardSkill);
            }
        }

        private void RefreshLabel1()
        {
            string content = string.Empty;

            string resName = string.Empty;
            switch (User.Me.CurHero.HeroType)
            {
                case HeroType.Knight:
                    resName = "KnightDes";
                    break;
                case HeroType.Warrior:
                    resName = "WarriorDes";
                    break;
                case HeroType.Archer:
                    resName = "ArcherDes";
                    break;
                case HeroType.Mage:
                    resName = "MageDes";
                    break;
            }

            // Label1 becomes the hero nickname and the reward label on two lines, joined by CRLF.
            content += UpgradeManager.Instance.CurrentHeroNickName;
            content += "\r\n";
            content += UpgradeManager.Instance.CurrentHeroRewardLabel;
            Label1.text = content;
        }

        private void RefreshRewardLabel()
        {
            string content = string.Empty;

            // Each reward entry gets its own line, including a trailing CRLF after the last; an
            // empty list leaves the label empty.
            foreach (var reward in UpgradeManager.Instance.RewardLabelList)
            {
                content += reward;
                content += "\r\n";
            }
            label_detail.text = content; ;
        }

        private void RefreshUpgradeLabel()
        {
            // Any target type other than Upgrade shows the reborn text.
            if (UpgradeManager.Instance.TargetType == UpgradeType.Upgrade)
            {
                Label2.text = Localization.Get("upgradeAbility"); ;
            }
            else
            {
                Label2.text = Localization.Get("rebornAbility");
            }
        }
    }

    public class RebornPopup : MMUIBaseWindow
    {
        UITexture bg;
        UILabel Occupation;
        GameObject label_petSlot;
        UILabel initialSlot;
        UILabel currentSlot;
        GameObject label_unlockGenius;
        RewardGeniusItemUI GeniusIcon;

        int rebornLevel;
        /// <summary>
        /// Kept across openings and only overwritten when the open arguments carry a "Reward" key.
        /// </summary>
        CommonRewardData GeniusReward;

        public AudioSource Sound;

        public override void LoadContent()
        {
            bg = MMUIHelper.FindDeepChild<UITexture>(gameObject, "bg");
            Occupation = MMUIHelper.FindDeepChild<UILabel>(gameObject, "Occupation");
            label_petSlot = MMUIHelper.FindDeepChild(gameObject, "label_petSlot").gameObject;
            initialSlot = MMUIHelper.FindDeepChild<UILabel>(gameObject, "initialSlot");
            currentSlot = MMUIHelper.FindDeepChild<UILabel>(gameObject, "currentSlot");
            label_unlockGenius = MMUIHelper.FindDeepChild(gameObject, "label_unlockGenius").gameObject;
            GeniusIcon = MMUIHelper.FindDeepChild<RewardGeniusItemUI>(gameObject, "GeniusIcon");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            if (hash.ContainsKey("Reward"))
            {
                // The "as" cast leaves GeniusReward null if the value is not a CommonRewardData.
                GeniusReward = hash["Reward"] as CommonRewardData;
            }

            RefreshUI();

            // OnReborn is cleared and saved only while it is set, so a later reopen does not save
            // again.
            if (IxdeZo.Data.UpgradeManager.Instance.OnReborn)
            {
                IxdeZo.Data.UpgradeManager.Instance.OnReborn = false;
                IxdeZo.Data.UpgradeManager.Instance.Save();
            }

            Sound.Play();
        }

        private void RefreshUI()
        {
            rebornLevel = (int)IxdeZo.Data.UpgradeManager.Instance.ReBornLevel;
            // Occupation shows the nickname for the current hero type at TargetLevel.
            Occupation.text = IxdeZo.Data.UpgradeManager.Instance.GetHeroNickName(User.Me.CurHero.HeroType, (int)UpgradeManager.Instance.TargetLevel);
            bg.height = 405 + 200;
            label_petSlot.SetActive(true);
            label_unlockGenius.transform.localPosition = new Vector3(-226f, 13f + 5f, 0f);

            // The two slot labels show one new genius slot as before and after: with 4 unlocked,
            // initialSlot reads 3 and currentSlot reads 4.
            int initialSlotNum = User.Me.CurHero.UnlockedGeniusNum;
            currentSlot.text = (initialSlotNum).ToString();
            initialSlot.text = (initialSlotNum - 1).ToString();
            // GeniusReward can still be null here if no "Reward" was ever passed in.
            GeniusIcon.SetThisRewardInfo(GeniusReward);
        }
    }
}
