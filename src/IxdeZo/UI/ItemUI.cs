/*
 * Draws one bag item with its owned count, icon and frame, and routes a click to the popup that
 * matches the item. SetItemInfo stores the item, toggles the badge and redraws. OnClick reads the
 * item without a null check, so SetItemInfo has to run before the first click.
 */
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class ItemUI : MonoBehaviour
    {
        UILabel num;

        UISprite itemIcon;
        UISprite itemFrame;

        ItemInfo thisItemInfo;

        GameObject isNew;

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
            // Checked before any type test, so an item with ID 34 opens PetColorPopup whatever its
            // type.
            if (thisItemInfo.ID == 34)
            {
                Singleton<MMUIManager>.Instance.OpenWindow("PetColorPopup");
            }
            else if (thisItemInfo.ThisItemType == ItemType.UseItem)
            {
                // Usable items, jewel boxes and random boxes all open the sell popup preset to its
                // Use choice.
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "SellItemPopup",
                    MMUIHelper.Hash(
                    "ItemInfo", thisItemInfo,
                    "CurSelect", "Use"
                    )
                    );
            }
            else if (thisItemInfo.ThisItemType == ItemType.JewelBox)
            {
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "SellItemPopup",
                    MMUIHelper.Hash(
                    "ItemInfo", thisItemInfo,
                    "CurSelect", "Use"
                    )
                    );
            }
            else if (thisItemInfo.ThisItemType == ItemType.RandomBox)
            {
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "SellItemPopup",
                    MMUIHelper.Hash(
                    "ItemInfo", thisItemInfo,
                    "CurSelect", "Use"
                    )
                    );
            }
            else if (thisItemInfo.ThisItemType == ItemType.JewelChooseBox)
            {
                // Jewel choose, choose and many-choose boxes hand the item to
                // RewardHelper.ShowChooseReward instead of opening a popup here.
                RewardHelper.ShowChooseReward(thisItemInfo);
            }
            else if (thisItemInfo.ThisItemType == ItemType.ChooseBox)
            {
                RewardHelper.ShowChooseReward(thisItemInfo);
            }
            else if (thisItemInfo.ThisItemType == ItemType.ManyChooseBox)
            {
                RewardHelper.ShowChooseReward(thisItemInfo);
            }
            else
            {
                // Every other type opens the plain detail popup.
                Singleton<MMUIManager>.Instance.OpenWindow(
                    "BagItemDetailPopup",
                    MMUIHelper.Hash(
                    "ItemInfo", thisItemInfo
                    )
                    );
            }

        }

        public void SetItemInfo(ItemInfo itemInfo)
        {
            thisItemInfo = itemInfo;
            // The isNew badge here is driven by IsJewelBox, not by any newness flag, so it marks
            // jewel boxes.
            if (thisItemInfo.IsJewelBox)
            {
                isNew.SetActive(true);
            }
            else
            {
                isNew.SetActive(false);
            }
            RefreshUI();
        }

        void RefreshUI()
        {
            // The count comes from the hero's ItemInfoList keyed by this item, so the item must be
            // a key there or the lookup throws.
            num.text = User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
            itemIcon.spriteName = ItemUIUtil.GetItemSpriteName(thisItemInfo);
            itemFrame.spriteName = ItemUIUtil.GetItemFrameSpriteName(thisItemInfo);
        }

        void LoadContent()
        {
            num = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "num");
            itemIcon = GetComponent<UISprite>();
            itemFrame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame");

            isNew = MMUIHelper.FindDeepChild(this.gameObject, "isNew").gameObject;
        }

        #region LoopData

        /// <summary>
        /// Entry for a looping list, carrying the ItemInfo passed to its constructor.
        /// </summary>
        public class BagItemData : LoopItemData
        {
            public ItemInfo ItemData;

            public BagItemData(ItemInfo itemData)
            {
                ItemData = itemData;
            }
        }
        #endregion
    }

}
