/*
 * Shows a jewel reward in the same layout as an item reward, but takes the sprite and frame names
 * from JewelUIUtil using the reward's jewel. Awake resolves this object's UISprite and the frame,
 * label_name and label_num children. SetThisRewardInfo stores the reward and redraws.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RewardJewelItemUI : MonoBehaviour, IRewardSet
    {
        private CommonRewardData thisJewelInfo;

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
            this.thisJewelInfo = reward;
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
            // Icon and frame are required and the reward must carry a jewel; the name and count
            // labels are optional and skipped when the prefab lacks them.
            this.equipIcon.spriteName = JewelUIUtil.GetJewelSpriteName(this.thisJewelInfo.jewel);
            this.frame.spriteName = JewelUIUtil.GetJewelFrameName(this.thisJewelInfo.jewel);
            if (this.label_name != null)
            {
                this.label_name.text = this.thisJewelInfo.jewel.Name;
            }
            if (this.label_num != null)
            {
                this.label_num.text = MMUIHelper.BuildString("x", this.thisJewelInfo.Value);
            }
        }
    }
}
