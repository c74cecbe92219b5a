/*
 * Shows a gold-purchase popup. It reads prices and rewards from PurchaseGoldManager, the daily
 * purchase count from DailyDataManager and the bonus count from GameStatisticsData, then writes
 * them into labels. OnInitialize wires click handlers onto button fields that LoadContent fills,
 * so LoadContent has to have run first. The purchase buttons only ask PurchaseGoldManager to buy.
 * The labels change later, when a "buyGoldOnce" or "buyGoldFive" message on the "Data" channel
 * reaches EventHandler while the window is active. OnWindowOpen also refreshes, so the labels are
 * current each time the popup is shown.
 */
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class EDPurchaseGoldPopup : MMUIBaseWindow
    {
        UILabel label_rewardMin;
        UILabel label_rewardGold;
        UILabel label_purchaseTimes;
        GameObject btn_purchase;
        GameObject btn_purchase5;
        UILabel label_1price;
        UILabel label_5price;

        GameObject btn_close;

        public EDPurchaseGoldPopup()
        {

        }

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// Called for every message on the channel passed to Register; only the two gold purchase
        /// keys trigger a refresh. An inactive window skips it, because OnWindowOpen refreshes
        /// anyway when the popup is next shown.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "buyGoldOnce" || key == "buyGoldFive")
            {
                if (gameObject.activeSelf)
                {
                    RefreshUI();
                }
            }
        }

       
        public override void LoadContent()
        {
            base.LoadContent();
            label_rewardMin = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rewardMin");
            label_rewardGold = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rewardGold");
            label_1price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_1price");
            label_5price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_5price");
            label_purchaseTimes = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_purchaseTimes");
            btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;
            btn_purchase5 = MMUIHelper.FindDeepChild(gameObject, "btn_purchase5").gameObject;
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_purchase).onClick = delegate(GameObject go) {
                Singleton<PurchaseGoldManager>.Instance.BuyOnce();
            };
            UIEventListener.Get(btn_purchase5).onClick = delegate(GameObject go) {
                Singleton<PurchaseGoldManager>.Instance.BuyFive();
            };
        }

        /// <summary>
        /// Removes the handler from the same "Data" channel that OnInitialize registered it on, so
        /// the message manager stops calling into a destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("EDPurchaseGoldPopup");
        }

        public void RefreshUI()
        {
            // Caps the shown bonus at 120: a PurchaseGoldNum of 150 shows as "+120", and one of 30
            // shows as "+30".
            var extraGold = ((int)Singleton<GameStatisticsData>.Instance.PurchaseGoldNum) >= 120 ? 120 : (int)Singleton<GameStatisticsData>.Instance.PurchaseGoldNum;
            label_rewardMin.text =string.Format("{0}(+{1})",Singleton<PurchaseGoldManager>.Instance.BaseMin.ToString(), extraGold.ToString());
            label_rewardGold.text = Singleton<PurchaseGoldManager>.Instance.RewardGoldOnce.ToString();
            label_1price.text = Singleton<PurchaseGoldManager>.Instance.BuyOncePrice.ToString();
            label_5price.text = Singleton<PurchaseGoldManager>.Instance.Buy5Price.ToString();
            // Any privilege type other than Normal shows only the count. Normal users see it
            // against the limit from PrivilegeData: PurchaseGoldTime_Num 3 with a limit of 10
            // gives "(2/10)". Both branches subtract one from PurchaseGoldTime_Num before showing
            // it.
            if(Singleton<MonthCardManager>.Instance.CurrentUserType != PrivilegeType.Normal)
            {
                label_purchaseTimes.text = ((int)Singleton<DailyDataManager>.Instance.PurchaseGoldTime_Num - 1).ToString();
            }
            else
            {
                label_purchaseTimes.text = string.Format("({0}/{1})", 
                    (int)Singleton<DailyDataManager>.Instance.PurchaseGoldTime_Num-1, 
                    Singleton<DailyDataManager>.Instance.PrivilegeData.PurchaseGoldTime.ToString());
            }
        }
    }
}
