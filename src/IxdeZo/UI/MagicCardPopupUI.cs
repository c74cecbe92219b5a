/*
 * Card-flip popup for one MagicCardInfo: three face-down cards are shown, and flipping is refused
 * once the info's OpenTimes reaches 2. Every click goes through HandlerOnChoose, which calls
 * OpenMagicCard, shows the resulting CurrentReward on the clicked card's MagicCardItem, then shows
 * or hides the price tags on all three cards. The go button closes the popup and, if
 * MagicCardManager's current list still has entries, calls UseNewMagicCard, so cards can be played
 * one after another.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class MagicCardPopupUI : MMUIBaseWindow
    {
        #region Field Definations

        private UILabel label_tips;
        private GameObject RewardCardItem1;
        private GameObject RewardCardItem2;
        private GameObject RewardCardItem3;
        private GameObject RewardCardTurnOver1;
        private GameObject RewardCardTurnOver2;
        private GameObject RewardCardTurnOver3;

        private GameObject btn_go;
        private MagicCardInfo thisMagicCard;

        /// <summary>
        /// Holds the three card roots. It is filled in OnInitialize so that price-tag updates can
        /// loop over all cards.
        /// </summary>
        GameObject[] RewardCardItems = new GameObject[3];

        #endregion

        #region Custom Functions

        #endregion Custom Functions


        public override void LoadContent()
        {
            RewardCardItem1 = MMUIHelper.FindDeepChild(gameObject, "RewardCardItem1").gameObject;
            RewardCardTurnOver1 = MMUIHelper.FindDeepChild(RewardCardItem1, "RewardCardTurnOver").gameObject;

            RewardCardItem2 = MMUIHelper.FindDeepChild(gameObject, "RewardCardItem2").gameObject;
            RewardCardTurnOver2 = MMUIHelper.FindDeepChild(RewardCardItem2, "RewardCardTurnOver").gameObject;

            RewardCardItem3 = MMUIHelper.FindDeepChild(gameObject, "RewardCardItem3").gameObject;
            RewardCardTurnOver3 = MMUIHelper.FindDeepChild(RewardCardItem3, "RewardCardTurnOver").gameObject;

            btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
            label_tips = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_tips");


        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            RewardCardItems[0] = RewardCardItem1;
            RewardCardItems[1] = RewardCardItem2;
            RewardCardItems[2] = RewardCardItem3;
            UIEventListener.Get(RewardCardTurnOver1).onClick = HandlerOnChoose;
            UIEventListener.Get(RewardCardTurnOver2).onClick = HandlerOnChoose;
            UIEventListener.Get(RewardCardTurnOver3).onClick = HandlerOnChoose;
            UIEventListener.Get(btn_go).onClick = ClosePage;

        }


        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Each open starts from a clean state: the go button is hidden, the tip text is reset,
            // and every card is flipped back with its price tag hidden.
            btn_go.SetActive(false);
            label_tips.text = "点击翻开一张魔法卡";
            RewardCardItem1.GetComponent<MagicCardItem>().Reset();
            RewardCardItem2.GetComponent<MagicCardItem>().Reset();
            RewardCardItem3.GetComponent<MagicCardItem>().Reset();
            if (hash.Contains("magicCard"))
            {
                thisMagicCard = hash["magicCard"] as MagicCardInfo;
            }
        }

        public void HandlerOnChoose(GameObject btn)
        {
            // Guard before opening a card: when OpenTimes is 2 or more, only a message is shown
            // and nothing else changes.
            if (thisMagicCard.OpenTimes >= 2)
            {
                MessageHelper.ShowShortMessage(new string[] { "本次翻牌机会已用完！" });
                return;
            }
            thisMagicCard.OpenMagicCard();
            btn_go.SetActive(true);

            // The click lands on the RewardCardTurnOver child, so its parent is the card root that
            // carries MagicCardItem.
            btn.transform.parent.gameObject.GetComponent<MagicCardItem>().SetThisReward(thisMagicCard.CurrentReward);

            // Re-read after opening. If the limit is now reached, every price tag is hidden.
            // Otherwise only cards not yet turned show their price.
            if (thisMagicCard.OpenTimes >= 2)
            {
                label_tips.text = "本次翻牌机会已用完！";
                foreach (GameObject item in RewardCardItems)
                {
                    item.GetComponent<MagicCardItem>().OpenPrice(false);
                }
            }
            else
            {

                foreach (GameObject item in RewardCardItems)
                {
                    item.GetComponent<MagicCardItem>().OpenPrice(true);
                }
            }
            
        }

        public void ClosePage(GameObject btn)
        {
            // The window closes in both branches. UseNewMagicCard runs only while the manager's
            // list is non-empty, and it runs after this window has been closed.
            if (MagicCardManager.Instance.CurrentMagicCardList.Count > 0)
            {
                MMUIManager.Instance.CloseWindow("MagicCardPopup");
                MagicCardManager.Instance.UseNewMagicCard();
            }
            else
            {
                MMUIManager.Instance.CloseWindow("MagicCardPopup");
            }


        }

    }
}
