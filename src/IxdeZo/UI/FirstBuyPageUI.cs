/*
 * Shows the first-purchase page inside the activity popup as one reward item, with a button
 * leading to the purchase window. Awake finds the child objects, wires the button and subscribes
 * to "Data" messages, and OnDestroy removes that subscription. Purchase, card and reward messages
 * re-bind the item through RefreshUI while the page is active.
 */
using System.Collections;

using UnityEngine;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class FirstBuyPageUI : BaseSecondPage
    {
        GameObject btn_go;
        GameObject fristbuyItem;


        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the page is hidden are ignored, and any of the four keys
            // re-binds the item.
            if (this.gameObject.activeSelf == true)
            {
                if (key == "PurchaseSuccesss")
                {
                    this.RefreshUI();
                }
                else if (key == "purchaseMonthCard")
                {
                    this.RefreshUI();
                }
                else if (key == "purchaseUltraCard")
                {
                    this.RefreshUI();
                }
                else if (key == "GetFirstBuyReward")
                {
                    this.RefreshUI();
                }
            }

            
        }

        void Awake()
        {
            this.LoadContent();
            // Opens the purchase window and then closes the activity popup that hosts this page.
            UIEventListener.Get(btn_go).onClick = delegate (GameObject go) { MMUIManager.Instance.OpenWindow("EDPurchasePopup");MMUIManager.Instance.CloseWindow("EDActivityPopup"); };


            Register("Data");
            // The rule text says a first top-up of 6 yuan or more grants the first-purchase pack.
            ActivityTips = "首次充值大于等于6元可获得首充礼包。";

        }
        void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }


        private void LoadContent()
        {
            btn_go = gameObject.FindDeepChild("btn_go").gameObject;
            fristbuyItem = gameObject.FindDeepChild("fristbuyItem").gameObject;
            label_timecount = gameObject.FindDeepChild<UILabel>("label_timecount");
        }


        public override void RefreshUI()
        {
            // Binds the item to the manager's first-purchase activity, under the caption "首充奖励"
            // (first top-up reward).
            fristbuyItem.GetComponent<SingleActivityItemUI>().SetThisActivity(Singleton<EDActivityManager>.Instance.FirstBuyActivity, "首充奖励");
        }


    }
}
