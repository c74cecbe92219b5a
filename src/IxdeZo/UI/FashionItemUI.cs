/*
 * Draws one fashion in the bag grid with icon, frame, name, count and new badge, and opens the
 * fashion show popup on click. SetFashionItemInfo stores the fashion and redraws; until then, a
 * click does nothing. The UIButton and the count label are optional, so the same script works on
 * prefabs without them.
 */
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class FashionItemUI : MonoBehaviour
    {
        UISprite fashionIcon;
        UISprite fashionFrame;
        UILabel fashionName;
        UILabel label_num;
        GameObject isNew;

        FashionInfo thisFashionInfo;

        //=================================================
        void Awake()
        {
            LoadContent();
        }

        void LoadContent()
        {
            fashionIcon = GetComponent<UISprite>();
            fashionFrame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame");
            fashionName = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_name");
            label_num = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_num");
            isNew = MMUIHelper.FindDeepChild(this.gameObject, "isNew").gameObject;
        }

        void OnClick()
        {
            if (thisFashionInfo != null)
            {
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "FashionShowPopup",
                    MMUIHelper.Hash("FashionInfo", thisFashionInfo)
                    );
            }
        }

        public void SetFashionItemInfo(FashionInfo fashion)
        {
            thisFashionInfo = fashion;
            RefreshUI();
        }

        /// <summary>
        /// Same layering as the equipment slot: a base of 20 gives icon 20, frame 25, badge sprite
        /// 30 and its label 31.
        /// </summary>
        public void SetDepth(int baseDepth)
        {
            fashionIcon.depth = baseDepth;
            fashionFrame.depth = baseDepth + 5;

            isNew.GetComponent<UISprite>().depth = baseDepth + 10;
            isNew.GetComponentInChildren<UILabel>().depth = baseDepth + 11;
        }

        void RefreshUI()
        {
            fashionIcon.spriteName = EquipUIUtil.GetFashionSpriteName(thisFashionInfo);
            // Only prefabs with a UIButton get their normal sprite matched to the icon.
            if (GetComponent<UIButton>() != null)
            {
                GetComponent<UIButton>().normalSprite = EquipUIUtil.GetFashionSpriteName(thisFashionInfo);
            }
            fashionName.text = thisFashionInfo.FaName;
            fashionFrame.spriteName = EquipUIUtil.GetFashionFrameName(thisFashionInfo);
            // The badge follows IsNew alone, whether or not the fashion is worn.
            if (thisFashionInfo.IsNew)
            {
                isNew.SetActive(true);
            }
            else
            {
                isNew.SetActive(false);
            }
            if (label_num != null)
            {
                // Always shows x1; the count is not read from data.
                label_num.text = "x" + 1;
            }
        }

        #region LoopData

        /// <summary>
        /// Entry for a looping list, carrying the FashionInfo passed to its constructor.
        /// </summary>
        public class BagFashionItemData : LoopItemData
        {
            public FashionInfo FashionData;

            public BagFashionItemData(FashionInfo fashionData)
            {
                FashionData = fashionData;
            }
        }
        #endregion
    }
}
