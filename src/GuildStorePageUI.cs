/*
 * Runs the guild store page. It lays out one GuildStoreItemUI per entry from GuildStoreManager,
 * shows the guild coin count and the refresh price, and handles the back, refresh and guild-coin
 * buttons. It listens on the "Data" channel from Awake until OnDestroy. A "RefreshGuildStore"
 * message rebuilds every item view, while "GuildGold" and "SoldGuildStoreItem" only redraw the
 * views already kept in theList.
 */
using UnityEngine;
using System.Collections;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;
using System.Collections.Generic;
public class GuildStorePageUI : MonoBehaviour
{
    GameObject btn_back;
    UILabel label_guildCoin;
    GameObject btn_guildCoin;

    Transform content;
    UILabel label_refreshPrice;

    GameObject btn_refresh;

    /// <summary>
    /// Prefab cloned once per entry. It needs a GuildStoreItemUI component, because GenerateItems
    /// reads that component from each clone.
    /// </summary>
    public GameObject StoreItem;


    /// <summary>
    /// Views made by the last GenerateItems. RefreshItems uses them to redraw without rebuilding.
    /// </summary>
    List<GuildStoreItemUI> theList = new List<GuildStoreItemUI>();


    #region 处理消息事件
    /// <summary>
    /// 注册
    /// </summary>
    /// <param name="type">类型</param>
    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }
    /// <summary>
    /// 反注册
    /// </summary>
    public void Obsolete()
    {
        Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
    }

    public void EventHandler(string key, Hashtable hash)
    {
        // Messages are ignored unless this page is active and StoreWindow is open.
        if (this.gameObject.activeSelf && Singleton<MMUIManager>.Instance.IsWindowOpen("StoreWindow"))
        {
            if (key == "RefreshGuildStore")
            {
                RefreshLabel();
                this.GenerateItems();

            }
            if (key == "GuildGold" || key == "SoldGuildStoreItem")
            {
                this.RefreshLabel();
                this.RefreshItems();
            }


        }

    }
    #endregion

    void Awake()
    {
        LoadContent();

        //返回按钮
        UIEventListener.Get(btn_back).onClick = delegate(GameObject go) 
        {
            Singleton<MMUIManager>.Instance.CloseWindow("StoreWindow");

            //如果没有sourceWindow，则默认返回基地
            if (string.IsNullOrEmpty(StoreWindowUI.sourceWindowKey))
                Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
            else 
            {
                //存储了sourceWindow,则打开
                Singleton<MMUIManager>.Instance.OpenWindow(StoreWindowUI.sourceWindowKey);
               
                // The stored source is cleared after use, so a later back press with no new source
                // goes to CastleWindow.
                StoreWindowUI.sourceWindowKey = string.Empty;
            }

           
        };

        UIEventListener.Get(btn_guildCoin).onClick = delegate(GameObject go) 
        {
            // A player in a guild gets the guild main data reloaded. Otherwise the create/join
            // window opens.
            if (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild)
            {
                Singleton<GuildDataManager>.Instance.InitGuildMainData();
            }
            else
            {
                Singleton<MMUIManager>.Instance.OpenWindow("GuildCreateJoinWindow");
            }
        };

        Register("Data");
        UIEventListener.Get(btn_refresh).onClick = RefreshStore;

        
    }

    void OnDestroy()
    {
        Obsolete();
    }

    void LoadContent()
    {
        btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
        label_guildCoin = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_guildCoin");

        content = MMUIHelper.FindDeepChild(gameObject, "content");

        label_refreshPrice = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_refreshPrice");
        btn_refresh = MMUIHelper.FindDeepChild(gameObject, "btn_refresh").gameObject;

        btn_guildCoin = MMUIHelper.FindDeepChild(gameObject, "btn_guildCoin").gameObject;
    }

    public void RefreshUI()
    {
        GenerateItems();
        RefreshLabel();
    }

    void RefreshStore(GameObject btn)
    {
        Singleton<GuildStoreManager>.Instance.RefreshStore();
    }

    public void RefreshLabel()
    {
        // A refresh price of 0 shows the free label instead of a number.
        if (Singleton<GuildStoreManager>.Instance.GuildRefreshPrice == 0)
            label_refreshPrice.text = "免费";
        else
            label_refreshPrice.text = Singleton<GuildStoreManager>.Instance.GuildRefreshPrice.ToString();

        label_guildCoin.text = Singleton<GuildDataManager>.Instance.MyGuildGoldNumber.ToString();
    }

    public void GenerateItems()
    {

        // The old item views are destroyed and theList is cleared before rebuilding, so the list
        // matches the new children.
        MMUIHelper.DestroyAllChildren(content);

        content.GetComponent<UIScrollView>().ResetPosition();

        theList.Clear();

        // For each i from 0 to Count - 1, the entry read is the one at index or key i + 1.
        for (int i = 0; i < Singleton<GuildStoreManager>.Instance.AllGuildStoreInfo.Count;i++ )
        {
            Vector3 FirstItemPosition = new Vector3(-230, 97, 0);

            // Instantiate runs the clone's Awake when the prefab is active, so its fields are
            // loaded before SetStoreItem.
            GameObject itemGO = GameObject.Instantiate(StoreItem) as GameObject;
            itemGO.transform.parent = content;
            itemGO.transform.localScale = Vector3.one;

            
            itemGO.GetComponent<GuildStoreItemUI>().SetStoreItem(Singleton<GuildStoreManager>.Instance.AllGuildStoreInfo[i+1]);

            // Items fill a two-row grid with two items per column. Column i / 2 steps 220 to the
            // right and row i % 2 steps 315 down, so i = 3 lands at (-10, -218, 0).
            itemGO.transform.localPosition = FirstItemPosition + new Vector3(220 * (i / 2), -315 * (i % 2), 0);

            theList.Add(itemGO.GetComponent<GuildStoreItemUI>());

        }
    }

    public void RefreshItems()
    {
        // Each existing view redraws from the entry it already holds, and no new entries are read.
        if (theList.Count != 0)
        {
            theList.ForEach(t =>
            {
                t.RefreshUI();
            });
        }
    }

   

}
