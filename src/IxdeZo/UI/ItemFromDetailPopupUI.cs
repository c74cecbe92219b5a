/*
 * Shows where an item comes from and offers routes to get more of it. The player can buy one with
 * diamonds, go to the map or dungeon that drops it, or, for item ID 1, open the month-card popup.
 * OnInitialize registers EventHandler on the MessageManager "Data" channel and wires four buttons;
 * OnDestroy removes the listener. OnWindowOpen stores the ItemInfo from the hashtable and calls
 * RefreshUI, and later "ItemChange" events redraw the window while it is active. Item ID 1 takes
 * its own branch for the source panel, the tip text and the tip button's destination.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel;
using FensaVel.Guider;
namespace IxdeZo.UI
{
    public class ItemFromDetailPopupUI : MMUIBaseWindow
    {
        private UISprite outBg;
        private UISprite inBg;
        private GameObject btn_close;

        private UISprite itemIcon;
        private UISprite itemFrame;
        private UILabel itemName;
        private UILabel itemNum;
        private UILabel label_diamondPrice;
        private UILabel label_commonTip;
        private GameObject btn_commonTip;
        private GameObject fromDiamondTip;
        private GameObject fromUltraCard;
        private GameObject btn_ultraCard;
        private GameObject btn_diamondTip;

        private ItemInfo thisItemInfo;


        public override void LoadContent()
        {
            base.LoadContent();
            outBg = this.gameObject.FindDeepChild<UISprite>("bg");
            // Most widgets are searched under outBg; the tip and card buttons and the two source
            // panels are searched from the window root.
            inBg = outBg.gameObject.FindDeepChild<UISprite>("inBg");
            btn_close = outBg.gameObject.FindDeepChild("btn_close").gameObject;
            itemIcon = outBg.gameObject.FindDeepChild<UISprite>("itemIcon");
            itemFrame = itemIcon.gameObject.FindDeepChild<UISprite>("iFrame");
            itemNum = outBg.gameObject.FindDeepChild<UILabel>("label_curNum");
            itemName = outBg.gameObject.FindDeepChild<UILabel>("label_itemName");
            label_diamondPrice = outBg.gameObject.FindDeepChild<UILabel>("label_diamondTip");
            label_commonTip = outBg.gameObject.FindDeepChild<UILabel>("label_commonTip");
            btn_commonTip = this.gameObject.FindDeepChild("btn_commonTip").gameObject;
            btn_diamondTip = this.gameObject.FindDeepChild("btn_diamondTip").gameObject;
            fromDiamondTip = this.gameObject.FindDeepChild("fromDiamondTip").gameObject;
            fromUltraCard = this.gameObject.FindDeepChild("fromUltraCard").gameObject;
            btn_ultraCard = this.gameObject.FindDeepChild("btn_ultraCard").gameObject;
        }

        // Use this for initialization
        public override void OnInitialize()
        {
            base.OnInitialize();

            Register("Data");
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_commonTip).onClick = CommonTipGo;
            UIEventListener.Get(btn_diamondTip).onClick = DiamondTipGo;
           UIEventListener.Get(btn_ultraCard).onClick = OpenUltraCard;
        }

        public override void OnDestroy()
        {
            // Matches Register("Data") in OnInitialize, with the same handler and channel.
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }
        public void EventHandler(string key, Hashtable hash)
        {
            // Events are dropped while the window is hidden; because OnWindowOpen calls RefreshUI,
            // anything missed is redrawn on the next open.
            if (this.gameObject.activeSelf == false) return;

            if (key == "ItemChange")
            {
                RefreshUI();
            }
        }

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Without an "ItemInfo" key, the previously stored item is kept and nothing is
            // redrawn.
            if (hash.ContainsKey("ItemInfo"))
            {
                thisItemInfo = hash["ItemInfo"] as ItemInfo;
                RefreshUI();
            }
        }
        #region private方法

        private void RefreshUI()
        {
            itemName.text = thisItemInfo.Name;
            // The owned count is read by indexing the current hero's ItemInfoList with this item.
            itemNum.text = User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
            itemIcon.spriteName = ItemUIUtil.GetItemSpriteName(thisItemInfo);
            itemFrame.spriteName = ItemUIUtil.GetItemFrameSpriteName(thisItemInfo);
            // ID 1 swaps the diamond-purchase panel for the month-card panel; the same ID also
            // selects the chest text below and the map route in CommonTipGo.
            if (thisItemInfo.ID == 1)
            {
                fromUltraCard.SetActive(true);
                fromDiamondTip.SetActive(false);
            }
            else
            {
                fromUltraCard.SetActive(false);
                fromDiamondTip.SetActive(true);
            }
            // The price line is the diamond price, a space, then the localized "buyOne" text.
            label_diamondPrice.text = MMUIHelper.BuildString(new object[] { thisItemInfo.CommonDiamondPrice.ToString(), " ", Localization.Get("buyOne") });
            if (thisItemInfo.ID == 1)
            {
                label_commonTip.text = "闯关宝箱中赠送";
            }
            else if (thisItemInfo.FromType == ItemFromType.CommonBoss)
            {
                label_commonTip.text =  Localization.Get("killBossInCommonStage");
            }
            else
            {
                // For dungeon drops, "%id%" in the localized text is replaced by the dungeon
                // number, so dungeon 5 yields the template with "5" in its place.
                label_commonTip.text = Localization.Get("killBossInDungeonStage").Replace("%id%", thisItemInfo.FromDungeonId.ToString());
            }

        } 
        private void DiamondTipGo(GameObject button)
        {
            // A purchase goes through only when the balance covers the price. For example, with
            // 100 diamonds and a price of 30, the balance becomes 70 and one item is added.
            if (User.Me.CurHero.Diamond >= thisItemInfo.CommonDiamondPrice)
            {
                User.Me.CurHero.Diamond -= thisItemInfo.CommonDiamondPrice;
                User.Me.CurHero.AddNewItem(thisItemInfo, 1);

                // Logging runs after the deduction and the AddNewItem call, so the logged balance
                // and item count already include this purchase.
                IxviVexDataLog.LogConsumeMoney(IxviVexDataLog.MoneyType.Diamond, (int)thisItemInfo.CommonDiamondPrice, (int)User.Me.CurHero.Diamond, IxviVexDataLog.ConsumeChangeType.BuyItem, "0");
                 IxviVexDataLog.LogItemProduce(thisItemInfo.ID, thisItemInfo.Name, 1, (int)User.Me.CurHero.ItemInfoList[thisItemInfo], RewardSourceType.DiamondBuy);
               
                 // Neither key is "ItemChange", so this window's own EventHandler does not react
                 // to these two events.
                 Singleton<MessageManager>.Instance.CastEvent("Data", "diamondTipsgo");
                 Singleton<MessageManager>.Instance.CastEvent("Data", "BuyFeed");
                MessageHelper.ShowShortMessage(new string[] { Localization.Get("purchaseSuccess") });
            }
            else
            {
                MessageHelper.ShowShortMessage(new string[] { Localization.Get("notEnoughDiamond") });
            }
        }
        private void CommonTipGo(GameObject button)
        {
            // The popup closes itself before opening any destination, including the dungeon-locked
            // case that returns early.
            this.ClosePage(btn_close);
            if (thisItemInfo.ID == 1)
            {
                MMUIManager.Instance.OpenWindow("BigMapWindow");
            }
            else if (thisItemInfo.FromType == ItemFromType.CommonBoss)
            {
                MMUIManager.Instance.OpenWindow("BigMapWindow");
            }
            else
            {
                // The dungeon route requires the Artifact module to be unlocked; otherwise a
                // message is shown and nothing opens.
                if (!FensaVel.Guider.GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Artifact))
                {
                    MessageHelper.ShowShortMessage(new string[] { "地牢玩法尚未解锁!" });
                    return;
                }
                // An unlocked source dungeon opens its detail window with "DungeonId"; otherwise
                // the general dungeon window opens.
                if (Singleton<DungeonManager>.Instance.IsDungeonUnlocked(thisItemInfo.FromDungeonId))
                {
                    MMUIManager.Instance.OpenWindow("DungeonDetailWindow", MMUIHelper.Hash("DungeonId", thisItemInfo.FromDungeonId));
                }
                else
                {
                    MMUIManager.Instance.OpenWindow("DungeonWindow");
                }
            }
        }

        private void OpenUltraCard(GameObject button)
        {
            this.ClosePage(btn_close);
            MMUIManager.Instance.OpenWindow("MonthCardPopup");
        }

        /// <summary>
        /// The button argument is ignored, and the window is closed by its registered name.
        /// </summary>
        private void ClosePage(GameObject button)
        {
            MMUIManager.Instance.CloseWindow("ItemFromDetailPopup");
        }
        #endregion
    }
}
