/*
 * Shows a genius reward either as the whole genius or as its fragments, chosen by RewardType. The
 * Genius type hides the fragment marker and uses the plain name. Any other type adds the localized
 * "frag" text and shows the marker. The icon and frame both come from GeniusUIUtil using the
 * reward's Genius. SetThisRewardInfo shows the reward as given, while SetThisRewardInfoForShow
 * first turns a whole-genius reward into its fragment equivalent.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RewardGeniusItemUI : MonoBehaviour, IRewardSet
    {
        private CommonRewardData thisGeniusInfo;

        private UISprite GeniusIcon;

        private UISprite frame;

        private UILabel label_name;

        private UILabel label_num;

        private GameObject fragTips;

        private void Awake()
        {
            this.LoadContent();
        }

        private void Start()
        {
        }

         void Update()
        {
        }

        public void SetThisRewardInfo(CommonRewardData reward)
        {
            this.thisGeniusInfo = reward;
            this.RefreshUI();
        }

        /// <summary>
        /// A Genius reward is replaced by a new GeniusFrag reward for the same genius, with
        /// ChangeFragNum as the count, so it draws in the fragment branch. For example,
        /// ChangeFragNum 30 shows the fragment name and "x30". Rewards of other types pass through
        /// unchanged.
        /// </summary>
        public void SetThisRewardInfoForShow(CommonRewardData reward)
        {
            this.thisGeniusInfo = reward;
            if (reward.RewardType == CommonRewardType.Genius)
            {
                this.thisGeniusInfo = new CommonRewardData(CommonRewardType.GeniusFrag, reward.Genius, (int)reward.Genius.ChangeFragNum);
            }
            this.RefreshUI();
        }

        public void LoadContent()
        {
            this.GeniusIcon = base.GetComponent<UISprite>();
            this.label_name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
            this.fragTips = MMUIHelper.FindDeepChild(base.gameObject, "fragTips").gameObject;
            this.frame = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "frame");
        }

        public void RefreshUI()
        {
            // Only the Genius type takes this branch; GeniusFrag and any other type fall through
            // to the fragment display.
            if (this.thisGeniusInfo.RewardType == CommonRewardType.Genius)
            {
                this.GeniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(this.thisGeniusInfo.Genius);
                if (this.label_name != null)
                {
                    this.label_name.text = this.thisGeniusInfo.Genius.Name;
                }
                if (this.label_num != null)
                {
                    this.label_num.text = MMUIHelper.BuildString("x", this.thisGeniusInfo.Value);
                }
                this.fragTips.gameObject.SetActive(false);
            }
            else
            {
                this.GeniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(this.thisGeniusInfo.Genius);
                if (this.label_name != null)
                {
                    this.label_name.text = this.thisGeniusInfo.Genius.Name + Localization.Get("frag");
                }
                if (this.label_num != null)
                {
                    this.label_num.text = MMUIHelper.BuildString("x", this.thisGeniusInfo.Value);
                }
                this.fragTips.gameObject.SetActive(true);
            }
            // The frame is set after either branch, so it follows the genius whether it is shown
            // whole or as fragments.
            this.frame.spriteName = GeniusUIUtil.GetGeniusFrameSprite(this.thisGeniusInfo.Genius);
        }
    }
}
