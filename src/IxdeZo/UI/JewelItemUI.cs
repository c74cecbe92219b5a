/*
 * Shows one jewel with its count, icon and frame, and forwards clicks to a delegate set by the
 * owner. SetItemInfo sets both the jewel and the count, while SetJewelNum changes only the count.
 * Both redraw the whole widget from the stored jewel, so SetJewelNum expects SetItemInfo to have
 * run first. JewelComparer orders these widgets for display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class JewelItemUI : MonoBehaviour
    {
        UILabel num;

        UISprite itemIcon;
        UISprite itemFrame;

        [HideInInspector]
        public JewelBaseInfo thisJewelInfo;

        int JewelNum;

        /// <summary>
        /// Stays null until SetClickDelegate is called, and clicks are ignored while it is null.
        /// </summary>
        Action clickDelegate;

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
            if (clickDelegate != null)
            {
                clickDelegate();
            }
        }

        public void SetJewelNum(int num)
        {
            JewelNum = num;
            RefreshUI();
        }

        public void SetItemInfo(JewelBaseInfo itemInfo, int num)
        {

            thisJewelInfo = itemInfo;
            JewelNum = num;
            RefreshUI();
        }

        public void SetClickDelegate(Action click)
        {
            clickDelegate = click;
        }

        void RefreshUI()
        {
            num.text = JewelNum.ToString();
            itemIcon.spriteName = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
            // Only an icon that also carries a UIButton gets its normal sprite matched, keeping
            // the button states on the same image.
            if (itemIcon.GetComponent<UIButton>() != null)
            {
                itemIcon.GetComponent<UIButton>().normalSprite = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
            }
            itemFrame.spriteName = JewelUIUtil.GetJewelFrameName(thisJewelInfo);
        }

        void LoadContent()
        {
            num = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "num");
            itemIcon = GetComponent<UISprite>();
            itemFrame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame");
        }

        #region 降序
        public class JewelComparer : IComparer<JewelItemUI>
        {
            /// <summary>
            /// Sorts in descending order: a higher jewel type comes first, ties go to the higher
            /// effect type, and then to the higher level. Two jewels of equal type and effect at
            /// levels 5 and 3 place the level 5 one first.
            /// </summary>
            public int Compare(JewelItemUI a, JewelItemUI b)
            {
                JewelBaseInfo j1 = a.thisJewelInfo;
                JewelBaseInfo j2 = b.thisJewelInfo;

                int temNum1 = -j1.ThisJewelType.CompareTo(j2.ThisJewelType);
                if (temNum1 != 0)
                    return temNum1;

                int temNum2 = -j1.JewelEffectlType.CompareTo(j2.JewelEffectlType);
                if (temNum2 != 0)
                    return temNum2;

                return -j1.Level.CompareTo(j2.Level);
            }
        }
        #endregion
    }
}
