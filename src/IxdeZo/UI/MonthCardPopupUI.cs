/*
 * Drives the month card and ultra card popup. Each card has a purchase button, a claim button, a
 * claimed button and a tip, and RefreshUI sets their visibility from MonthCardManager's ownership
 * and claimed-today flags. The buttons only start the matching MonthCardManager request. The view
 * changes when a purchase or claim message for either card arrives on the "Data" channel while the
 * window is active. When IsCardOpen is false, the window switches to its alternate content and
 * title and hides both claim buttons. Each open refreshes first, then closes the window if payment
 * is not open.
 */
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class MonthCardPopupUI : MMUIBaseWindow
    {
        GameObject monthCard_btn_purchase;
        GameObject monthCard_btn_get;
        GameObject monthCard_btn_finish;
        GameObject monthCardTips;

        UILabel label_monthLeft;

        UILabel label_title;

        GameObject ultraCard_btn_purchase;
        GameObject ultraCard_btn_get;
        GameObject ultraCard_btn_finish;
        GameObject ultraCardTips;

        GameObject btn_close;

        GameObject monthCardtestContent;
        GameObject monthCardopenContent;
        GameObject ultraCardtestContent;
        GameObject ultraCardopenContent;


        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        public void EventHandler(string key, Hashtable hash)
        {
            // The four keys are the purchase and claim events for each card; any other "Data"
            // message is ignored.
            if (key == "getMonthCard" || key == "getUltraCard" || key == "purchaseUltraCard" || key =="purchaseMonthCard")
            {
                if (gameObject.activeSelf)
                {
                    RefreshUI();
                }
            }
        }

       
        /// <summary>
        /// Looks up every button and content root by name and dereferences each result directly, so
        /// the prefab must contain all of these named children.
        /// </summary>
        public override void LoadContent()
        {
            monthCard_btn_purchase = MMUIHelper.FindDeepChild(gameObject, "monthCard_btn_purchase").gameObject;
            monthCard_btn_get = MMUIHelper.FindDeepChild(gameObject,"monthCard_btn_get").gameObject;
            monthCard_btn_finish = MMUIHelper.FindDeepChild(gameObject, "monthCard_btn_finish").gameObject;
            monthCardTips = MMUIHelper.FindDeepChild(gameObject,"monthCardTips").gameObject;
            ultraCard_btn_purchase = MMUIHelper.FindDeepChild(gameObject, "ultraCard_btn_purchase").gameObject;
            ultraCard_btn_get = MMUIHelper.FindDeepChild(gameObject,"ultraCard_btn_get").gameObject;
            ultraCard_btn_finish = MMUIHelper.FindDeepChild(gameObject,"ultraCard_btn_finish").gameObject;
            ultraCardTips = MMUIHelper.FindDeepChild(gameObject,"ultraCardTips").gameObject;
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            label_monthLeft = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_monthLeft");
            label_title =  MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");

            ultraCardopenContent = MMUIHelper.FindDeepChild(gameObject, "ultraCardopenContent").gameObject;
            monthCardtestContent = MMUIHelper.FindDeepChild(gameObject, "monthCardtestContent").gameObject;
            monthCardopenContent = MMUIHelper.FindDeepChild(gameObject, "monthCardopenContent").gameObject;
            ultraCardtestContent = MMUIHelper.FindDeepChild(gameObject, "ultraCardtestContent").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(monthCard_btn_purchase).onClick = delegate(GameObject go) {
                Singleton<MonthCardManager>.Instance.StartPurchaseMonthCard();
            };
            UIEventListener.Get(monthCard_btn_get).onClick = delegate(GameObject go) {
                Singleton<MonthCardManager>.Instance.StartGetTodayMonthCard();
            };
            UIEventListener.Get(ultraCard_btn_purchase).onClick = delegate(GameObject go) {
                Singleton<MonthCardManager>.Instance.StartPurchaseUltraCard();
            };
            UIEventListener.Get(ultraCard_btn_get).onClick = delegate(GameObject go) {
                Singleton<MonthCardManager>.Instance.StartGetTodayUltraCard();
            };
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("MonthCardPopup");
        }

        /// <summary>
        /// Removes the EventHandler that OnInitialize registered on the "Data" channel.
        /// </summary>
        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();

            // RefreshUI has already run at this point; with payment closed, a short message is
            // shown and the window closes itself.
            if(!Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen)
            {
                MessageHelper.ShowShortMessage(new string[]{"付费尚未开放！"});
                ClosePage(gameObject);
            }
        }

        public void RefreshUI()
        {
            // A purchase button shows only for a card the user does not own, whether or not cards
            // are open.
            monthCard_btn_purchase.SetActive(!Singleton<MonthCardManager>.Instance.IsMonthCardUser);
            ultraCard_btn_purchase.SetActive(!Singleton<MonthCardManager>.Instance.IsUltraCardUser);

            if(Singleton<MonthCardManager>.Instance.IsCardOpen)
            {
                monthCardopenContent.SetActive(true);
                ultraCardopenContent.SetActive(true);
                monthCardtestContent.SetActive(false);
                ultraCardtestContent.SetActive(false);
                // With cards open, an owner sees exactly one of claim or claimed for each card,
                // chosen by whether today's reward was already taken; a non-owner sees neither.
                monthCard_btn_get.SetActive(Singleton<MonthCardManager>.Instance.IsMonthCardUser 
                    && !Singleton<MonthCardManager>.Instance.HasTodayMonthCardGet);
                ultraCard_btn_get.SetActive(Singleton<MonthCardManager>.Instance.IsUltraCardUser 
                    && !Singleton<MonthCardManager>.Instance.HasTodayUltraCardGet);
                monthCard_btn_finish.SetActive(Singleton<MonthCardManager>.Instance.IsMonthCardUser 
                    && Singleton<MonthCardManager>.Instance.HasTodayMonthCardGet);
                ultraCard_btn_finish.SetActive(Singleton<MonthCardManager>.Instance.IsUltraCardUser 
                    && Singleton<MonthCardManager>.Instance.HasTodayUltraCardGet);
                label_title.text = "月卡";
            }
            else
            {
                // With cards closed, the test content replaces the open content, claim buttons are
                // hidden, and owners see only the claimed button.
                monthCardopenContent.SetActive(false);
                ultraCardopenContent.SetActive(false);
                monthCardtestContent.SetActive(true);
                ultraCardtestContent.SetActive(true);
                monthCard_btn_get.SetActive(false);
                monthCard_btn_finish.SetActive(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
                ultraCard_btn_get.SetActive(false);
                ultraCard_btn_finish.SetActive(Singleton<MonthCardManager>.Instance.IsUltraCardUser);
                label_title.text = "福利";
            }


            // Each tip is shown only to users who do not own that card.
            monthCardTips.SetActive(!Singleton<MonthCardManager>.Instance.IsMonthCardUser);
            ultraCardTips.SetActive(!Singleton<MonthCardManager>.Instance.IsUltraCardUser);
            
            // TimeSpan.Days keeps only whole days, truncated toward zero: 2 days 23 hours shows 2,
            // and an end date in the past gives 0 or a negative number. Non-owners never see the
            // label.
            label_monthLeft.text = string.Format("剩余{0}天", (Singleton<MonthCardManager>.Instance.MonthCardEndDate 
                - MonoSingleton<ServerManager>.Instance.CurrentServerTime).Days.ToString());
            label_monthLeft.gameObject.SetActive(Singleton<MonthCardManager>.Instance.IsMonthCardUser);
        }
    }
}
