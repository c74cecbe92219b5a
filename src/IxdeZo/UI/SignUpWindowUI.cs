/*
 * Daily sign-up window: a grid of prize tiles built from SignUpManager.SignUpPrizeList, a button
 * to claim today's prize, and a progress bar toward the next cumulative prize. On the first open,
 * InitializePrizeGrid instantiates one tile per prize from the prefab for its reward type and
 * places the tiles five per row. Later opens only re-mark the tiles through RefreshPrizeGrid,
 * because the isUIInitialized flag lives in SignUpManager and stays true. Clicks call into
 * SignUpManager, and the window redraws when claim or new-day messages arrive on the "Data"
 * channel. LoadContent must run before OnInitialize, which attaches handlers to the objects it
 * found.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
namespace IxdeZo.UI {
	public class SignUpWindowUI : MMUIBaseWindow {
		//PrizeIcons
		public GameObject PrizeItemGold;
		public GameObject PrizeItemDiamond;
		public GameObject PrizeItemHonor;
		public GameObject PrizeItemGeniusFrag;
		public GameObject PrizeItemJewel;
		public GameObject PrizeItemPetFrag;
		public GameObject PrizeItemEquip;
		public GameObject PrizeItemItem;
		public GameObject PrizeItem6;
		/// <summary>
		/// Found by child name in LoadContent.
		/// </summary>
		private GameObject TotalPrizeTargetLabel, CurrentTotalPrizeLabel, TotalPrizeBar,  TotalPrizeChest, GetTotalPrizeButton, GetPrizeButton, CloseButton, TestButton;

		/// <summary>
		/// Tiles in prize-list order. A list index matches a prize index only while every prize has
		/// a handled type, because the default branch adds no tile.
		/// </summary>
		public List<GameObject> prizeObjectList = new List<GameObject>();
		/// <summary>
		/// Local position of the top-left tile. Each further column moves right by prizeGridDeltaX
		/// and each row moves down by prizeGridDeltaY.
		/// </summary>
		public Vector3 PrizeGridInitialPosition = new Vector3(-222, 260, 0);
		private float prizeGridDeltaX = 114, prizeGridDeltaY = 114;
		private List<GameObject> prizeButtonList = new List<GameObject>();
		/// <summary>
		/// OnDestroy removes only the "Data" listener, so this is paired with it only when called
		/// with "Data", as OnInitialize does.
		/// </summary>
		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
		}
		public void Obsolete()
		{
			
		}

		/// <summary>
		/// A prize claim or a new-day label change redraws both the grid and the bar, a cumulative
		/// claim redraws only the bar, and any other key is ignored.
		/// </summary>
		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "GetASignUpPrize")
			{
				RefreshPrizeGrid();
				RefreshTotalPrizeBar();
			}
			if (key == "GetATotalSignUpPrize")
			{
				RefreshTotalPrizeBar();
			}
			if (key == "ChangeANewPrizeLabel")
			{
				RefreshPrizeGrid();
				RefreshTotalPrizeBar();
			}
		}

		public override void OnInitialize()
		{
			base.OnInitialize();
			Register("Data");
			UIEventListener.Get(GetTotalPrizeButton).onClick = OnTotalPrizeButtonClick;
			UIEventListener.Get(GetPrizeButton).onClick = OnCurrentPrizeGetClick;
			UIEventListener.Get(CloseButton).onClick = OnClosePageButtonClick;
			UIEventListener.Get(TestButton).onClick = OnTestButtonClick;
			UIEventListener.Get(TotalPrizeChest).onClick = OnTotalChestClick;
		}

		public override void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy();
		}

		public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			// The flag is kept on the manager, not on the window, so the grid is built only once
			// per flag reset.
			if(!Singleton<SignUpManager>.Instance.isUIInitialized){
				InitializePrizeGrid();
			}else{
				RefreshPrizeGrid();
			}
			RefreshTotalPrizeBar();
		}
		
		/// <summary>
		/// Re-marks the existing tiles against CurrentSignUpPositionID. Tiles below that index show
		/// the claimed marker, and only the tile at that index shows the ChooseK highlight. For
		/// example, at position 3 tiles 0 to 2 are marked, tile 3 is highlighted and tiles from 4
		/// on are plain. Colliders are enabled on every tile.
		/// </summary>
		public void RefreshPrizeGrid()
		{
			SignUpPrizeItemUI prizeUI = new SignUpPrizeItemUI();
			for (int i = 0; i < prizeObjectList.Count; i++) {
				prizeObjectList [i].GetComponent<BoxCollider> ().enabled = true;
				prizeUI = prizeObjectList [i].GetComponent<SignUpPrizeItemUI> ();
				prizeUI.SetAlreadyGetTip (true);
				prizeUI.ChooseK.SetActive (false);
				if (i>=Singleton<SignUpManager>.Instance.CurrentSignUpPositionID) {
					prizeUI.SetAlreadyGetTip (false);
				}
				if (i == Singleton<SignUpManager>.Instance.CurrentSignUpPositionID) {
					prizeUI.ChooseK.SetActive (true);
					prizeObjectList [i].GetComponent<BoxCollider> ().enabled = true;
				}
			}
		}
		public void InitializePrizeGrid()
		{
			SignUpPrizeItemUI prizeUI = new SignUpPrizeItemUI();
			for (int k = 0; k < prizeObjectList.Count; k++) {
				// Old tiles are destroyed and the list cleared first, so a rebuild never stacks a
				// second set of tiles.
				Destroy (prizeObjectList [k]);
			}
			prizeObjectList.Clear ();
			for(int i=0;i<Singleton<SignUpManager>.Instance.SignUpPrizeList.Count;i++){
				switch (Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeType) {
				// Gold, Diamond and Honour keep the prefab's own icon and only set the labels.
				// Item, GeniusFrag, Jewel and PetFrag also set the icon and frame sprites from
				// their managers, using prizeID.
				case CommonRewardType.Gold:
					GameObject tempGold = GameObject.Instantiate(PrizeItemGold) as GameObject;
					PubItemInQueue (tempGold, i);
					prizeUI = tempGold.GetComponent<SignUpPrizeItemUI> ();
					// The shown number is 1-based, so prize index 0 shows as day "1".
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					prizeUI.NameLabel.GetComponent<UILabel> ().text = "金币x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
 					prizeObjectList.Add (tempGold);
					// ItemID is the prize index, which the tile sends to SignUpManager when
					// tapped.
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.Diamond:
					GameObject tempDiamond = GameObject.Instantiate(PrizeItemDiamond) as GameObject;
					PubItemInQueue (tempDiamond, i);
					prizeUI = tempDiamond.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					prizeUI.NameLabel.GetComponent<UILabel> ().text = "钻石x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
					prizeObjectList.Add (tempDiamond);
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.Honour:
					GameObject tempHonor = GameObject.Instantiate(PrizeItemHonor) as GameObject;
					PubItemInQueue (tempHonor, i);
					prizeUI = tempHonor.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					prizeUI.NameLabel.GetComponent<UILabel> ().text = "荣誉x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
					prizeObjectList.Add (tempHonor);
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.Item:
					GameObject tempItem = GameObject.Instantiate(PrizeItemItem) as GameObject;
					PubItemInQueue (tempItem, i);
					prizeUI = tempItem.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					// Item prizes show only the item's name, with no count, unlike the other
					// types.
					prizeUI.NameLabel.GetComponent<UILabel> ().text = Singleton<ItemManager>.Instance.GetItemInfoByID(Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID).Name;
					prizeUI.PrizeItemIcon.GetComponent<UISprite> ().spriteName = ItemUIUtil.GetItemSpriteName (Singleton<ItemManager>.Instance .GetItemInfoByID (Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID));
					prizeUI.PrizeItemIconFrame.GetComponent<UISprite> ().spriteName = ItemUIUtil.GetItemFrameSpriteName (Singleton<ItemManager>.Instance .GetItemInfoByID (Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID));
					prizeObjectList.Add (tempItem);
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.GeniusFrag:
					GameObject tempGenius = GameObject.Instantiate(PrizeItemGeniusFrag) as GameObject;
					PubItemInQueue (tempGenius, i);
					prizeUI = tempGenius.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					prizeUI.NameLabel.GetComponent<UILabel> ().text = Singleton<GeniusManager>.Instance.GetGeniusInfoById(Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID).GeniusName + "碎片x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
					prizeUI.PrizeItemIcon.GetComponent<UISprite> ().spriteName =GeniusUIUtil.GetGeniusIconSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID));
					prizeUI.PrizeItemIconFrame.GetComponent<UISprite> ().spriteName = GeniusUIUtil.GetGeniusFrameSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID));
					prizeObjectList.Add (tempGenius);
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.Jewel:
					GameObject tempJewel = GameObject.Instantiate(PrizeItemJewel) as GameObject;
					PubItemInQueue (tempJewel, i);
					prizeUI = tempJewel.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					// Jewel and PetFrag index AllJewelList and AllPetList directly with prizeID,
					// so prizeID must be a valid index into those lists.
					prizeUI.NameLabel.GetComponent<UILabel> ().text = Singleton<JewelManager>.Instance.AllJewelList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID].Name + "x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
					prizeUI.PrizeItemIcon.GetComponent<UISprite> ().spriteName =JewelUIUtil.GetJewelSpriteName(Singleton<JewelManager>.Instance.AllJewelList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID]);
					prizeUI.PrizeItemIconFrame.GetComponent<UISprite> ().spriteName = JewelUIUtil.GetJewelFrameName(Singleton<JewelManager>.Instance.AllJewelList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID]);
					prizeObjectList.Add (tempJewel);
					prizeUI.ItemID = i;
					break;
				case CommonRewardType.PetFrag:
					GameObject tempPetFrag = GameObject.Instantiate(PrizeItemPetFrag) as GameObject;
					PubItemInQueue (tempPetFrag, i);
					prizeUI = tempPetFrag.GetComponent<SignUpPrizeItemUI> ();
					prizeUI.IDLabel.GetComponent<UILabel> ().text = (i + 1).ToString ();
					prizeUI.NameLabel.GetComponent<UILabel> ().text = Singleton<PetManager>.Instance.AllPetList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID].PetName + "碎片x" + Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeValue.ToString ();
					prizeUI.PrizeItemIcon.GetComponent<UISprite> ().spriteName = PetUIUtil.GetPetIconName (Singleton<PetManager>.Instance.AllPetList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID]);
					prizeUI.PrizeItemIconFrame.GetComponent<UISprite> ().spriteName = PetUIUtil.GetPetFrameName (Singleton<PetManager>.Instance.AllPetList[Singleton<SignUpManager>.Instance.SignUpPrizeList [i].prizeID]);
					prizeObjectList.Add (tempPetFrag);
					prizeUI.ItemID = i;
					break;
				// Unlisted reward types get no tile.
				default:

					break;
				}
			}

			// Same marking pass as RefreshPrizeGrid, applied to the freshly built tiles.
			for (int i = 0; i < prizeObjectList.Count; i++) {
				prizeObjectList [i].GetComponent<BoxCollider> ().enabled = true;
				prizeUI = prizeObjectList [i].GetComponent<SignUpPrizeItemUI> ();
				prizeUI.SetAlreadyGetTip (true);
				prizeUI.ChooseK.SetActive (false);
				if (i>=Singleton<SignUpManager>.Instance.CurrentSignUpPositionID) {
					prizeUI.SetAlreadyGetTip (false);
				}
				if (i == Singleton<SignUpManager>.Instance.CurrentSignUpPositionID) {
					prizeUI.ChooseK.SetActive (true);
					prizeObjectList [i].GetComponent<BoxCollider> ().enabled = true;
				}
			}

			// Later opens then take the refresh path instead of rebuilding.
			Singleton<SignUpManager>.Instance.isUIInitialized = true;
		}

		/// <summary> 将所有奖品加入奖品容器 </summary>
		public void PubItemInQueue(GameObject item, int ID)
		{
			// Column is ID mod 5 and row is ID / 5. For example, ID 7 gives column 2, row 1, so
			// the position is (-222 + 228, 260 - 114) = (6, 146, 0).
			int squairX = ID - (ID / 5) * 5;
			int squairY = (ID / 5);
			// Setting the parent this way keeps the world scale, so the local scale is reset to 1
			// afterwards to match the grid.
			item.transform.parent = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"PrizesGrid");
			item.transform.localScale = new Vector3(1, 1, 1);
			item.transform.localPosition = new Vector3(PrizeGridInitialPosition.x +squairX * prizeGridDeltaX, PrizeGridInitialPosition.y - squairY * prizeGridDeltaY, 0);
		}
		public void RefreshTotalPrizeBar()
		{
			// Reads the cumulative prize entry at CurrentTotalSignUpPositionID. With 4 sign-ups
			// toward a target of 7, the labels show "4/7" and "7".
			CurrentTotalPrizeLabel.GetComponent<UILabel> ().text = Singleton<SignUpManager>.Instance.TotalSignUpCount.ToString () + "/" + Singleton<SignUpManager>.Instance.TotalSignUpPrizeList [Singleton<SignUpManager>. Instance .CurrentTotalSignUpPositionID] .signUpTimeNeeded.ToString ();
			TotalPrizeTargetLabel.GetComponent<UILabel> ().text = Singleton<SignUpManager>.Instance.TotalSignUpPrizeList [Singleton<SignUpManager>. Instance .CurrentTotalSignUpPositionID] .signUpTimeNeeded.ToString ();
			// Float division gives the bar fraction, for example 4 / 7 ≈ 0.571. Integer division
			// would drop anything below the target to 0.
			TotalPrizeBar.GetComponent<UISprite> ().fillAmount = (float)Singleton<SignUpManager>.Instance.TotalSignUpCount / (float)Singleton<SignUpManager>.Instance.TotalSignUpPrizeList [Singleton<SignUpManager>. Instance .CurrentTotalSignUpPositionID] .signUpTimeNeeded;
			// The chest and button sprite pair swaps on whether the cumulative prize can be
			// claimed now.
			if (Singleton<SignUpManager>.Instance.IsTotalPrizeAvailable ()) {
				TotalPrizeChest.GetComponent<UISprite> ().spriteName = "4.1_3_1";
				GetTotalPrizeButton.GetComponent<UISprite> ().spriteName = "4.1_button_3_2";
			} else {
				TotalPrizeChest.GetComponent<UISprite> ().spriteName = "4.1_3_2";
				GetTotalPrizeButton.GetComponent<UISprite> ().spriteName = "4.1_button_3_1";
			}
		}

		/// <summary>
		/// 总奖品领取按钮
		/// </summary>
		void OnTotalPrizeButtonClick(GameObject button)
		{
			// The manager handles the claim, and the window redraws when "GetATotalSignUpPrize"
			// comes back through EventHandler.
			Singleton<SignUpManager> .Instance .GetATotalSignUpPrize ();
		}
		void OnTotalChestClick(GameObject button)
		{
			// The chest preview shows the current cumulative entry's prizeValue as a Diamond
			// reward, passed to ChestHintPopup under the "RewardList" key.
			CommonRewardData reward = new CommonRewardData(CommonRewardType.Diamond, Singleton<SignUpManager>.Instance.TotalSignUpPrizeList [Singleton<SignUpManager>.Instance.CurrentTotalSignUpPositionID].prizeValue);
			List<CommonRewardData> list = new List<CommonRewardData>();
			list.Add(reward);
			Singleton<MMUIManager>.Instance.OpenWindow("ChestHintPopup",MMUIHelper.Hash("RewardList", list));
		}
		/// <summary>关闭当前页面按钮</summary>
		/// <param name="button">Button.</param>
		void OnClosePageButtonClick(GameObject button)
		{
			Singleton<MMUIManager>.Instance.CloseWindow("SignUpWindow");
		}

		private void OnCurrentPrizeGetClick(GameObject button)
		{
			// The manager handles today's claim, and the redraw comes through the
			// "GetASignUpPrize" message.
			Singleton<SignUpManager>.Instance.GetASignUpPrize();
		}
//TEST
		private void OnTestButtonClick(GameObject button)
		{
			// Asks the manager to move to a new day, and the resulting "ChangeANewPrizeLabel"
			// message redraws the grid and bar.
			Singleton<SignUpManager>.Instance.ChangeToANewDay ();
		}

		/// <summary>
		/// These names must match children in the window's hierarchy, because OnInitialize and the
		/// refresh methods use every object found here.
		/// </summary>
		public override void LoadContent()
		{
			TotalPrizeTargetLabel = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"totalText").gameObject;
			CurrentTotalPrizeLabel = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"progressText").gameObject;
			TotalPrizeBar =  FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"ForeGround").gameObject;
			GetTotalPrizeButton = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"TotalPrizeButton").gameObject;
			GetPrizeButton = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"SignUpButton").gameObject;
			CloseButton = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"CloseButton").gameObject;
			TestButton = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"TestButton").gameObject;
			TotalPrizeChest = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"ChestIcon").gameObject;
		}
	}
}
