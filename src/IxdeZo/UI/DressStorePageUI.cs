using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The store's costume page: each costume of the week with its price in costume coins and its
    /// purchase button.
    /// </summary>
    public class DressStorePageUI : MonoBehaviour
    {
        [SerializeField]
        private GameObject dressItemPrefab;

        private Transform itemParent;

        private void Awake()
        {
            this.itemParent = MMUIHelper.FindDeepChild(this.gameObject, "itemParent");
        }

        public void RefreshUI()
        {
            if (this.itemParent == null)
            {
                this.Awake();
            }
            MMUIHelper.DestroyAllChildren(this.itemParent);
            foreach (StoreItemInfo item in Singleton<DressStoreManager>.Instance.AllDressItemDic.Values)
            {
                StoreItemInfo thisItem = item;
                GameObject go = GameObject.Instantiate(this.dressItemPrefab) as GameObject;
                go.transform.SetParent(this.itemParent);
                MMUIHelper.FindDeepChild<UILabel>(go, "label_name").text = thisItem.Fashion != null ? thisItem.Fashion.FaName : "";
                MMUIHelper.FindDeepChild<UILabel>(go, "label_price").text = thisItem.Price.ToString();
                MMUIHelper.FindDeepChild(go, "soldOut").gameObject.SetActive(thisItem.IsSoldOut);
                UIEventListener.Get(MMUIHelper.FindDeepChild(go, "btn_purchase").gameObject).onClick = delegate(GameObject btn)
                {
                    Singleton<DressStoreManager>.Instance.BuyFashion(thisItem);
                    this.RefreshUI();
                };
            }
        }
    }
}
