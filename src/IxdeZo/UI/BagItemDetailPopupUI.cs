/*
 * Shows one bag item's icon, frame, name, description and owned count, with an optional sell or
 * use button. OnWindowOpen takes the item from the "ItemInfo" hash key and hands it to
 * SetItemInfo, which picks the layout and button handler before RefreshUI fills the widgets. The
 * item is kept in thisItemInfo so the button callbacks act on it.
 */
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{

    public class BagItemDetailPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_sell;
        UILabel label_itemName;
        UILabel label_itemDes;
        UILabel label_curNum;
        UISprite itemIcon;
        UISprite itemFrame;
        UISprite bgSprite;
        ItemInfo thisItemInfo;

        /// <summary>
        /// Every widget is looked up under the bg sprite, and itemFrame under itemIcon, so bgSprite
        /// and itemIcon must be found before the lookups that depend on them.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            bgSprite = MMUIHelper.FindDeepChild<UISprite>(gameObject, "bg");
            btn_close = MMUIHelper.FindDeepChild(bgSprite.gameObject, "btn_close").gameObject;
            btn_sell = MMUIHelper.FindDeepChild(bgSprite.gameObject, "btn_sell").gameObject;
            label_itemName = MMUIHelper.FindDeepChild<UILabel>(bgSprite.gameObject, "label_itemName");
            label_itemDes = MMUIHelper.FindDeepChild<UILabel>(bgSprite.gameObject, "label_des");
            label_curNum = MMUIHelper.FindDeepChild<UILabel>(bgSprite.gameObject, "label_curNum");
            itemIcon = MMUIHelper.FindDeepChild<UISprite>(bgSprite.gameObject, "itemIcon");
            itemFrame = MMUIHelper.FindDeepChild<UISprite>(itemIcon.gameObject, "iFrame");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Close hides this object directly instead of going through MMUIManager.
            UIEventListener.Get(btn_close).onClick = (GameObject a) => { gameObject.SetActive(false); };
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Without the key, only an error is logged and the widgets keep the previous item's
            // content.
            if (hash.ContainsKey("ItemInfo"))
            {
                SetItemInfo(hash["ItemInfo"] as ItemInfo);
            }
            else
            {
                Debug.LogError("必须指定道具信息");
            }
        }

        public void SetItemInfo(ItemInfo item)
        {
            thisItemInfo = item;
            // There are three layouts. Items 17 and 18 get a use button, and this check runs
            // before CannotSell, so they get it either way. Unsellable items shrink the background
            // to 204 and hide the button. All other items get a sell button at height 298. The
            // same button is reused, so its label and onClick are rewritten each time, replacing
            // the previous handler.
            if (thisItemInfo.ID == 17 || thisItemInfo.ID == 18)
            {
                bgSprite.height = 298;
                btn_sell.SetActive(true);
                MMUIHelper.FindDeepChild<UILabel>(btn_sell, "Label").text = "使用";
                UIEventListener.Get(btn_sell).onClick = UseItemButton;
            }
            else if (thisItemInfo.CannotSell)
            {
                bgSprite.height = 204;
                btn_sell.SetActive(false);
            }
            else
            {
                bgSprite.height = 298;
                btn_sell.SetActive(true);
                MMUIHelper.FindDeepChild<UILabel>(btn_sell, "Label").text = "出售";
                UIEventListener.Get(btn_sell).onClick = SellItemButton;
            }
            RefreshUI();
        }

        
        private void RefreshUI()
        {
            itemIcon.spriteName = ItemUIUtil.GetItemSpriteName(thisItemInfo);
            itemFrame.spriteName = ItemUIUtil.GetItemFrameSpriteName(thisItemInfo);
            label_itemName.text = thisItemInfo.Name;
            label_itemDes.text = thisItemInfo.Description;
            // The owned count is read from ItemInfoList using the item as the key, so the item
            // must be present there.
            label_curNum.text = User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
            
        }


        #region button Callback
        private void SellItemButton(GameObject button)
        {
            gameObject.SetActive(false);
            // Hides this popup and opens the sell popup, passing the same item under the same
            // "ItemInfo" key.
            Singleton<MMUIManager>.Instance.OpenWindow("SellItemPopup", MMUIHelper.Hash("ItemInfo", thisItemInfo));
        }

        private void UseItemButton(GameObject btn)
        {
            gameObject.SetActive(false);
            // Uses exactly one unit of the item.
            Singleton<ItemManager>.Instance.UseItem(thisItemInfo,1);
        }
        #endregion
    }
}
