/*
 * Drives a bag window with four tabs: equipment, items, fashion and jewels. LoadContent looks up
 * child objects by name into fields, OnInitialize attaches click handlers to them and subscribes
 * EventHandler to "Data" messages, and OnWindowOpen resets the tab state and opens the equipment
 * tab. The curSelect string is the state they all share: SelectPage sets it, and EventHandler uses
 * it to rebuild only the tab on screen. Equipment, item and fashion entries go into
 * GridLoopScrollView grids keyed by column and row. Jewel entries are placed by hand as
 * JewelItemUI objects that move between two display lists and a shared reuse pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using System;
using IxdeZo.Data;
using System.Linq;

namespace IxdeZo.UI
{
    public class BagWindowUI : MMUIBaseWindow
    {
        /// <summary>
        /// Shows "equipped-bag count/capacity" and is rewritten both in RefreshWindowUI and when an
        /// EnlargeBagCap message arrives.
        /// </summary>
        private UILabel bagCapacity;
        private GridLoopScrollView equipGridLoopScroll;
        private GridLoopScrollView itemGridLoopScroll;
        private GridLoopScrollView fashionGridLoopScroll;
		private GameObject btn_equipPage;
		private GameObject btn_itemPage;
		/// <summary>
		/// Badge on the item tab button, shown while NewLogicManager reports HasAvailableJewelBag.
		/// </summary>
		private GameObject item_new;
		private GameObject btn_fashionPage;    
		private GameObject btn_Jewel;
		private GameObject btn_jewelUp;
		
		private GameObject page_equip;
		private GameObject page_item;
		private GameObject page_fashion;
		private GameObject page_jewel;
		private GameObject label_line;

		private GameObject btn_meltPage;
		private GameObject btn_jewelDes;
        private GameObject btn_enlargeCapacity;
		/// <summary>
		/// All four tabs share this empty-bag notice, so it reflects whichever tab was refreshed
		/// last.
		/// </summary>
		private GameObject bag_empty;
		
        /// <summary>
        /// Holds "Equip", "Item", "Jewel", "Fashion" or "". The empty value stops SelectPage from
        /// returning early for whichever tab is opened next.
        /// </summary>
        private string curSelect = "";
		
		/// <summary>
		/// Prefab cloned by RefreshDic when the pool has no spare entry.
		/// </summary>
		public GameObject jewelItem;
		private Transform jewelList;

		/// <summary>
		/// The bag-section entries and the equipped-section entries. An entry whose count drops to
		/// zero moves into JewelPool and is hidden at the end of RefreshJewelList. The pool is
		/// shared, so an entry freed from one section can be reused in the other.
		/// </summary>
		List<JewelItemUI> JewelBagsGameobjects = new List<JewelItemUI>();
		List<JewelItemUI> JewelEquipedGameobjects = new List<JewelItemUI>();
		List<JewelItemUI> JewelPool = new List<JewelItemUI>();



	
        /// <summary>
        /// OnInitialize calls this with "Data", and OnDestroy removes the listener under the same
        /// key.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }
        public void Obsolete()
        {
        }

		/// <summary>
		/// Messages are ignored while the window is inactive. Changes made while it is hidden are
		/// picked up when a tab is selected again, because SelectPage rebuilds the list on every
		/// tab switch.
		/// </summary>
		public void EventHandler(string key, Hashtable hash)
		{
		    if (this.gameObject.activeSelf)
		    {
		        if (key == "ItemChange" && curSelect == "Item")
		        {
		            RefreshItemList();
		            item_new.SetActive(Singleton<NewLogicManager>.Instance.HasAvailableJewelBag);
		            
		        }
		        if (key == "ChangeEquip" || key == "GetEquip")
		        {
		            if (curSelect == "Equip")
		            {
		                RefreshEquipList();
		                RefreshWindowUI();
		            }


		        }

		        if (key == "EnlargeBagCap")
		        {
		            // Updated on any tab, since the capacity label sits outside the tab pages.
		            bagCapacity.text = User.Me.CurHero.BagEquipList.Count + "/" + User.Me.CurHero.BagCapacity;
		            
		        }

					if (key == "JewelChange" && curSelect == "Jewel")
					{
						RefreshJewelList();
					}
		    }
		}
	
        public override void LoadContent()
        {
            base.LoadContent();
            
            equipGridLoopScroll = MMUIHelper.FindDeepChild<GridLoopScrollView>(this.gameObject, "equipList");
            itemGridLoopScroll = MMUIHelper.FindDeepChild<GridLoopScrollView>(this.gameObject, "itemList");
            fashionGridLoopScroll = MMUIHelper.FindDeepChild<GridLoopScrollView>(this.gameObject, "fashionList");

            // Tab buttons are searched only under topButton, and the enlarge button and value
            // label only under capacity, so names can repeat elsewhere in the window.
            var topButton = MMUIHelper.FindDeepChild(this.gameObject, "topButton").gameObject;
            btn_itemPage = MMUIHelper.FindDeepChild(topButton, "btn_Item").gameObject;
            item_new = MMUIHelper.FindDeepChild(btn_itemPage,"haveNew").gameObject;
            btn_equipPage = MMUIHelper.FindDeepChild(topButton, "btn_Equip").gameObject;
			btn_Jewel = MMUIHelper.FindDeepChild(topButton, "btn_Jewel").gameObject;
			 btn_fashionPage = MMUIHelper.FindDeepChild(topButton, "btn_Fashion").gameObject;

			page_equip = MMUIHelper.FindDeepChild(this.gameObject, "equipPage").gameObject;
			bag_empty = MMUIHelper.FindDeepChild(this.gameObject, "des_noEquip").gameObject;
			
			page_item = MMUIHelper.FindDeepChild(this.gameObject, "itemPage").gameObject;
			btn_meltPage = MMUIHelper.FindDeepChild(this.gameObject, "btn_melt").gameObject;
            var fashionPage = MMUIHelper.FindDeepChild(this.gameObject, "fashionPage").gameObject;
            page_fashion = fashionPage.gameObject;
			page_jewel = MMUIHelper.FindDeepChild(this.gameObject, "jewelPage").gameObject;

			jewelList = MMUIHelper.FindDeepChild(page_jewel, "jewelList");
			label_line = MMUIHelper.FindDeepChild(page_jewel, "label_line").gameObject;
			var capacity = MMUIHelper.FindDeepChild(this.gameObject, "bagCapacity").gameObject;
            btn_enlargeCapacity = MMUIHelper.FindDeepChild(capacity, "enlargeButton").gameObject;
            btn_jewelUp = MMUIHelper.FindDeepChild(this.gameObject, "btn_jewelUp").gameObject;
			btn_jewelDes = MMUIHelper.FindDeepChild(this.gameObject, "btn_jewelDes").gameObject;

			
            bagCapacity = MMUIHelper.FindDeepChild<UILabel>(capacity, "valueLabel");
		
        }

        /// <summary>
        /// The handlers attach to objects found in LoadContent, so those fields must already be set
        /// when this runs.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            //加消息note-
            Register("Data");

            UIEventListener.Get(btn_equipPage).onClick = SelectPage;
            UIEventListener.Get(btn_itemPage).onClick = SelectPage;
            UIEventListener.Get(btn_fashionPage).onClick = SelectPage;
			UIEventListener.Get(btn_Jewel).onClick = SelectPage;

            UIEventListener.Get(btn_enlargeCapacity).onClick = OpenEnlargePage;
			UIEventListener.Get(btn_jewelDes).onClick = OpenJewelIntro;


			// Opens the same melt window, with the same From=Bag argument, as the bag-full prompt
			// in OnWindowOpen.
			UIEventListener.Get(btn_meltPage).onClick = (button) =>
			{
				Singleton<MMUIManager>.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash("From", "Bag"));
			};
			UIEventListener.Get(btn_jewelUp).onClick = (go) =>
			{
				Singleton<MMUIManager>.Instance.OpenWindow("JewelGeneratePopup");
			};
        }

        /// <summary>
        /// Clearing curSelect before SelectPage makes the equipment list rebuild on every open.
        /// Without it, reopening while "Equip" was still stored would return early and show stale
        /// data.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            curSelect = "";
            SelectPage(btn_equipPage); 
       
            RefreshWindowUI();

            // When the bag is full, a confirmation popup appears whose yes action opens the melt
            // window.
            if (User.Me.CurHero.IsBagFull)
            {
				Action action_yes = (() =>
				                     {
                                         Singleton<MMUIManager>.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash("From", "Bag"));
				});

                Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup",
                    MMUIHelper.Hash("action_yes", action_yes, "content", "背包已满，是否进行装备熔炼？")); 
            }
        }


        /// <summary>
        /// Removes the listener added by Register("Data"), so a destroyed window stops receiving
        /// messages.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        private void RefreshWindowUI()
        {
            bagCapacity.text = User.Me.CurHero.BagEquipList.Count + "/" + User.Me.CurHero.BagCapacity;
            item_new.SetActive(Singleton<NewLogicManager>.Instance.HasAvailableJewelBag);
        }
		/// <summary>
		/// Any button other than equip, item or jewel falls into the fashion branch. Clicking the
		/// tab already shown returns before anything is rebuilt or toggled.
		/// </summary>
		void SelectPage(GameObject button)
        {

			if(button == btn_equipPage)
			{
                if (curSelect == "Equip")
                    return;
                
                curSelect = "Equip";
             
                SetButtonState(btn_equipPage, true);
                SetButtonState(btn_itemPage, false);
                SetButtonState(btn_fashionPage, false);
			
                SetButtonState(btn_Jewel, false);
				page_jewel.SetActive(false);
                page_equip.SetActive(true);
                page_item.SetActive(false);
                page_fashion.SetActive(false);
				RefreshEquipList();
	
			}
			else if (button == btn_itemPage)
			{
                if (curSelect == "Item")
                    return;
                curSelect = "Item";

                SetButtonState(btn_equipPage, false);
                SetButtonState(btn_itemPage, true);
                SetButtonState(btn_fashionPage, false);
                SetButtonState(btn_Jewel, false);
				page_jewel.SetActive(false);
                page_equip.SetActive(false);
                page_item.SetActive(true);
                page_fashion.SetActive(false);
                RefreshItemList();

			}
			else if (button == btn_Jewel)
			{
				if (curSelect == "Jewel")
                    return;
                curSelect = "Jewel";
				
                SetButtonState(btn_equipPage, false);
                SetButtonState(btn_itemPage, false);
                SetButtonState(btn_fashionPage, false);
                SetButtonState(btn_Jewel, true);
                page_equip.SetActive(false);
				page_item.SetActive(false);
                page_fashion.SetActive(false);
				page_jewel.SetActive(true);
				RefreshJewelList();

            }
			else
			{
                if (curSelect == "Fashion")
                    return;
                curSelect = "Fashion";
				
                SetButtonState(btn_equipPage, false);
                SetButtonState(btn_itemPage, false);
                SetButtonState(btn_fashionPage, true);
                SetButtonState(btn_Jewel, false);
                page_jewel.SetActive(false);
                page_equip.SetActive(false);
                page_item.SetActive(false);
                page_fashion.SetActive(true);
                RefreshFashionList();

            }

			// The jewel tab shows the upgrade and rules buttons and hides melt. Every other tab
			// does the reverse.
			if(curSelect == "Jewel")
			{
				btn_jewelUp.SetActive(true);

				btn_meltPage.SetActive(false);
				btn_jewelDes.SetActive(true);
			}
			else
			{
				btn_jewelUp.SetActive(false);

				btn_meltPage.SetActive(true);
				btn_jewelDes.SetActive(false);
			}
        }
        
        /// <summary>
        /// EnlargeBagCost is keyed by the current capacity. Having an entry means one more enlarge
        /// step exists; without one the bag is at its maximum and only a short message is shown.
        /// </summary>
        void OpenEnlargePage(GameObject button)
        {
            if (Singleton<CommonData>.Instance.EnlargeBagCost.ContainsKey(User.Me.CurHero.BagCapacity))
            {
                Singleton<MMUIManager>.Instance.OpenWindow("EnlargeBagPopup");
            }
            else
            {
				MessageHelper.ShowShortMessage(Localization.Get("reachMaxBagCap"));
			}
        }

		void OpenJewelIntro(GameObject btn)
		{
			string text = "1.宝石来源主要为公会BOSS.\r\n2.传奇宝石只能装备在武器中，且只能装备一颗.\r\n3.三个相同的宝石可以升级为更高级的宝石，顶级宝石无法升级.\r\n4.升级宝石需要消耗一定的金钱.";
			MessageHelper.ShowNormalText(text,"宝石规则");
		}
        
        /// <summary>
        /// Setting normalSprite as well as spriteName keeps the selected or unselected look after
        /// the UIButton restores its normal sprite. Unselected labels use RGB (134, 158, 202) out
        /// of 255.
        /// </summary>
        private void SetButtonState(GameObject button, bool isSelect)
        {
            if (isSelect)
            {
                button.GetComponent<UISprite>().spriteName = "5.7_button_1";
                button.GetComponent<UIButton>().normalSprite = "5.7_button_1";
                button.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                button.GetComponent<UISprite>().spriteName = "5.7_button_2";
                button.GetComponent<UIButton>().normalSprite = "5.7_button_2";
                button.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(134f / 255, 158f / 255, 202f / 255);
            }
        }

        /// <summary>
        /// Fills the grid row by row. Index i goes to column i % MaxColumn and row i / MaxColumn,
        /// so with MaxColumn 5, i = 7 lands at column 2, row 1.
        /// </summary>
        public void RefreshEquipList()
        {
            Dictionary<GridLoopScrollView.GridIndex, LoopItemData> equipIndex = new Dictionary<GridLoopScrollView.GridIndex, LoopItemData>();
            List<EquipInfo> bagEquipList = User.Me.CurHero.BagEquipList;
            for (int i = 0; i < bagEquipList.Count; ++i)
            {
                int column = i % equipGridLoopScroll.MaxColumn;
                int row = i / equipGridLoopScroll.MaxColumn;

                EquipInfo equipInfo = bagEquipList[i];
                LoopItemData equipItemData = new EquipItemUI.BagEquipItemData(equipInfo);
                equipIndex.Add(new GridLoopScrollView.GridIndex(column, row), equipItemData);

            }

            if (equipIndex.Count == 0)
            {
                bag_empty.SetActive(true);
            }
            else
            {
                bag_empty.SetActive(false);
            }

            // The dictionary replaces the grid's contents, and OnInitEquipData fills each widget
            // when the grid needs it.
            equipGridLoopScroll.InitOrReset(equipIndex, OnInitEquipData, OnRemoveEquipItem);
        }


        /// <summary>
        /// The cast cannot yield null for data built by RefreshEquipList, because that method only
        /// adds BagEquipItemData.
        /// </summary>
        private void OnInitEquipData(GridLoopItemObject equipObj, LoopItemData itemData)
        {
            EquipItemUI.BagEquipItemData data = itemData as EquipItemUI.BagEquipItemData;

            var equipItem = equipObj.Widget.GetComponent<EquipItemUI>();
            equipItem.SetEquipItemInfo(data.EquipData);
        }

        private void OnRemoveEquipItem(GridLoopItemObject equipObj, LoopItemData itemData)
        {
        }

        #region --Item--
        /// <summary>
        /// Keys are sorted with ItemComparer, and items whose count is zero or less are skipped. j
        /// counts only placed items, so the grid has no gaps: with counts 3, 0, 2 the third item
        /// takes slot 1, not slot 2.
        /// </summary>
        public void RefreshItemList()
        {
            Dictionary<GridLoopScrollView.GridIndex, LoopItemData> itemIndex = new Dictionary<GridLoopScrollView.GridIndex, LoopItemData>();
            var conditionList = User.Me.CurHero.ItemInfoList.Keys.ToList();
            conditionList.Sort(new ItemComparer());
            int j = 0;
            for (int i = 0; i < conditionList.Count; i++)
            {
                ItemInfo itemInfo = conditionList[i];
                
                if (User.Me.CurHero.ItemInfoList[itemInfo] > 0)
                {
                    int column = j % itemGridLoopScroll.MaxColumn;
                    int row = j / itemGridLoopScroll.MaxColumn;
                    LoopItemData itemData = new ItemUI.BagItemData(itemInfo);
                    itemIndex.Add(new GridLoopScrollView.GridIndex(column, row), itemData);
                    j++;
                }
            }

            if (itemIndex.Count == 0)
            {
                bag_empty.SetActive(true);
            }
            else
            {
                bag_empty.SetActive(false);
            }

            itemGridLoopScroll.InitOrReset(itemIndex, OnInitItemData, OnRemoveItem);
          
        }

      

        /// <summary>
        /// Only BagItemData is inserted by RefreshItemList, so data is non-null for entries from
        /// that method.
        /// </summary>
        private void OnInitItemData(GridLoopItemObject itemObj, LoopItemData itemData)
        {
            ItemUI.BagItemData data = itemData as ItemUI.BagItemData;

            var item = itemObj.Widget.GetComponent<ItemUI>();
            item.SetItemInfo(data.ItemData);
        }

        private void OnRemoveItem(GridLoopItemObject itemObj, LoopItemData itemData)
        {
        }
        #endregion
		
        #region --Fashion--
        /// <summary>
        /// Uses the same row-major layout as RefreshEquipList, but over BagFashionList.
        /// </summary>
        public void RefreshFashionList()
        {
            Dictionary<GridLoopScrollView.GridIndex, LoopItemData> fashionIndex = new Dictionary<GridLoopScrollView.GridIndex, LoopItemData>();
            List<FashionInfo> bagFashionList = User.Me.CurHero.BagFashionList;
            for (int i = 0; i < bagFashionList.Count; ++i)
            {
                int column = i % fashionGridLoopScroll.MaxColumn;
                int row = i / fashionGridLoopScroll.MaxColumn;
                
                FashionInfo fashionInfo = bagFashionList[i];
                LoopItemData fashionItemData = new FashionItemUI.BagFashionItemData(fashionInfo);
                fashionIndex.Add(new GridLoopScrollView.GridIndex(column, row), fashionItemData);
                
            }
            
            if (fashionIndex.Count == 0)
            {
                bag_empty.SetActive(true);
            }
            else
            {
                bag_empty.SetActive(false);
            }
            
            fashionGridLoopScroll.InitOrReset(fashionIndex, OnInitFashionData, OnRemoveEquipItem);
        }
        
        
        /// <summary>
        /// Reads the FashionData carried by BagFashionItemData into the FashionItemUI on the
        /// widget.
        /// </summary>
        private void OnInitFashionData(GridLoopItemObject fashionObj, LoopItemData itemData)
        {
            FashionItemUI.BagFashionItemData data = itemData as FashionItemUI.BagFashionItemData;
            
            var fashionItem = fashionObj.Widget.GetComponent<FashionItemUI>();
            fashionItem.SetFashionItemInfo(data.FashionData);
        }
        
        private void OnRemoveFashionItem(GridLoopItemObject fashionObj, LoopItemData itemData)
        {

        }
        #endregion
		#region -- Jewel--
		/// <summary>
		/// Checks for any bag or equipped jewel with a positive count. If there is none, the page
		/// is hidden and the method returns before the lists are touched, so earlier entries stay
		/// in their lists under the hidden page.
		/// </summary>
		public void RefreshJewelList(){
			bool isEmpty = true;
			foreach (var tempData in Singleton<JewelManager>.Instance.JewelsBag) {
				if((int)tempData.Value > 0){
					isEmpty = false;
					break;
				}
			}
			if(isEmpty){
				foreach (var tempData in Singleton<JewelManager>.Instance.EquipedJewelList) {
					if((int)tempData.Value > 0){
						isEmpty = false;
						break;
					}
				}
			}
			if(isEmpty){
				bag_empty.SetActive(true);
				page_jewel.SetActive(false);
				return;
			}
			else{
				bag_empty.SetActive(false);
				page_jewel.SetActive(true);
			}
			

			//set jewelsbag
			Dictionary<JewelBaseInfo,int> BagJewelDic = new Dictionary<JewelBaseInfo, int>();
			// Jewel ids are turned into JewelBaseInfo through AllJewelList, because RefreshDic
			// matches entries by info Id.
			foreach (var tempData in Singleton<JewelManager>.Instance.JewelsBag) {
				var jewelid=tempData.Key;
				var count =tempData.Value;

				var jewel = Singleton<JewelManager>.Instance.AllJewelList[jewelid];
				BagJewelDic.Add(jewel,count);
			}
			RefreshDic(BagJewelDic,JewelBagsGameobjects);

			// Six entries per row, spaced 115 apart horizontally and 135 apart vertically from
			// (-287, 260). For example, i = 7 gives column 1, row 1, at (-172, 125).
			Vector3 startPos = new Vector3(-287f,260f,0f);
			for (int i = 0; i< JewelBagsGameobjects.Count; i++){
				JewelBagsGameobjects[i].transform.localPosition = startPos + new Vector3(115*(i%6),-135*(i/6),0f);
				var jewel = JewelBagsGameobjects[i].thisJewelInfo;
				// jewel is a fresh local on each pass, so each entry's click opens its own jewel
				// with Type "Generate".
				Action action = (()=>{
					Singleton<MMUIManager>.Instance.OpenWindow("JewelDetailPopup", MMUIHelper.Hash("Type","Generate","JewelInfo",jewel));
				});
				JewelBagsGameobjects[i].SetClickDelegate(action);
			}

			// Row count of the bag section, the ceiling of Count / 6. Seven entries give (7 - 1) /
			// 6 + 1 = 2, and zero entries give 0.
			int tempNun = 0;
			if(JewelBagsGameobjects.Count > 0)
				tempNun = (JewelBagsGameobjects.Count - 1) /6 + 1;
                
			// The divider sits 135 lower for each bag row. With 2 rows its y is 280 - 270 = 10.
			label_line.transform.localPosition = new Vector3(0f,280f - tempNun*135f);

			//set equipedjewel
			Dictionary<JewelBaseInfo,int> EquipJewelDic = new Dictionary<JewelBaseInfo, int>();
			foreach (var tempData in Singleton<JewelManager>.Instance.EquipedJewelList) {
				var jewelid=tempData.Key;
				var count =tempData.Value;
				
				var jewel = Singleton<JewelManager>.Instance.AllJewelList[jewelid];
				EquipJewelDic.Add(jewel,count);
			}
			RefreshDic(EquipJewelDic,JewelEquipedGameobjects);
			
			// The equipped section starts 70 below the divider. With 2 bag rows that is 190 - 270
			// = -80.
			Vector3 startPos2 = new Vector3(-287f,190f -tempNun*135f,0f);
			for (int i = 0; i< JewelEquipedGameobjects.Count; i++){
				JewelEquipedGameobjects[i].transform.localPosition = startPos2 + new Vector3(115*(i%6),-135*(i/6),0f);
				var jewel = JewelEquipedGameobjects[i].thisJewelInfo;
				// Equipped entries open the same popup with Type "Other" rather than "Generate".
				Action action = (()=>{
					Singleton<MMUIManager>.Instance.OpenWindow("JewelDetailPopup", MMUIHelper.Hash("Type","Other","JewelInfo",jewel));
				});
				JewelEquipedGameobjects[i].SetClickDelegate(action);
			}

			// RefreshDic moves zero-count entries into the pool without deactivating them, so they
			// are hidden here once both sections are done.
			for (int i = 0; i < JewelPool.Count; i++) {
				JewelPool[i].gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Brings targetList in line with the counts. A matching entry, found by Id, gets its new
		/// count, and if that count is zero or less it moves to the pool. A new jewel with a
		/// positive count reuses the first pooled entry, reactivated, or else clones the prefab
		/// under jewelList at 0.9 scale, adding UIDragScrollView so dragging on it scrolls the
		/// list. Entries whose Id is absent from the dictionary are left as they are.
		/// </summary>
		private void RefreshDic(Dictionary<JewelBaseInfo,int> BagJewelDic,List<JewelItemUI> targetList){

			foreach(var item in BagJewelDic)
			{
				JewelItemUI tempGameObject = targetList.Find((t) => {
					return t.thisJewelInfo.Id == item.Key.Id;
				});
				
				if(tempGameObject != null)
				{
					tempGameObject.SetJewelNum(item.Value);
					if(item.Value <= 0){
						targetList.Remove(tempGameObject);
						JewelPool.Add(tempGameObject);
						
						continue;
					}
				}
				else
				{
					if(item.Value <= 0)
					{
						continue;
					}
					if(JewelPool.Count > 0)
					{
						JewelItemUI tempJewelItem = JewelPool[0];
						JewelPool.Remove(tempJewelItem);
						tempJewelItem.gameObject.SetActive(true);
						tempJewelItem.SetItemInfo(item.Key,item.Value);
						targetList.Add(tempJewelItem);
					}
					else
					{
						var temp = GameObject.Instantiate(jewelItem);
						temp.transform.parent = jewelList;
						temp.transform.localScale = new Vector3(0.9f,0.9f,1f);
						temp.GetComponent<JewelItemUI>().SetItemInfo(item.Key,item.Value);

						if(temp.GetComponent<UIDragScrollView>() == null){
							temp.AddComponent<UIDragScrollView>();
						}

						targetList.Add(temp.GetComponent<JewelItemUI>());
					}
				}
			}
				
			// The sort order decides where RefreshJewelList places each entry, since that method
			// lays them out by list index.
			targetList.Sort(new  JewelItemUI.JewelComparer());
		}
		#endregion
        
        #region ItemComparer
        /// <summary>
        /// Jewel boxes come first, because negating the bool comparison puts true before false.
        /// Ties are broken by ascending ID, so a box with ID 9 still precedes a plain item with ID
        /// 1.
        /// </summary>
        public class ItemComparer : IComparer<ItemInfo>
        {
            public int Compare(ItemInfo x, ItemInfo y)
            {
                if (x.IsJewelBox.CompareTo(y.IsJewelBox) != 0)
                    return -x.IsJewelBox.CompareTo(y.IsJewelBox);
                return x.ID.CompareTo(y.ID);
            }
        }
        #endregion
	}
	
	
}
