/*
 * Shows an item reward. The sprite on this object and the child frame come from ItemUIUtil using
 * the reward's Item. The optional name and count labels show the item name and "x" plus the reward
 * Value. Awake resolves the widgets; SetThisRewardInfo stores the reward and redraws.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RewardItemUI : MonoBehaviour, IRewardSet
    {
        private CommonRewardData thisItemInfo;

        private UISprite equipIcon;

        private UILabel label_name;

        private UILabel label_num;

        private UISprite frame;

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
            this.thisItemInfo = reward;
            this.RefreshUI();
        }

        public void LoadContent()
        {
            this.equipIcon = base.GetComponent<UISprite>();
            this.label_name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
            this.frame = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "frame");
        }

        public void RefreshUI()
        {
            // Icon and frame are always written, unlike the labels, so the prefab needs a UISprite
            // on this object and a frame child, and the reward must carry an Item.
            this.equipIcon.spriteName = ItemUIUtil.GetItemSpriteName(this.thisItemInfo.Item);
            this.frame.spriteName = ItemUIUtil.GetItemFrameSpriteName(this.thisItemInfo.Item);
            if (this.label_name != null)
            {
                this.label_name.text = this.thisItemInfo.Item.Name;
            }
            if (this.label_num != null)
            {
                this.label_num.text = MMUIHelper.BuildString("x", this.thisItemInfo.Value);
            }
        }
    }
}
