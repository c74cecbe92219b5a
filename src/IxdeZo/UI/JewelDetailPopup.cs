/*
 * Shows one gem's icon, frame, description, name and bag count, and sets up a single action button
 * according to the "Type" key. With "Generate", the count is shown and the button opens
 * JewelGeneratePopup and then closes this popup. With any other type, the count is hidden and the
 * button unloads every worn gem with this id and then closes. Each opening reassigns the button
 * handler, so the handler acts on the gem of the latest opening.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

/// <summary>
///   文 件 名： JewelDetailPopup.cs
///   功能描述： 宝石详情弹出框，通过传入的宝石类型，区分背包和穿戴宝石，并显示不同的按钮。
/// </summary>

namespace IxdeZo.UI
{
    public class JewelDetailPopup : MMUIBaseWindow
    {
        private GameObject btn_close;
        private UISprite jewelIcon;
        private UISprite frame;
        private UILabel  label_des;
        private GameObject jewelNum;
        private UILabel label_num;
        private GameObject btn_jewel;
        private UILabel jewel_label;
        private UILabel jewelName;
        /// <summary>
        /// Only "Generate" is checked; any other value, including null when no type has been passed
        /// yet, takes the unload branch.
        /// </summary>
        private string thisPageType;
        private JewelBaseInfo thisJewelInfo;
        public override void LoadContent()
        {
            btn_close = gameObject.FindDeepChild("btn_close").gameObject;
            jewelIcon = gameObject.FindDeepChild<UISprite>("jewelIcon");
            label_des = gameObject.FindDeepChild<UILabel>("label_des");
            jewelNum = gameObject.FindDeepChild("jewelNum").gameObject;
            frame = gameObject.FindDeepChild<UISprite>("frame");
            jewelName = gameObject.FindDeepChild<UILabel>("jewelName");
            label_num = jewelNum.FindDeepChild<UILabel>("label_num");
            btn_jewel = gameObject.FindDeepChild("btn_jewel").gameObject;
            jewel_label = btn_jewel.FindDeepChild<UILabel>("label_jewel");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            #region 为按钮赋值
            UIEventListener.Get(btn_close).onClick = ClosePage;
            #endregion
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Missing keys keep values from an earlier opening. JewelInfo must be supplied at
            // least on the first opening, because the lines below read its members.
            if (hash.Contains("Type"))
            {
                thisPageType = hash["Type"].ToString();
            }
            if (hash.Contains("JewelInfo"))
            {
                thisJewelInfo = hash["JewelInfo"] as JewelBaseInfo;
            }

            jewelIcon.spriteName = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
            frame.spriteName = JewelUIUtil.GetJewelFrameName(thisJewelInfo);
            label_des.text = thisJewelInfo.ShowDescribe;
            jewelName.text = thisJewelInfo.Name;
            // A gem id with no bag entry shows a count of 0; the count is hidden anyway when the
            // gem is worn.
            label_num.text = Singleton<JewelManager>.Instance.GetBagNum(thisJewelInfo.Id).ToString();
            if (thisPageType == "Generate")
            {
                jewel_label.text = "宝石合成";
                jewelNum.SetActive(true);
                // Assigning onClick replaces the handler set by an earlier opening, so only one
                // action fires per click.
                UIEventListener.Get(btn_jewel).onClick = go =>
                {
                    // The synthesis window opens before this one closes.
                    Singleton<MMUIManager>.Instance.OpenWindow("JewelGeneratePopup");
                    ClosePage(btn_jewel);
                };
            }
            else
            {
                jewelNum.SetActive(false);
                jewel_label.text = "一键卸下";
                UIEventListener.Get(btn_jewel).onClick = go =>
                {
                    // Unloads by gem id, so every worn gem of this kind is removed, not only one.
                    Singleton<JewelManager>.Instance.UnloadOneKindJewel(thisJewelInfo.Id);
                    ClosePage(btn_jewel);
                };
            }
        }

        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("JewelDetailPopup");
        }
    }
}
