/*
 * Shows a fashion reward taken from a FashionInfo instead of a CommonRewardData, so it does not
 * implement IRewardSet. SetFashionItemInfo stores the info and redraws the icon, the button sprite
 * if there is one, the name, the frame and the new-item marker. SetDepth stacks those parts in
 * draw order relative to a base depth.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class RewardFashionItemUI : MonoBehaviour
    {
        private UISprite fashionIcon;

        private UISprite fashionFrame;

        private UILabel fashionName;

        private UILabel label_num;

        private GameObject isNew;

        private FashionInfo thisFashionInfo;

        private void Awake()
        {
            this.LoadContent();
        }

        private void LoadContent()
        {
            this.fashionIcon = base.GetComponent<UISprite>();
            this.fashionFrame = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "frame");
            this.fashionName = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
            this.isNew = MMUIHelper.FindDeepChild(base.gameObject, "isNew").gameObject;
        }

        public void SetFashionItemInfo(FashionInfo fashion)
        {
            this.thisFashionInfo = fashion;
            this.RefreshUI();
        }

        /// <summary>
        /// Keeps a fixed layer order above the icon. For example, baseDepth 20 puts the frame at
        /// 25, the new-marker sprite at 30 and its label at 31, so the marker sits over the frame.
        /// </summary>
        public void SetDepth(int baseDepth)
        {
            this.fashionIcon.depth = baseDepth;
            this.fashionFrame.depth = baseDepth + 5;
            this.isNew.GetComponent<UISprite>().depth = baseDepth + 10;
            this.isNew.GetComponentInChildren<UILabel>().depth = baseDepth + 11;
        }

        private void RefreshUI()
        {
            this.fashionIcon.spriteName = EquipUIUtil.GetFashionSpriteName(this.thisFashionInfo);
            // When this object also has a UIButton, its normalSprite gets the same fashion sprite
            // so the button keeps showing this item's icon.
            if (base.GetComponent<UIButton>() != null)
            {
                base.GetComponent<UIButton>().normalSprite = EquipUIUtil.GetFashionSpriteName(this.thisFashionInfo);
            }
            this.fashionName.text = this.thisFashionInfo.FaName;
            this.fashionFrame.spriteName = EquipUIUtil.GetFashionFrameName(this.thisFashionInfo);
            // The new-item marker follows the IsNew flag on each refresh, so reusing the widget
            // for another fashion clears a stale marker.
            if (this.thisFashionInfo.IsNew)
            {
                this.isNew.SetActive(true);
            }
            else
            {
                this.isNew.SetActive(false);
            }
            if (this.label_num != null)
            {
                // The count is fixed at "x1"; no quantity is read from the FashionInfo, and the
                // label is optional.
                this.label_num.text = "x1";
            }
        }
    }
}
