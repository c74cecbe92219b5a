/*
 * Rebuilds the black store list on each RefreshUI call. It destroys the old rows, lets
 * StoreManager run its automatic refresh, and then creates one prefab row per item in
 * AllStoreItemInfo.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The store's black store page: one StoreItemUI a slot of the black store.
    /// </summary>
    public class BlackStorePageUI : MonoBehaviour
    {
        [SerializeField]
        private GameObject storeItemPrefab;

        private Transform itemParent;

        private void Awake()
        {
            this.itemParent = MMUIHelper.FindDeepChild(this.gameObject, "itemParent");
        }

        public void RefreshUI()
        {
            if (this.itemParent == null)
            {
                // Does the child lookup itself when RefreshUI is called before Unity has run
                // Awake.
                this.Awake();
            }
            MMUIHelper.DestroyAllChildren(this.itemParent);
            // Runs before the loop, so the rows show the stock as it stands after any refresh.
            Singleton<StoreManager>.Instance.AutoRefresh();
            foreach (StoreItemInfo item in Singleton<StoreManager>.Instance.AllStoreItemInfo.Values)
            {
                GameObject go = GameObject.Instantiate(this.storeItemPrefab) as GameObject;
                go.transform.SetParent(this.itemParent);
                go.GetComponent<StoreItemUI>().SetStoreInfo(item);
            }
        }
    }
}
