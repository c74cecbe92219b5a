/*
 * Shows one pet store entry from a StoreItemInfo and sells that entry when its button is pressed.
 * Awake finds the child widgets and wires the purchase button. SetStoreItem stores the entry and
 * calls RefreshUI, which shows the icon object for the entry's reward type and fills the name,
 * count and price. The purchase click uses whatever entry was set last.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;


/// <summary>
/// Pet store item UI.
/// </summary>
public class PetStoreItemUI : MonoBehaviour {
	
	private UILabel label_name;
	
	private UILabel label_num;
	
	private UILabel label_price;
	
	private GameObject item;
	
	private GameObject pet;
	
	private GameObject common;
	
	private GameObject genius;
	
	private GameObject btn_purchase;
	
	private StoreItemInfo thisStoreItemInfo;
	
	/// <summary>
	/// Called from Awake; the objects it finds by name are used by RefreshUI.
	/// </summary>
	public void LoadContent(){
		
		label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_name");
		label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_num");
		item = MMUIHelper.FindDeepChild(gameObject,"item").gameObject;
		pet = MMUIHelper.FindDeepChild(gameObject,"pet").gameObject;
		common = MMUIHelper.FindDeepChild(gameObject,"common").gameObject;
		genius = MMUIHelper.FindDeepChild(gameObject,"genius").gameObject;
		label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_price");
		btn_purchase = MMUIHelper.FindDeepChild(gameObject,"btn_purchase").gameObject;
	}
	
	public void Awake(){
		
		LoadContent();

		// Hands the stored entry to PetStoreManager.SellItem; the entry stays unset until
		// SetStoreItem is called.
		UIEventListener.Get(btn_purchase).onClick = delegate(GameObject go) {
			Singleton<PetStoreManager>.Instance.SellItem(thisStoreItemInfo);
		};
		
	}
	
	public void SetStoreItem(StoreItemInfo item){
		thisStoreItemInfo = item;
		RefreshUI ();
	}
	
	public void RefreshUI(){
		
		// All four icon objects are hidden first, so only the one matching the current type is
		// left visible.
		item.SetActive (false);
		common.SetActive (false);
		pet.SetActive (false);
		genius.SetActive (false);
		
		label_price.text = thisStoreItemInfo.Price.ToString ();
		// Equip shows no icon and leaves the name and count labels as they were. GeniusFrag and
		// PetFrag share the Genius and Pet branches, keeping their own RewardType in the reward
		// data.
		switch(thisStoreItemInfo.RewardType){
		case CommonRewardType.Equip:
			
			break;
		case CommonRewardType.GeniusFrag:
			goto case CommonRewardType.Genius;
		case CommonRewardType.Genius:
			genius.gameObject.SetActive (true);
			label_name.text = thisStoreItemInfo.Genius.Name;
			label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
			genius.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(thisStoreItemInfo.Genius);
			// Value is cast to int when building the reward data shown in the tips.
			CommonRewardData geniusFrag= new CommonRewardData(thisStoreItemInfo.RewardType,thisStoreItemInfo.Genius,(int)thisStoreItemInfo.Value);
			genius.GetComponent<IRewardSet>().SetThisRewardInfo(geniusFrag);
			// Assigning onClick with = replaces the handler from a previous refresh. The closure
			// captures this refresh's reward data.
			UIEventListener.Get(genius).onClick = delegate(GameObject go) {
				RewardHelper.ShowCommonRewardTips(geniusFrag);
			};
			break;
		case CommonRewardType.Item:
			item.gameObject.SetActive (true);
			label_name.text = thisStoreItemInfo.Item.Name;
			label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
			item.GetComponent<UISprite>().spriteName = IxdeZo.UI.ItemUIUtil.GetItemSpriteName(thisStoreItemInfo.Item);
			item.GetComponent<UIButton>().normalSprite = IxdeZo.UI.ItemUIUtil.GetItemSpriteName(thisStoreItemInfo.Item);
			MMUIHelper.FindDeepChild<UISprite>(item, "frame").spriteName = IxdeZo.UI.ItemUIUtil.GetItemFrameSpriteName(thisStoreItemInfo.Item);
			
			// The item branch builds its tip data but, unlike the genius and pet branches, does
			// not pass it to IRewardSet.
			CommonRewardData itemInfo= new CommonRewardData(CommonRewardType.Item,thisStoreItemInfo.Item,(int)thisStoreItemInfo.Value);
			UIEventListener.Get(item).onClick = delegate(GameObject go) {
				RewardHelper.ShowCommonRewardTips(itemInfo);
			};
			break;
		case CommonRewardType.PetFrag:
			goto case CommonRewardType.Pet;
		case CommonRewardType.Pet:
			pet.gameObject.SetActive (true);
			label_name.text = thisStoreItemInfo.Pet.PetName;
			label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
			pet.GetComponent<UIButton>().normalSprite = PetUIUtil.GetPetIconName(thisStoreItemInfo.Pet);
			
			CommonRewardData petfrag = new CommonRewardData(thisStoreItemInfo.RewardType,thisStoreItemInfo.Pet,(int)thisStoreItemInfo.Value);
			pet.GetComponent<IRewardSet>().SetThisRewardInfo(petfrag);
			UIEventListener.Get(pet).onClick = delegate(GameObject go) {
				RewardHelper.ShowCommonRewardTips(petfrag);
			};
			break;
		}
	}
}
