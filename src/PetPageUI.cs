/*
 * Drives the pet drawing page. It shows the reward slots, refreshes them for diamonds, and runs
 * single and ten-draw purchases with their effects and result pop-up. Awake finds the child
 * widgets, wires the buttons and subscribes to the message and new-marker events, and OnDestroy
 * drops both subscriptions. Each draw goes through GeniusStoreManager.ShakeHand, then a payment
 * check, then PetDrawingManager. After that comes the effect, and 0.6 seconds later a pop-up whose
 * callbacks either spin the slots or draw again. RefreshSprite and RefreshItemsUI rebuild the
 * price labels and slot contents from manager state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.alriro.lib.core;

/// <summary>
/// Pet page UI.
/// </summary>
public class PetPageUI : MonoBehaviour {

	/// <summary>
	/// Parent under which StartRotate looks for TweenRotateHelper components.
	/// </summary>
	private Transform rewardPanel;
	
	private GameObject btn_refresh;
	
	private UILabel label_refreshPrice;
	
	private UILabel label_petCoin;
	
	private GameObject btn_change;
	
	private GameObject btn_purchaseOnce;
	
	private UISprite PurchaseOncePrice;
	
	private UILabel PurchaseOnceLabel;
	
	private GameObject purchaseOnceNew;
	
	private GameObject btn_purchaseTence;
	
	private UISprite PurchaseTencePrice;
	
	private UILabel PurchaseTenceLabel;
	
	private GameObject btn_back;
	
	private GameObject discount_spr;

	/// <summary>
	/// Reward slots assigned in the inspector. Slot i shows AllItemData entry i+1 and replays its
	/// TweenPosition on enable, and the angle of rewards[0] offsets the lightning direction.
	/// </summary>
	[SerializeField]
	GameObject[] rewards;
	
	/// <summary>
	/// Prefabs cloned into a slot by GenerateReward, one per reward kind; effect is placed behind a
	/// Pet reward.
	/// </summary>
	public GameObject common;
	
	public GameObject equip;
	
	public GameObject genius;
	
	public GameObject item;
	
	public GameObject fashion;
	
	public GameObject pet;
	
	public GameObject effect;
	
	/// <summary>
	/// ChouquEffect1 is spawned once per draw and ChouquEffect2 once per drawn position.
	/// </summary>
	public GameObject ChouquEffect1;
	
	public GameObject ChouquEffect2;

	
	bool isDrawing = false;
	
	/// <summary>
	/// register message item change and purchase new pet
	/// </summary>
	/// <param name="type">Type.</param>
	public void Register(string type)
	{
		// Subscribes EventHandler for the given message type; Awake registers "Data" and OnDestroy
		// removes it.
		Singleton<IxdeZo.Data.MessageManager>.Instance.AddListener (new IxdeZo.Data.MessageDelegate (EventHandler), type);
	}
	
	public void Obsolete()
	{
		
	}
	
	/// <summary>
	/// Event Handler for item change and pet purchase once
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="hash">Hash.</param>
	public void EventHandler(string key, System.Collections.Hashtable hash)
	{
		// Messages are ignored while the page object is inactive, so the labels are only rebuilt
		// when visible.
		if (gameObject.activeSelf) {
			if (key == "ItemChange"||key=="PurchasePetOnce") {
				RefreshSprite();
			}

		}
	}
	
	void Awake(){

		// Must run first: the click handlers below are attached to the buttons it looks up.
		LoadContent();

		
		UIEventListener.Get(btn_refresh).onClick = RefreshItems;
		
		UIEventListener.Get(btn_change).onClick = delegate(GameObject go) {
			Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("StoreWindow");
		};

		UIEventListener.Get(btn_purchaseOnce).onClick = ShakeHandOnce;
		
		UIEventListener.Get(btn_purchaseTence).onClick = ShakeHandTence;

		// Back closes the store and returns to the window that opened it, or to CastleWindow when
		// no source key is set.
		UIEventListener.Get(btn_back).onClick = delegate(GameObject go) {
			Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("StoreWindow");
			if (string.IsNullOrEmpty(IxdeZo.UI.StoreWindowUI.sourceWindowKey)) {
				Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("CastleWindow");
			} else {
				Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow(IxdeZo.UI.StoreWindowUI.sourceWindowKey);
				// Cleared after use so a later back press without a new source falls back to
				// CastleWindow.
				IxdeZo.UI.StoreWindowUI.sourceWindowKey = string.Empty;
			}
		};

		Register("Data");

		// Updates the new-draw marker when NewLogicManager raises "NewStoreReward"; unsubscribed
		// in OnDestroy.
		IxdeZo.Data.NewLogicManager.Instance.NewLogicEvent += RefreshNew;
	}

	void OnDestroy(){
		IxdeZo.Data.NewLogicManager.Instance.NewLogicEvent -= RefreshNew;
		// Removes the listener that Register("Data") added in Awake, using a new delegate over the
		// same method.
		Singleton<IxdeZo.Data.MessageManager>.Instance.RemoveListener (new IxdeZo.Data.MessageDelegate (EventHandler), "Data");
	}
	
	/// <summary>
	/// Each time the page is shown, every reward slot restarts its slide-in tween from the
	/// beginning.
	/// </summary>
	void OnEnable(){
		foreach (GameObject t in rewards) {
			t.GetComponent<TweenPosition>().ResetToBeginning();
			t.GetComponent<TweenPosition>().PlayForward();
		}
		isDrawing = false;
	}
	
	void LoadContent(){
		rewardPanel = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"rewardPanel");
		btn_refresh = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"btn_refresh").gameObject;
		// Searched under btn_refresh, so btn_refresh must be found before this line.
		label_refreshPrice = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(btn_refresh,"label_refreshPrice");
		label_petCoin = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_petCoin");
		btn_change = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"btn_change").gameObject;
		btn_purchaseOnce = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"btn_purchaseOnce").gameObject;
		PurchaseOncePrice = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(btn_purchaseOnce,"sprite_price");
		PurchaseOnceLabel = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(btn_purchaseOnce,"Label");
		purchaseOnceNew= FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"haveNew").gameObject;
		btn_purchaseTence = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"btn_purchaseTence").gameObject;
		PurchaseTencePrice = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(btn_purchaseTence,"sprite_price");
		PurchaseTenceLabel = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(btn_purchaseTence,"Label");
		btn_back = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject,"btn_back").gameObject;
		discount_spr = FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseTence,"discount_spr").gameObject;

	}
	
	/// <summary>
	/// Refreshs the items.
	/// </summary>
	/// <param name="btn">Button.</param>
	void RefreshItems(GameObject btn){
		// A refresh is paid in diamonds at the current RefreshPrice; if IsCostAvailable returns
		// false, nothing below runs.
		if(IxdeZo.Data.RewardHelper.IsCostAvailable(IxdeZo.Data.UsedItemType.Diamond, (int)IxdeZo.Data.PetDrawingManager.Instance.RefreshPrice, "刷新宠物抽取", IxviVexDataLog.ConsumeChangeType.RefreshPetDrawing)){
			IxdeZo.Data.PetDrawingManager.Instance.ResetAllItem();
			RefreshItemsUI();
			StartRotate();
			
			// The daily refresh counter is raised after the reset, and the price label is then
			// read again so it shows the price the manager now reports.
			IxdeZo.Data.DailyDataManager.Instance.RefreshPetTime_num++;
			label_refreshPrice.text = IxdeZo.Data.PetDrawingManager.Instance.RefreshPrice.ToString();	
		}
		
	}
	
	/// <summary>
	/// Neither draw starts directly: both pass through GeniusStoreManager.ShakeHand, which is given
	/// the purchase method as the callback together with the button.
	/// </summary>
	void ShakeHandOnce(GameObject btn){
		IxdeZo.Data.GeniusStoreManager.Instance.ShakeHand (PurchaseOnce,btn);
	}
	
	void ShakeHandTence(GameObject btn){
		IxdeZo.Data.GeniusStoreManager.Instance.ShakeHand (PurchaseTence,btn);
	}
	
			
	/// <summary>
	/// Payment is chosen in order: a free single draw first, then one of item 28, then diamonds at
	/// PetOncePrice. If none is available, no draw happens.
	/// </summary>
	void PurchaseOnce(GameObject btn){
		if (IxdeZo.Data.PetDrawingManager.Instance.IsDrawingOnceFree) {
			GoPurchaseOnce ();
		}else if (IxdeZo.Data.ItemManager.Instance.GetItemNumById (28) > 0) {
			IxdeZo.Data.ItemManager.Instance.UseItem (28, 1);
			GoPurchaseOnce();	
		}else if(IxdeZo.Data.RewardHelper.IsCostAvailable(IxdeZo.Data.UsedItemType.Diamond, (int)IxdeZo.Data.PetDrawingManager.Instance.PetOncePrice, "宠物单抽", IxviVexDataLog.ConsumeChangeType.PetDrawingOne)){
			GoPurchaseOnce();	
		}
		

	}
	
	public void GoPurchaseOnce(){
		
		// Only one result is drawn, but it is wrapped in lists so the shared effect and pop-up
		// code can be used.
		IxdeZo.Data.PetDrawingItemInfo itemInfo = IxdeZo.Data.PetDrawingManager.Instance.PurchaseOnce ();
		List<int> itemList = new List<int> ();
		
		List<IxdeZo.Data.CommonRewardData> rewardList = new List<IxdeZo.Data.CommonRewardData> ();	
		rewardList.Add (itemInfo.Reward);
		itemList.Add (itemInfo.Id);
		
		PlayDrawingEffect (itemList);
		// The pop-up waits 0.6 s for the effect. Its first callback spins the slots; its second
		// goes back through ShakeHandOnce, so a repeat draw passes the same handshake and payment
		// checks.
		TimeHelper.StartDelayAction(()=>{
			IxdeZo.Data.RewardHelper.ShowPetDrawingPopUp(rewardList,()=>{
				StartRotate();
			},()=>{
				ShakeHandOnce(btn_purchaseOnce);
			});
			
		},0.6f);
	}
	
	/// <summary>
	/// There is no free ten-draw: item 29 is used first, otherwise diamonds at PetTencePrice.
	/// </summary>
	void PurchaseTence(GameObject btn){
		
		if (IxdeZo.Data.ItemManager.Instance.GetItemNumById (29) > 0) {
			
			IxdeZo.Data.ItemManager.Instance.UseItem (29, 1);
			GoPurchaseTence();	
		}else if(IxdeZo.Data.RewardHelper.IsCostAvailable(IxdeZo.Data.UsedItemType.Diamond, (int)IxdeZo.Data.PetDrawingManager.Instance.PetTencePrice, "宠物十连抽", IxviVexDataLog.ConsumeChangeType.PetDrawingTen)){		
			GoPurchaseTence();
		}
	
	}
	
	private void GoPurchaseTence(){
		
		List<IxdeZo.Data.PetDrawingItemInfo> itemInfoList = IxdeZo.Data.PetDrawingManager.Instance.PurchaseTence ();
		List<IxdeZo.Data.CommonRewardData> rewardList = new List<IxdeZo.Data.CommonRewardData> ();
		List<int> positionList = new List<int>();
		// Rewards and slot ids are collected in draw order, so the lightning for positionList[k]
		// matches rewardList[k].
		itemInfoList.ForEach (t => {
			rewardList.Add (t.Reward);
		});

		itemInfoList.ForEach (t=>{
			positionList.Add(t.Id);
		});
		PlayDrawingEffect (positionList);
		TimeHelper.StartDelayAction(()=>{
			IxdeZo.Data.RewardHelper.ShowPetDrawingPopUp (rewardList,()=>{
				StartRotate();
			},()=>{
				ShakeHandTence(btn_purchaseTence);
			});
		},0.6f);

	}
	

	
	
	
	/// <summary>
	/// Refreshs the UI.
	/// </summary>
	public void RefreshUI(){
		// Order matters: RefreshSprite sets the button prices and labels, RefreshItemsUI rebuilds
		// the slot contents, and then the refresh price and new-draw marker are set.
		RefreshSprite();
		RefreshItemsUI();
		
		label_refreshPrice.text = IxdeZo.Data.PetDrawingManager.Instance.RefreshPrice.ToString();
		
		purchaseOnceNew.SetActive( IxdeZo.Data.NewLogicManager.Instance.HasNewPetDrawing);
	}
	
	public void RefreshItemsUI(){
		// AllItemData is read with keys 1..Count, so entry i+1 goes into rewards[i]; rewards needs
		// at least Count elements.
		for (int i=0; i<IxdeZo.Data.PetDrawingManager.Instance.AllItemData.Count; i++) {
			//取出相关商品
			IxdeZo.Data.PetDrawingItemInfo itemInfo = IxdeZo.Data.PetDrawingManager.Instance.AllItemData[i+1];

			Transform thePanel = FensaVel.UI.MMUIHelper.FindDeepChild(rewards[i],"reward");
			// Old reward objects are destroyed before the new one is added, so repeated refreshes
			// do not stack children.
			FensaVel.UI.MMUIHelper.DestroyAllChildren(thePanel);
			
			//生成物品
			GenerateReward(itemInfo.Reward,thePanel.gameObject);
		}
	}
	
	void GenerateReward(IxdeZo.Data.CommonRewardData theReward, GameObject targetReward){
		// The goto chains send Gold, Diamond and Honour to the Melten branch, so all four use the
		// common prefab. PetFrag shares the Pet branch. A reward type with no case adds nothing to
		// the slot.
		switch(theReward.RewardType){
		case IxdeZo.Data.CommonRewardType.Gold:
			goto case IxdeZo.Data.CommonRewardType.Diamond;
		case IxdeZo.Data.CommonRewardType.Diamond:
			goto case IxdeZo.Data.CommonRewardType.Honour;
		case IxdeZo.Data.CommonRewardType.Honour:
			goto case IxdeZo.Data.CommonRewardType.Melten;
		case IxdeZo.Data.CommonRewardType.Melten:
			GameObject commonGo = GameObject.Instantiate(common) as GameObject;
			commonGo.transform.parent = targetReward.transform;
			commonGo.transform.localScale = Vector3.one;
			commonGo.transform.localPosition =Vector3.zero;
			commonGo.transform.localEulerAngles = Vector3.zero;
			commonGo.GetComponent<IxdeZo.Data.IRewardSet>().SetThisRewardInfo(theReward);
			IxdeZo.Data.RewardHelper.AddButtonEvent(commonGo,theReward);
			break;
		case IxdeZo.Data.CommonRewardType.Equip:
			GameObject equipGo = GameObject.Instantiate(equip) as GameObject;
			equipGo.transform.parent = targetReward.transform;
			equipGo.transform.localScale = Vector3.one;
			equipGo.transform.localPosition =Vector3.zero;
			equipGo.transform.localEulerAngles = Vector3.zero;
			equipGo.GetComponent<IxdeZo.Data.IRewardSet>().SetThisRewardInfo(theReward);
			IxdeZo.Data.RewardHelper.AddButtonEvent(equipGo,theReward);
			break;
		case IxdeZo.Data.CommonRewardType.GeniusFrag:
			GameObject geniusGo = GameObject.Instantiate(genius) as GameObject;
			geniusGo.transform.parent = targetReward.transform;
			geniusGo.transform.localScale = Vector3.one;
			geniusGo.transform.localPosition = Vector3.zero;
			geniusGo.GetComponent<IxdeZo.Data.IRewardSet>().SetThisRewardInfo(theReward);
			IxdeZo.Data.RewardHelper.AddButtonEvent(geniusGo,theReward);
			break;
		case IxdeZo.Data.CommonRewardType.Item:
			GameObject itemGo = GameObject.Instantiate(item) as GameObject;
			itemGo.transform.parent = targetReward.transform;
			itemGo.transform.localPosition =Vector3.zero;
			itemGo.transform.localScale = Vector3.one;
			itemGo.transform.localEulerAngles = Vector3.zero;
			itemGo.GetComponent<IxdeZo.Data.IRewardSet>().SetThisRewardInfo(theReward);
			IxdeZo.Data.RewardHelper.AddButtonEvent(itemGo,theReward);
			break;
		case IxdeZo.Data.CommonRewardType.Fashion:
			GameObject fashionGo = GameObject.Instantiate(fashion) as GameObject;
			fashionGo.transform.parent = targetReward.transform;
			fashionGo.transform.localPosition =Vector3.zero;
			fashionGo.transform.localEulerAngles = Vector3.zero;
			fashionGo.transform.localScale = Vector3.one;
			// Fashion rewards are filled through FashionItemUI from theReward.fashion instead of
			// through IRewardSet like the other kinds.
			fashionGo.GetComponent<IxdeZo.UI.FashionItemUI>().SetFashionItemInfo(theReward.fashion);
			IxdeZo.Data.RewardHelper.AddButtonEvent(fashionGo,theReward);
			break;
		case IxdeZo.Data.CommonRewardType.PetFrag:
			goto case IxdeZo.Data.CommonRewardType.Pet;
		case IxdeZo.Data.CommonRewardType.Pet:
			GameObject petGo = GameObject.Instantiate(pet) as GameObject;
			petGo.transform.parent = targetReward.transform;
			petGo.transform.localPosition = Vector3.zero;
			petGo.transform.localScale = Vector3.one;
			petGo.transform.localEulerAngles = Vector3.zero;
			petGo.GetComponent<IxdeZo.Data.IRewardSet>().SetThisRewardInfo(theReward);
			// Only full pets, not pet fragments, get the extra effect. Its RenderQueueModifier
			// with type BACK is pointed at the pet widget.
			if(theReward.RewardType == IxdeZo.Data.CommonRewardType.Pet){
				GameObject effectGo = GameObject.Instantiate(effect) as GameObject;
				effectGo.transform.parent = targetReward.transform;
				effectGo.transform.localPosition = Vector3.zero;
				effectGo.transform.localScale = Vector3.one;
				effectGo.transform.localEulerAngles = Vector3.zero;
				FensaVel.UI.RenderQueueModifier rqm = effectGo.AddComponent<FensaVel.UI.RenderQueueModifier>();
				rqm.m_target = petGo.GetComponent<UIWidget>();
				rqm.m_type = FensaVel.UI.RenderQueueModifier.RenderType.BACK;
			}
			IxdeZo.Data.RewardHelper.AddButtonEvent(petGo,theReward);
			break;
		}
	}
	
	public void StartRotate(){
		// GetComponentsInChildren without arguments skips inactive children. Each found helper
		// tweens its own z angle by its degree over 0.5 s.
		TweenRotateHelper[] rotateHelper = rewardPanel.GetComponentsInChildren<TweenRotateHelper>();
		foreach(TweenRotateHelper i in rotateHelper){
			i.StartRotate();	
		}
	}
	
	
	[Button]
	public void PlayDrawingEffect(List<int> positionList){
		
		//特效
		GameObject go= GameObject.Instantiate(ChouquEffect1) as GameObject;
		// The first effect is added once under this page, then the coroutine adds one lightning
		// effect per drawn position.
		IxdeZo.Data.RewardHelper.AddPrefab(gameObject.transform,go,Vector3.one,Vector3.zero);
		StartCoroutine( GenerateLighting(positionList));
		
	}
	
	public IEnumerator GenerateLighting(List<int> positionList){
		
		// The lightning starts 0.2 s after the first effect.
		yield return new WaitForSeconds(0.2f);
		
		for (int i =0; i<positionList.Count; i++) {
			GameObject ChouquEffect2Go = GameObject.Instantiate(ChouquEffect2) as GameObject;
			IxdeZo.Data.RewardHelper.AddPrefab(transform.gameObject.transform,ChouquEffect2Go,Vector3.one,new Vector3(0,0,0));
			// Each position turns the "bf" child 30° per step, minus the angle of rewards[0] and
			// 180°. Example: position 4 with rewards[0] at 0° gives z = -90 - 0 - 180 = -270.
			FensaVel.UI.MMUIHelper.FindDeepChild(ChouquEffect2Go,"bf").localEulerAngles = new Vector3(0,0,(positionList[i]-1)*-30)-rewards[0].transform.localEulerAngles - new Vector3(0,0,180);
		}
		
		
	}
	public void RefreshNew(string key){
		// NewLogicEvent fires with other keys too; only "NewStoreReward" updates the marker on the
		// single-draw button.
		if (key == "NewStoreReward")
			{
				purchaseOnceNew.SetActive( IxdeZo.Data.NewLogicManager.Instance.HasNewPetDrawing);
			}
	}
	
	public void RefreshSprite(){
		discount_spr.SetActive (IxdeZo.Data.EDActivityManager.Instance.IsInPetActivity);
		// The discount text is set even while discount_spr is hidden. Example: a PetDiscount of
		// 0.8 shows "8折".
		FensaVel.UI.MMUIHelper.FindDeepChild<UILabel> (discount_spr, "Label").text = (IxdeZo.Data.EDActivityManager.Instance.PetDiscount * 10F).ToString() + "折";
		
		// Shows the count of item 22 on the pet coin label.
		label_petCoin.text = IxdeZo.Data.ItemManager.Instance.GetItemNumById (22).ToString ();
		
		// With item 28 in stock, the single-draw button shows that count with Label2. Otherwise it
		// shows the diamond price with Label1.
		if (IxdeZo.Data.ItemManager.Instance.GetItemNumById (28) > 0) {
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label1").gameObject.SetActive(false);
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label2").gameObject.SetActive(true);
			PurchaseOncePrice.spriteName = "ding_5_13";
			PurchaseOnceLabel.text = IxdeZo.Data.ItemManager.Instance.GetItemNumById (28).ToString ();
		} else {
			PurchaseOncePrice.spriteName = "ding_5_2";
			PurchaseOnceLabel.text = IxdeZo.Data.PetDrawingManager.Instance.PetOncePrice.ToString ();
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label1").gameObject.SetActive(true);
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label2").gameObject.SetActive(false);
		}
		
		// The ten-draw button is handled the same way, using item 29 and PetTencePrice.
		if (IxdeZo.Data.ItemManager.Instance.GetItemNumById (29) > 0) {
			PurchaseTencePrice.spriteName = "ding_5_14";
			PurchaseTenceLabel.text = IxdeZo.Data.ItemManager.Instance.GetItemNumById (29).ToString ();
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseTence,"Label1").gameObject.SetActive(false);
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseTence,"Label2").gameObject.SetActive(true);
		} else {
			PurchaseTencePrice.spriteName = "ding_5_2";
			PurchaseTenceLabel.text = IxdeZo.Data.PetDrawingManager.Instance.PetTencePrice.ToString ();
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseTence,"Label1").gameObject.SetActive(true);
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseTence,"Label2").gameObject.SetActive(false);
		}
		// Checked last so a free draw overrides the item-28 or diamond display set above: the
		// price sprite is cleared and the label reads "免费".
		if (IxdeZo.Data.PetDrawingManager.Instance.IsDrawingOnceFree) {
			PurchaseOncePrice.spriteName = "";
			PurchaseOnceLabel.text = "免费";
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label1").gameObject.SetActive(true);
			FensaVel.UI.MMUIHelper.FindDeepChild(btn_purchaseOnce,"Label2").gameObject.SetActive(false);
		}
	}
}
