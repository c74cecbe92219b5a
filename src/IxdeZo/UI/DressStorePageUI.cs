/*
 * Costume store page that builds itself on demand. Awake finds the parts, binds the refresh button
 * to DressStoreManager's diamond refresh and subscribes to the "Data" channel; OnDestroy
 * unsubscribes. RefreshUI writes the refresh price and rebuilds one row per costume from
 * AllDressItemDic. The handler reruns RefreshUI on "RefreshFashion" or "BuyFashion", but only
 * while the page is active.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The store's costume page: each costume of the week with its price in costume coins and its
    /// purchase button; the refresh of the stock for diamonds.
    /// </summary>
    public class DressStorePageUI : MonoBehaviour
    {
        [SerializeField]
        private GameObject dressItemPrefab;

        private Transform itemParent;

        private UILabel label_refreshPrice;

        private void Awake()
        {
            this.itemParent = MMUIHelper.FindDeepChild(this.gameObject, "itemParent");
            this.label_refreshPrice = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_refreshPrice");
            UIEventListener.Get(MMUIHelper.FindDeepChild(this.gameObject, "btn_refresh").gameObject).onClick = delegate(GameObject btn)
            {
                Singleton<DressStoreManager>.Instance.RefreshDressStoreByDiamond();
            };
            // Paired with the removal in OnDestroy. A page that is disabled but not destroyed
            // keeps its subscription, but the active check makes it ignore messages.
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, "Data");
        }

        private void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
        }

        /// <summary>
        /// A new stock or a costume bought redraws the page while it shows.
        /// </summary>
        public void EventHandler(string key, System.Collections.Hashtable hash)
        {
            if (this.gameObject.activeSelf && (key == "RefreshFashion" || key == "BuyFashion"))
            {
                this.RefreshUI();
            }
        }

        public void RefreshUI()
        {
            if (this.itemParent == null)
            {
                // Does the lookups and the wiring itself when RefreshUI comes before Unity's
                // Awake.
                this.Awake();
            }
            // The price is read again on every redraw, so a refresh that changes it shows after
            // the next "RefreshFashion".
            this.label_refreshPrice.text = Singleton<DressStoreManager>.Instance.RefreshDressStorePrice.ToString();
            MMUIHelper.DestroyAllChildren(this.itemParent);
            foreach (StoreItemInfo item in Singleton<DressStoreManager>.Instance.AllDressItemDic.Values)
            {
                // Local per row, captured by that row's purchase delegate.
                StoreItemInfo thisItem = item;
                GameObject go = GameObject.Instantiate(this.dressItemPrefab) as GameObject;
                go.transform.SetParent(this.itemParent);
                // The name stays empty when the item carries no costume data.
                MMUIHelper.FindDeepChild<UILabel>(go, "label_name").text = thisItem.Fashion != null ? thisItem.Fashion.FaName : "";
                MMUIHelper.FindDeepChild<UILabel>(go, "label_price").text = thisItem.Price.ToString();
                // The sold-out marker and the purchase button exclude each other: a sold-out row
                // shows the marker and no button.
                MMUIHelper.FindDeepChild(go, "soldOut").gameObject.SetActive(thisItem.IsSoldOut);
                GameObject purchase = MMUIHelper.FindDeepChild(go, "btn_purchase").gameObject;
                purchase.SetActive(!thisItem.IsSoldOut);
                UIEventListener.Get(purchase).onClick = delegate(GameObject btn)
                {
                    Singleton<DressStoreManager>.Instance.BuyFashion(thisItem);
                };
            }
        }
    }
}
