/*
 * Draws one currency-style reward. SetThisRewardInfo stores the CommonRewardData, and RefreshUI
 * then sets the count label from "x" and the reward's Value and picks the icon sprite and name
 * text from the reward type. The icon is the UISprite on this object itself. The name and count
 * labels are optional children and are skipped when absent. Awake finds the widgets, so the object
 * must have woken before SetThisRewardInfo is called.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class CommonRewardItemUI : MonoBehaviour, IRewardSet
    {
        /// <summary>
        /// Reward last passed to SetThisRewardInfo; RefreshUI reads it directly, so RefreshUI needs
        /// SetThisRewardInfo to have run first.
        /// </summary>
        private CommonRewardData thisCommonReward;

        private UISprite Icon;

        private UILabel label_name;

        private UILabel label_num;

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
            this.thisCommonReward = reward;
            this.RefreshUI();
        }

        public void LoadContent()
        {
            this.Icon = base.GetComponent<UISprite>();
            this.label_name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
        }

        public void RefreshUI()
        {
            if (this.label_num != null)
            {
                // The count is set before the type switch, so it shows for every reward type,
                // including types the switch does not handle.
                this.label_num.text = MMUIHelper.BuildString("x", this.thisCommonReward.Value);
            }
            // Diamond, Gold and Honour take their names from Localization keys; the other four
            // cases write fixed text. A type not listed here leaves the sprite and name from the
            // previous reward on screen unchanged.
            switch (this.thisCommonReward.RewardType)
            {
                case CommonRewardType.Diamond:
                    this.Icon.spriteName = "dj_zs";
                    if (this.label_name != null)
                    {
                        this.label_name.text = Localization.Get("diamond");
                    }
                    break;
                case CommonRewardType.Gold:
                    this.Icon.spriteName = "dj_jb";
                    if (this.label_name != null)
                    {
                        this.label_name.text = Localization.Get("gold");
                    }
                    break;
                case CommonRewardType.Honour:
                    this.Icon.spriteName = "dj_ry";
                    if (this.label_name != null)
                    {
                        this.label_name.text = Localization.Get("honour");
                    }
                    break;
                case CommonRewardType.Melten:
                    this.Icon.spriteName = "dj_rlz";
                    if (this.label_name != null)
                    {
                        this.label_name.text = "熔炼值";
                    }
                    break;
                case CommonRewardType.GuildGold:
                    this.Icon.spriteName = "dj_ghb";
                    if (this.label_name != null)
                    {
                        this.label_name.text = "公会币";
                    }
                    break;
                case CommonRewardType.VipValue:
                    this.Icon.spriteName = "dj_vip";
                    if (this.label_name != null)
                    {
                        this.label_name.text = "Vip值";
                    }
                    break;
                case CommonRewardType.CourageEssence:
                    this.Icon.spriteName = "5.10_dj_1";
                    if (this.label_name != null)
                    {
                        this.label_name.text = "勇气精华";
                    }
                    break;
            }
        }
    }
}
