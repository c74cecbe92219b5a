/*
 * Shows an equipment reward. The icon and frame sprites come from EquipUIUtil using the reward's
 * Equip, and the labels show the equip name and an "x" count. Here Awake does nothing, and
 * SetThisRewardInfo resolves the widgets itself on every call, so it works whether or not Awake
 * has run.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RewardEquipItemUI : MonoBehaviour, IRewardSet
    {
        private CommonRewardData thisEquipInfo;

        private UISprite equipIcon;

        private UISprite equipFrame;

        private UILabel label_name;

        private UILabel label_num;

        private void Awake()
        {
        }

        private void Start()
        {
        }

         void Update()
        {
        }

        public void SetThisRewardInfo(CommonRewardData reward)
        {
            this.LoadContent();
            this.thisEquipInfo = reward;
            this.RefreshUI();
        }

        public void LoadContent()
        {
            this.equipIcon = base.GetComponent<UISprite>();
            this.equipFrame = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "frame");
            this.label_name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
        }

        /// <summary>
        /// The labels here are not optional as they are in the other reward items. The prefab needs
        /// a UISprite on this object plus frame, label_name and label_num children, and the reward
        /// must carry an Equip.
        /// </summary>
        public void RefreshUI()
        {
            this.equipIcon.spriteName = EquipUIUtil.GetEquipSpriteName(this.thisEquipInfo.Equip);
            this.equipFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(this.thisEquipInfo.Equip);
            this.label_num.text = MMUIHelper.BuildString("x", this.thisEquipInfo.Value);
            this.label_name.text = this.thisEquipInfo.Equip.Name;
        }
    }
}
