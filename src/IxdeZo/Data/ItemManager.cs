/*
 * Builds an id-to-item table from the local item data at init, then reads and changes the current
 * hero's counts in HeroInfo.ItemInfoList, which are keyed by the table's ItemInfo objects.
 * GetItemNumById is the single read path; it gives 0 for an unknown id or for an item the hero has
 * no entry for. AddItem and UseItem write the new total back and cast the Data/ItemChange event.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The item table and the items the hero holds (HeroInfo.ItemInfoList holds the counts).
    /// </summary>
    public class ItemManager : Singleton<ItemManager>
    {
        public Dictionary<int, ItemInfo> AllItemDic = new Dictionary<int, ItemInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            this.AllItemDic.Clear();
            foreach (ItemData data in MonoSingleton<LocalData>.Instance.ItemDataList)
            {
                // A repeated ID in the item data replaces the earlier entry instead of throwing.
                this.AllItemDic[data.ID] = new ItemInfo(data);
            }
        }

        public ItemInfo GetItemInfo(int id)
        {
            ItemInfo info;
            return this.AllItemDic.TryGetValue(id, out info) ? info : null;
        }

        public int GetItemNumById(int id)
        {
            ItemInfo item = this.GetItemInfo(id);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredInt num;
            // The hero's counts are looked up with the ItemInfo object taken from AllItemDic as
            // the key, not with the id.
            if (item == null || !User.Me.CurHero.ItemInfoList.TryGetValue(item, out num))
            {
                return 0;
            }
            return num;
        }

        public void AddItem(int id, int num)
        {
            if (!this.AllItemDic.ContainsKey(id))
            {
                Debug.LogError("ItemManager: no item " + id);
                return;
            }
            int have = this.GetItemNumById(id);
            // The new total is written with the table's own ItemInfo as key. With 2 held,
            // AddItem(id, 3) writes 5.
            User.Me.CurHero.ItemInfoList[this.AllItemDic[id]] = have + num;
            Singleton<MessageManager>.Instance.CastEvent("Data", "ItemChange");
        }

        /// <summary>
        /// Takes num items away; false (and nothing changes) when the hero has fewer.
        /// </summary>
        public bool UseItem(int id, int num)
        {
            int have = this.GetItemNumById(id);
            // With 5 held, UseItem(id, 2) leaves 3, while UseItem(id, 6) returns false without
            // changing anything or casting the event.
            if (have < num)
            {
                return false;
            }
            // The hero keeps a count for every item, 0 included.
            User.Me.CurHero.ItemInfoList[this.AllItemDic[id]] = have - num;
            Singleton<MessageManager>.Instance.CastEvent("Data", "ItemChange");
            return true;
        }

        public bool UseItem(ItemInfo item, int num)
        {
            return this.UseItem(item.ID, num);
        }


        public ItemInfo GetItemInfoByID(int id)
        {
            return this.GetItemInfo(id);
        }
    }
}
