using System.Collections.Generic;
using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// A one-column list over GridLoopScrollView: each data entry is one row, and the item handed
    /// to the callback is a LoopItemObject whose dataIndex is the entry's place in the list.
    /// </summary>
    public class LoopScrollView : GridLoopScrollView
    {
        public new delegate void ItemInitDelegate(LoopItemObject item, LoopItemData data);

        /// <summary>Scroll limits kept by the window that fills the list.</summary>
        public Vector3 CachedMinPos;
        public Vector3 CachedMaxPos;

        ItemInitDelegate onCommonItemInit;

        /// <summary>The list-side item of each grid item; kept so a recycled widget keeps its item.</summary>
        readonly Dictionary<GridLoopItemObject, LoopItemObject> listItems = new Dictionary<GridLoopItemObject, LoopItemObject>();

        /// <summary>
        /// Shows datas, one row each, calling onItemInit for every row that comes into view. With
        /// resetPosition the list goes back to its first row.
        /// </summary>
        public void CommonInitOrReset(List<LoopItemData> datas, ItemInitDelegate onItemInit, bool resetPosition = true)
        {
            MaxColumn = 1;
            onCommonItemInit = onItemInit;
            listItems.Clear();
            Dictionary<GridIndex, LoopItemData> grid = new Dictionary<GridIndex, LoopItemData>();
            for (int i = 0; i < datas.Count; i++)
            {
                grid.Add(new GridIndex(0, i), datas[i]);
            }
            if (resetPosition)
            {
                transform.localPosition = Vector3.zero;
            }
            InitOrReset(grid, OnGridItemInit, null);
        }

        void OnGridItemInit(GridLoopItemObject item, LoopItemData data)
        {
            LoopItemObject listItem;
            if (!listItems.TryGetValue(item, out listItem))
            {
                listItem = new LoopItemObject();
                listItem.widget = item.Widget;
                listItems.Add(item, listItem);
            }
            listItem.dataIndex = item.RowID;
            if (onCommonItemInit != null)
            {
                onCommonItemInit(listItem, data);
            }
        }

        /// <summary>Scrolls so that row index is at the top, moved on by offset.</summary>
        public void FocusOn(int index, int offset)
        {
            float rowHeight = Yspace;
            if (itemPrefab != null && itemPrefab.GetComponent<UIWidget>() != null)
            {
                rowHeight += itemPrefab.GetComponent<UIWidget>().height;
            }
            Vector3 pos = transform.localPosition;
            pos.y = index * rowHeight + offset;
            transform.localPosition = pos;
        }
    }
}
