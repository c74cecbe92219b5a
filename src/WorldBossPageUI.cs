/*
 * A store page for the world store. Awake finds its children, wires the back, currency and refresh
 * buttons, and subscribes to "Data" messages. GenerateItems rebuilds one item per store entry and
 * keeps the item components in theList, so RefreshItems can update them in place. EventHandler
 * rebuilds the page on "RefreshWorldStore" and updates it in place on "CourageEssence" or
 * "SoldWorldStoreItem", but only while this page is active and "StoreWindow" is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

public class WorldBossPageUI : MonoBehaviour
{
    private GameObject btn_back;
    private UILabel label_guildCoin;
    private GameObject btn_guildCoin;
    private Transform content;
    private UILabel label_refreshPrice;
    private GameObject btn_refresh;
    public GameObject StoreItem;

    void Awake()
    {
        this.LoadContent();
        // Closes the store and returns to the window recorded in StoreWindowUI.sourceWindowKey, or
        // to "CastleWindow" if none is recorded. The key is cleared after use, so the next visit
        // falls back to "CastleWindow" unless it is set again.
        UIEventListener.Get(btn_back).onClick = delegate (GameObject go)
        {
            MMUIManager.Instance.CloseWindow("StoreWindow");

            // 清除来源 
            if (string.IsNullOrEmpty(IxdeZo.UI.StoreWindowUI.sourceWindowKey))
            {
                MMUIManager.Instance.OpenWindow("CastleWindow");
            }
            else
            {
                MMUIManager.Instance.OpenWindow(IxdeZo.UI.StoreWindowUI.sourceWindowKey);
                IxdeZo.UI.StoreWindowUI.sourceWindowKey = string.Empty;
            }
        };

        UIEventListener.Get(btn_guildCoin).onClick = delegate (GameObject go)
        {
            IxdeZo.Data.WorldBossManager.Instance.OpenBaseWindow();
        };
        
        this.Register("Data");

        // Only asks WorldStoreManager to refresh. The page redraws when the resulting
        // "RefreshWorldStore" message reaches EventHandler.
        UIEventListener.Get(btn_refresh).onClick = this.RefreshStore;
    }

    void OnDestroy()
    {
        // Obsolete is empty, so this is the only place the subscription from Awake is undone.
        MessageManager.Instance.RemoveListener(this.EventHandler, "Data");
    }

    private void LoadContent()
    {
        this.btn_back = MMUIHelper.FindDeepChild<Transform>(this.gameObject, "btn_back").gameObject;
        this.label_guildCoin = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_guildCoin");
        this.content = MMUIHelper.FindDeepChild<Transform>(this.gameObject, "content");
        this.label_refreshPrice = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_refreshPrice");
        this.btn_refresh = MMUIHelper.FindDeepChild<Transform>(this.gameObject, "btn_refresh").gameObject;
        this.btn_guildCoin = MMUIHelper.FindDeepChild<Transform>(this.gameObject, "btn_guildCoin").gameObject;
    }

    public void Register(string type)
    {
        MessageManager.Instance.AddListener(this.EventHandler, type);
    }

    public void Obsolete()
    {
    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (this.gameObject.activeSelf && MMUIManager.Instance.IsWindowOpen("StoreWindow"))
        {

            if (key == "RefreshWorldStore")
            {
                this.RefreshLabel();
                this.GenerateItems();
            }

            if (key == "CourageEssence" || key == "SoldWorldStoreItem")
            {
                this.RefreshLabel();
                this.RefreshItems();
            }
        }
    }


    public void RefreshUI()
    {
        this.GenerateItems();
        this.RefreshLabel();
    }


    //刷新商店列表（刷新功能）
    private void RefreshStore(GameObject btn)
    {
        IxdeZo.Data.WorldStoreManager.Instance.RefreshStore();
    }

    public void RefreshLabel()
    {
        //刷新价格
        if (IxdeZo.Data.WorldStoreManager.Instance.WorldRefreshPrice == 0)
        {
            // A price of 0 shows the "free" text instead of a number.
            this.label_refreshPrice.text = "免费";
        }
        else
        {
            this.label_refreshPrice.text = IxdeZo.Data.WorldStoreManager.Instance.WorldRefreshPrice.ToString();
        }
        

        this.label_guildCoin.text = IxdeZo.Data.WorldBossManager.Instance.MyCourageEssenceNumber.ToString();

    }

    //生成所有的Item
    public void GenerateItems()
    {

        MMUIHelper.DestroyAllChildren(this.content);
        // Destroying the old children and resetting the scroll position gives each rebuild a fresh
        // list that starts at its beginning.
        this.content.GetComponent<UIScrollView>().ResetPosition();

        this.theList.Clear();

        for (int i = 0; i < IxdeZo.Data.WorldStoreManager.Instance.AllWorldStoreInfo.Count; i++)
        {
            Vector3 startPos = new Vector3(-230.0f, 97.0f, 0.0f);


            GameObject itemObject = GameObject.Instantiate(this.StoreItem) as GameObject;

            itemObject.transform.parent = content;
            itemObject.transform.localScale = Vector3.one;
            // Store entries are read by key i + 1, so AllWorldStoreInfo is expected to hold keys 1
            // to Count.
            itemObject.GetComponent<WorldStoreItemUI>().SetStoreItem(IxdeZo.Data.WorldStoreManager.Instance.AllWorldStoreInfo[i + 1]);
            // Items fill a two-row grid column by column: i / 2 is the column and i % 2 is the
            // row. For example, i = 3 lands at (-230 + 220, 97 - 315) = (-10, -218).
            itemObject.transform.localPosition = startPos + new Vector3(220f * (i / 2), -315f * (i % 2), 0.0f);//布置UI内容
            this.theList.Add(itemObject.GetComponent<WorldStoreItemUI>());
        }
    }

    //刷新所有的Item
    public void RefreshItems()
    {
        if (this.theList.Count != 0)
        {
            this.theList.ForEach(t => { t.RefreshUI(); });
        }
    }
    /// <summary>
    /// Holds the item components from the latest GenerateItems call and is cleared on each rebuild.
    /// </summary>
    private List<WorldStoreItemUI> theList = new List<WorldStoreItemUI>();
}
