/*
 * Shows a data grid in an NGUI scroll view while keeping only the rows near the view alive as item
 * objects. InitOrReset takes a dictionary keyed by column and row plus init and remove callbacks,
 * clears the old items and builds the first row; Validate then runs every frame. When the edge
 * item of the first or last row becomes visible, Validate takes pooled items to add a row beyond
 * it. When two rows at an edge are out of view, that edge row goes back to the pool. itemsList,
 * firstRow and lastRow must stay in step across these changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FensaVel.UI
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
	public class GridLoopScrollView : MonoBehaviour
	{
		public GameObject itemPrefab; //每一项的prefab
		/// <summary>
		/// Live items in row order, top row first; Validate inserts and removes whole rows at
		/// either end.
		/// </summary>
		public List<GridLoopItemObject> itemsList; //展示过得item引用
		/// <summary>
		/// Keyed by GridIndex; every column and row the view can reach must be present, since
		/// Validate and PutItemToLoop index it directly.
		/// </summary>
		public Dictionary<GridIndex, LoopItemData> datasList; //数据集合
		public UIScrollView scrollView; //响应滑动的核心组件
		public GameObject itemParent; //item的所有父亲结点

		public delegate void ItemInitDelegate (GridLoopItemObject item, LoopItemData data);

		public ItemInitDelegate OnItemInit;

		public delegate void ItemRemoveDelegate (GridLoopItemObject item, LoopItemData data);

		public ItemRemoveDelegate OnItemRemove;

		/// <summary>
		/// Xspace is the horizontal step between column positions in InitItem; Yspace is the gap
		/// added between rows in AddToTop and AddToBottom.
		/// </summary>
		public float Xspace; //item与item之间的间隔
		public float Yspace;
		/// <summary>
		/// Only the scroll view's movement axis follows this; item placement always puts columns
		/// along x and rows along y.
		/// </summary>
		public ArrangeDirection arrangeDirection = ArrangeDirection.Vertical; //滑动方向

		/// <summary>
		/// Items of the current top and bottom rows in column order; while there is a single row,
		/// both lists hold the same items.
		/// </summary>
		List<GridLoopItemObject> firstRow = new List<GridLoopItemObject> ();
		List<GridLoopItemObject> lastRow = new List<GridLoopItemObject> ();

		public Vector3 itemStartPos = Vector3.zero;

		/// <summary>
		/// MaxColumn sets the number of items per row; MaxRow is used only for the threshold in
		/// InitOrReset below which scrolling is disabled.
		/// </summary>
		public int MaxColumn = 3; //列数
		public int MaxRow = 3; //行数

		public enum ArrangeDirection
		{
			Horizontal,
			Vertical
		}

		/// <summary>
		/// Dictionary key for datasList; default struct equality compares both fields, so lookups
		/// match on column and row together.
		/// </summary>
		public struct GridIndex
		{
			public int ColumnId;
			public int RowId;

			public GridIndex (int columnId, int rowId)
			{
				this.ColumnId = columnId;
				this.RowId = rowId;
			}
		}

		/// <summary>
		/// Hidden, reusable items; PutItemToLoop keeps at most 20 and destroys the rest.
		/// </summary>
		Queue<GridLoopItemObject> itemLoop = new Queue<GridLoopItemObject> (); //Item缓存池

		void Awake ()
		{
			// Without a prefab the rest of setup is skipped, so scrollView and itemParent are not
			// filled in and the movement axis is not set.
			if (null == this.itemPrefab) {
				Debug.LogError ("未指定scrollview的item预制!");
				return;
			}
			if (null == this.scrollView) {
				scrollView = this.GetComponent<UIScrollView> ();
			}
			if (null == this.itemParent) {
				this.itemParent = this.gameObject;
			}
			if (this.arrangeDirection == ArrangeDirection.Vertical) {
				scrollView.movement = UIScrollView.Movement.Vertical;
			} else {
				scrollView.movement = UIScrollView.Movement.Horizontal;
			}
		}


		void Update ()
		{
			// Adding and recycling rows is polled every frame rather than driven by scroll events.
			this.Validate ();
		}

		void Validate ()
		{
			//初始数据集为空 直接返回
			if (null == this.datasList || 0 == this.datasList.Count) {
				return;
			}

			//如果第一次初始化 则先按照行列先初始化出prefab以及对应的位置
			if (null == this.itemsList || 0 == this.itemsList.Count) {
				this.itemsList = new List<GridLoopItemObject> ();
				// Only row 0 is built here, capped by the data count: MaxColumn 3 with 2 entries
				// makes two items. Later rows appear as the last row becomes visible.
				for (int i = 0; i < this.MaxColumn && i < this.datasList.Count; i++) {
					GridIndex tmpGridIndex = new GridIndex (i, 0);
					GridLoopItemObject newItem = this.GetItemFromLoop ();
					InitItem (newItem, tmpGridIndex, this.datasList [tmpGridIndex]);
					this.itemsList.Add (newItem);
					this.firstRow.Add (newItem);
					this.lastRow.Add (newItem);
				}
			}

			// If no live item is visible, nothing is added or recycled this frame.
			bool prefabsIsAllInvisible = true;
			foreach (GridLoopItemObject item in this.itemsList) {
				//只要有一个Item是可见的 则认为itemsList中存在可见Item
				if (item.Widget.isVisible) {
					prefabsIsAllInvisible = false;
				}
			}

			//itemlist中的prefab全部不可见直接返回
			if (prefabsIsAllInvisible) {
				return;
			}

			//滑动初始化
			if (this.firstRow.Count == 0) {
				return;
			}
			//itemsList第一行中,第一个可见
			GridLoopItemObject firstItem = this.firstRow [0];
			if (firstItem.Widget.isVisible) {
				//是否还能往上滑动显示条目
				if (firstItem.GridPos.RowId > 0) {
					List<GridLoopItemObject> tmpFirstRow = new List<GridLoopItemObject> ();

					// Walking the columns from last to first and inserting at index 0 leaves both
					// itemsList and the new first row in column order; each new item is placed
					// above firstRow[i], the item in its column.
					for (int i = this.MaxColumn - 1; i >= 0; i--) {
						GridLoopItemObject item = this.GetItemFromLoop ();
						GridIndex gridPos = new GridIndex (i, firstItem.GridPos.RowId - 1);
						GridLoopItemObject lastItem = this.firstRow [i];
						this.AddToTop (lastItem, item, gridPos, this.datasList [gridPos]);
						this.itemsList.Insert (0, item);
						tmpFirstRow.Insert (0, item);
					}

					this.firstRow.Clear ();
					this.firstRow = tmpFirstRow;
				}
			} else if (this.itemsList.Count >= this.MaxColumn * 2) {
				// itemsList[0] and itemsList[MaxColumn] are the first items of the two top rows;
				// when both are hidden, the top row is pooled and the next MaxColumn items become
				// the first row.
				if (!itemsList [0].Widget.isVisible && !itemsList [this.MaxColumn].Widget.isVisible) {
					foreach (GridLoopItemObject item in this.firstRow) {
						this.itemsList.Remove (item);
						this.PutItemToLoop (item);
					}
					this.firstRow.Clear ();
					for (int i = 0; i < this.MaxColumn && i < this.itemsList.Count; i++) {
						this.firstRow.Add (this.itemsList [i]);
					}
				}
			}

			//滑动初始化
			if (this.lastRow.Count == 0) {
				return;
			}
			//itemsList最后一行中,最后一个可见
			GridLoopItemObject lastItemL = this.lastRow [lastRow.Count - 1];
			if (lastItemL.Widget.isVisible) {
				//根据数据集数目计算显示数据需要的行数
				int row = this.datasList.Count % this.MaxColumn == 0 ? this.datasList.Count / this.MaxColumn : this.datasList.Count / this.MaxColumn + 1;
				//是否还能往下滑动显示条目
				if (lastItemL.GridPos.RowId < row - 1) {
					List<GridLoopItemObject> tmpLastRow = new List<GridLoopItemObject> ();

					if (lastItemL.GridPos.RowId == row - 2) {
						// The last data row may be partial: with 10 entries and MaxColumn 3, row 3
						// gets 10 % 3 = 1 item; a remainder of 0 means a full row.
						int columnNum = this.datasList.Count % this.MaxColumn == 0 ? this.MaxColumn : this.datasList.Count % this.MaxColumn;

						for (int i = 0; i < columnNum; i++) {
							GridLoopItemObject item = this.GetItemFromLoop ();
							GridIndex gridPos = new GridIndex (i, lastItemL.GridPos.RowId + 1);
							GridLoopItemObject firstItemL = this.lastRow [i];
							this.AddToBottom (firstItemL, item, gridPos, this.datasList [gridPos]);
							this.itemsList.Add (item);
							tmpLastRow.Add (item);
						}
					} else {
						//随行更新Item数据
						for (int i = 0; i < this.MaxColumn; i++) {
							GridLoopItemObject item = this.GetItemFromLoop ();
							GridIndex gridPos = new GridIndex (i, lastItemL.GridPos.RowId + 1);
							GridLoopItemObject firstItemL = this.lastRow [i];
							this.AddToBottom (firstItemL, item, gridPos, this.datasList [gridPos]);
							this.itemsList.Add (item);
							tmpLastRow.Add (item);
						}
					}

					this.lastRow.Clear ();
					this.lastRow = tmpLastRow;
				}
			} else if (this.itemsList.Count >= this.MaxColumn * 2) {
				// Checks the last live item and the one MaxColumn places before it; when both are
				// hidden, the bottom row is pooled.
				if (!this.itemsList [this.itemsList.Count - 1].Widget.isVisible && !this.itemsList [this.itemsList.Count - this.MaxColumn - 1].Widget.isVisible) {
					//如果最后一行不可见
					foreach (GridLoopItemObject item in this.lastRow) {
						this.itemsList.Remove (item);
						this.PutItemToLoop (item);
					}

					this.lastRow.Clear ();
					//更新最后一行
					if (this.itemsList.Count > 0) {
						// Rebuilds lastRow from up to MaxColumn trailing items, inserting at 0 to
						// keep column order.
						for (int i = this.itemsList.Count - 1; i >= 0 && i >= this.itemsList.Count - this.MaxColumn; i--) {
							this.lastRow.Insert (0, this.itemsList [i]);
						}
					}
				}
			}
		}

		//init item
		public void InitOrReset (Dictionary<GridIndex, LoopItemData> datas, ItemInitDelegate onItemInitCallback, ItemRemoveDelegate onItemRemoveCallback)
		{
			// Only live items are destroyed; pooled items in itemLoop stay and are reused with the
			// new data.
			if (null != this.itemsList) {
				foreach (GridLoopItemObject item in itemsList) {
					if (null != item.Widget) {
						NGUITools.Destroy (item.Widget.gameObject);
					}
				}
				this.itemsList.Clear ();
			}
			if (null != this.datasList) {
				this.datasList.Clear ();
			}
			this.firstRow.Clear ();
			this.lastRow.Clear ();

			this.datasList = datas;
			this.OnItemInit = onItemInitCallback;
			this.OnItemRemove = onItemRemoveCallback;

			//数据不足一屏 (MaxColumn * MaxRow) 时不滚动
			if (datas.Count < MaxColumn * MaxRow) {
				//不可滑动
				StartCoroutine (ResetScrollView (true));
			} else {
				// Reached with at least MaxColumn * MaxRow entries, so a 3 by 3 grid keeps
				// scrolling on from 9 entries up.
				StartCoroutine (ResetScrollView (false));	
			}

			// Builds the first row now; the scroll view reset waits until the end of the frame,
			// after this layout.
			this.Validate ();
		}

		//创建一个item
		GridLoopItemObject CreateItem ()
		{
			// Instantiates the prefab under itemParent; the prefab root needs a UIWidget, which
			// positioning and visibility checks rely on.
			GameObject go = NGUITools.AddChild (this.itemParent, this.itemPrefab);
			UIWidget widget = go.GetComponent<UIWidget> ();
			GridLoopItemObject item = new GridLoopItemObject ();
			item.Widget = widget;
			go.SetActive (true);
			return item;
		}

		//init一个new item
		void InitItem (GridLoopItemObject item, GridIndex gridPos, LoopItemData data)
		{
			item.ColumnID = gridPos.ColumnId;
			item.RowID = gridPos.RowId;
			item.GridPos = gridPos;
			// Sets x from the column (column 2 with Xspace 120 gives itemStartPos.x + 240) and y
			// from itemStartPos; AddToTop and AddToBottom then replace the whole position.
			item.Widget.transform.localPosition = this.itemStartPos + new Vector3 (gridPos.ColumnId * this.Xspace, 0f, 0f);
			if (null != this.OnItemInit) {
				this.OnItemInit (item, data);
			}
		}

		//往上面增加一个新的item
		void AddToTop (GridLoopItemObject lastItem, GridLoopItemObject newItem, GridIndex index, LoopItemData newData)
		{
			this.InitItem (newItem, index, newData);
			// Centre-to-centre distance: heights of 100 and 80 with Yspace 10 give 50 + 10 + 40 =
			// 100, so the new item sits 100 above the item in its column.
			float deltaY = lastItem.Widget.height * 0.5f + this.Yspace + newItem.Widget.height * 0.5f;
			newItem.Widget.transform.localPosition = lastItem.Widget.cachedTransform.localPosition + new Vector3 (0f, deltaY, 0f);
		}

		//往下面增加一个新的item
		void AddToBottom (GridLoopItemObject lastItem, GridLoopItemObject newItem, GridIndex index, LoopItemData newData)
		{
			this.InitItem (newItem, index, newData);
			float deltaY = lastItem.Widget.height * 0.5f + this.Yspace + newItem.Widget.height * 0.5f;
			// Same spacing as AddToTop but downward; x is copied from the item in the same column.
			newItem.Widget.transform.localPosition = lastItem.Widget.cachedTransform.localPosition - new Vector3 (0f, deltaY, 0f);
		}

		//缓存池 获取一个item
		GridLoopItemObject GetItemFromLoop ()
		{
			GridLoopItemObject itemObject;
			// Reuses a pooled item when one exists, otherwise instantiates a new one; either way
			// it is activated before use.
			if (this.itemLoop.Count <= 0) {
				itemObject = this.CreateItem ();
			} else {
				itemObject = this.itemLoop.Dequeue ();
			}

			itemObject.Widget.gameObject.SetActive (true);
			return itemObject;
		}

		//缓存池 回收 一个item
		void PutItemToLoop (GridLoopItemObject item)
		{
			// Once 20 items are pooled, further items are destroyed without calling OnItemRemove.
			if (this.itemLoop.Count >= 20) {
				Destroy (item.Widget.gameObject);
				return;
			}
			// The item's grid position must still be a key in datasList, or the lookup throws.
			LoopItemData data = this.datasList [item.GridPos];
			if (null != this.OnItemRemove) {
				this.OnItemRemove (item, data);
			}
			item.ColumnID = -1;
			item.RowID = -1;
			item.GridPos = new GridIndex (-1, -1);
			item.Widget.gameObject.SetActive (false);
			this.itemLoop.Enqueue (item);
		}

		IEnumerator ResetScrollView (bool disableScroll)
		{
			// Waiting for the end of the frame lets ResetPosition run after the items created this
			// frame are in place.
			yield return new WaitForEndOfFrame ();
			this.scrollView.ResetPosition ();
			if (disableScroll) {
				this.scrollView.enabled = false;
			} else {
				this.scrollView.enabled = true;
			}
		}
	}
	/// <summary>
	/// Holds a widget and a data index, with -1 as the initial index.
	/// </summary>
	[System.Serializable]
	[XLua.LuaCallCSharp(XLua.GenFlag.No)]
	public class LoopItemObject
	{
		public UIWidget widget;
		public int dataIndex = -1;
	}
	/// <summary>
	/// Empty base type for grid data; the scroll view passes it to the callbacks unchanged.
	/// </summary>
	[XLua.LuaCallCSharp(XLua.GenFlag.No)]
	public class LoopItemData
	{
	}
}
