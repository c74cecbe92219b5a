/*
 * Draws one equipment slot in the bag grid, with icon, frame, level text, new badge and jewel
 * count, and opens the equipment detail popup on click. SetEquipItemInfo stores the equip and
 * redraws; before it is called, a click does nothing.
 */
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class EquipItemUI : MonoBehaviour
    {
        UILabel level;
        UISprite equipIcon;
        UISprite equipFrame;

        GameObject isNew;

        JewelPanelHelper jewelPanel;

        EquipInfo thisEquipInfo;

        //=================================================
        void Awake()
        {
            LoadContent();
        }

        void Start()
        {
        }

        void Update()
        {

        }

        void OnClick()
        {
            if (thisEquipInfo != null)
            {
                // The hash passes Bag as the source window together with the equip, so the detail
                // popup receives both.
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "EquipDetailPopup",
                    MMUIHelper.Hash(
                        "FromWindow", "Bag",
                        "EquipInfo", thisEquipInfo
                        )
                        );

            }
        }

        public void SetEquipItemInfo(EquipInfo equip)
        {
            thisEquipInfo = equip;
            RefreshUI();
        }

        /// <summary>
        /// Keeps the layers in order above baseDepth: with 20, the icon is 20, frame and level are
        /// 25, the badge sprite is 30 and its label is 31.
        /// </summary>
        public void SetDepth(int baseDepth)
        {
            equipIcon.depth = baseDepth;
            equipFrame.depth = baseDepth + 5;
            level.depth = baseDepth + 5;

            isNew.GetComponent<UISprite>().depth = baseDepth + 10;
            isNew.GetComponentInChildren<UILabel>().depth = baseDepth + 11;
        }
        void RefreshUI()
        {
            level.text = "Lv " + thisEquipInfo.DisplayLevel.ToString();
            equipIcon.spriteName = EquipUIUtil.GetEquipSpriteName(thisEquipInfo);
            // The button's normal sprite is set to the same name, so its state changes keep
            // showing this icon.
            GetComponent<UIButton>().normalSprite = EquipUIUtil.GetEquipSpriteName(thisEquipInfo);
            equipFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisEquipInfo);

            // Unlike the change list, the badge here follows IsNew alone, whether or not the equip
            // is worn.
            if (thisEquipInfo.IsNew)
            {
                isNew.SetActive(true);
            }
            else
            {
                isNew.SetActive(false);
            }
            jewelPanel.SetJewels(this.thisEquipInfo.JewelNum);
        }

        void LoadContent()
        {
            level = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "level");
            equipIcon = GetComponent<UISprite>();
            equipFrame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame");
            isNew = MMUIHelper.FindDeepChild(this.gameObject, "isNew").gameObject;

            jewelPanel = MMUIHelper.FindDeepChild<JewelPanelHelper>(this.gameObject, "jewelPanel");
        }

        #region LoopData

        /// <summary>
        /// Entry for a looping list, carrying the EquipInfo passed to its constructor.
        /// </summary>
        public class BagEquipItemData : LoopItemData
        {
            public EquipInfo EquipData;

            public BagEquipItemData(EquipInfo equipData)
            {
                EquipData = equipData;
            }
        }
        #endregion
    }
}
