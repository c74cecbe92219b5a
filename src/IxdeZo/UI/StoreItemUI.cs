/*
 * Shows one store entry and buys it. SetStoreInfo keeps the StoreItemInfo, looks up the child
 * widgets, binds the purchase button and calls RefreshUI. RefreshUI hides all four panels, then
 * shows only the one matching an Equip, GeniusFrag or Item reward, along with price, currency
 * icon, discount badge and sold-out mark. PurchaseItem checks the cost with RewardHelper before
 * asking StoreManager to buy, then redraws.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class StoreItemUI : MonoBehaviour {
		GameObject Discount;
		UILabel label_discount;
		UILabel label_name;
		UILabel label_num;
		GameObject btn_purchase;
		UISprite icon_purchase;
		UILabel label_price;
		GameObject SoldOut; 
		GameObject itemObject;
		GameObject GeniusFrag;
		GameObject EquipItem;
		GameObject equip_new;
		GameObject commonObject;
		
		
		/// <summary>
		/// Set by SetStoreInfo; RefreshUI and PurchaseItem read it without a null check, so
		/// SetStoreInfo must run before either.
		/// </summary>
		private StoreItemInfo thisStoreItemInfo;
		
		void Awake()
		{
			LoadContent ();
		}
		
		void Start()
		{
		}
		
		void Update()
		{
		}
		
		void LoadContent () {
			Discount = MMUIHelper.FindDeepChild (this.gameObject, "discount").gameObject;
			label_discount = MMUIHelper.FindDeepChild<UILabel> (Discount, "Label");
			label_name = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_name");
			label_num = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_num");
			btn_purchase = MMUIHelper.FindDeepChild (this.gameObject, "btn_purchase").gameObject;
			icon_purchase = MMUIHelper.FindDeepChild<UISprite> (this.gameObject, "icon_purchase");
			label_price = MMUIHelper.FindDeepChild<UILabel> (this.gameObject, "label_price");
			itemObject = MMUIHelper.FindDeepChild(this.gameObject, "item").gameObject;
			GeniusFrag = MMUIHelper.FindDeepChild(this.gameObject, "genius").gameObject;
			EquipItem = MMUIHelper.FindDeepChild(this.gameObject, "equip").gameObject;
			equip_new = MMUIHelper.FindDeepChild(EquipItem, "haveNew").gameObject;
			commonObject = MMUIHelper.FindDeepChild (this.gameObject, "common").gameObject;
			SoldOut = MMUIHelper.FindDeepChild (this.gameObject, "soldOut").gameObject; 
		}
		
		public void SetStoreInfo(StoreItemInfo item){
			this.thisStoreItemInfo = item;
			// Looking the widgets up again here means they are found even if SetStoreInfo is
			// called before Awake.
			LoadContent ();
			// Plain assignment, so repeated calls replace the handler instead of adding another.
			UIEventListener.Get (this.btn_purchase).onClick = PurchaseItem;
			RefreshUI ();
		}
		public void RefreshUI(){
			itemObject.gameObject.SetActive (false);
			GeniusFrag.gameObject.SetActive (false);
			EquipItem.gameObject.SetActive (false);
			commonObject.gameObject.SetActive (false);
			// Only Diamond and Gold set an icon; any other currency keeps the sprite name the icon
			// already had.
			if (thisStoreItemInfo.ThisUsedItemType == UsedItemType.Diamond) {
				icon_purchase.spriteName = "ding_5_2";
			} else if (thisStoreItemInfo.ThisUsedItemType == UsedItemType.Gold) {
				icon_purchase.spriteName = "ding_5_1";
			}
			if (thisStoreItemInfo.IsDiscount) {
				Discount.gameObject.SetActive (true);
				label_discount.text = thisStoreItemInfo.DiscountLable;
			} else {
				Discount.gameObject.SetActive (false);
			}
			label_price.text = thisStoreItemInfo.Price.ToString ();
			// Each case assigns its panel's click handler, so refreshing replaces handlers; other
			// reward types leave every panel hidden and the name and count labels unchanged.
			switch (thisStoreItemInfo.RewardType) {
			case CommonRewardType.Equip:
				EquipItem.gameObject.SetActive (true);
				if(thisStoreItemInfo.Equip.IsNew){
					equip_new.SetActive(true);
				}else{
					equip_new.SetActive(false);
				}
				label_name.text = thisStoreItemInfo.Equip.Name;
				label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
				EquipItem.GetComponent<UISprite> ().spriteName = EquipUIUtil.GetEquipSpriteName(thisStoreItemInfo.Equip);
				EquipItem.GetComponent<UIButton> ().normalSprite = EquipUIUtil.GetEquipSpriteName(thisStoreItemInfo.Equip);
				MMUIHelper.FindDeepChild<UISprite> (EquipItem, "frame").spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisStoreItemInfo.Equip);
				MMUIHelper.FindDeepChild<JewelPanelHelper> (EquipItem, "jewelPanel").SetJewels (thisStoreItemInfo.Equip.JewelNum);
				// The closure reads thisStoreItemInfo at click time, so it shows the entry current
				// then.
				UIEventListener.Get (EquipItem).onClick = delegate(GameObject go) {
					Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("EquipDetailPopup", MMUIHelper.Hash(
						"FromWindow", "Store",
						"EquipInfo", thisStoreItemInfo.Equip)
					);
				};
				break;
			case CommonRewardType.GeniusFrag:
				GeniusFrag.gameObject.SetActive (true);
				label_name.text = thisStoreItemInfo.Genius.Name;
				label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
				GeniusFrag.GetComponent<UISprite> ().spriteName = GeniusUIUtil.GetGeniusIconSprite (thisStoreItemInfo.Genius);
				GeniusFrag.GetComponent<UIButton> ().normalSprite = GeniusUIUtil.GetGeniusIconSprite (thisStoreItemInfo.Genius);
				MMUIHelper.FindDeepChild<UISprite> (GeniusFrag.gameObject, "frame").spriteName = GeniusUIUtil.GetGeniusFrameSprite (thisStoreItemInfo.Genius);
			
				// Built once per refresh with Value cast to int and captured by the click handler
				// below.
				CommonRewardData geniusFrag = new CommonRewardData(CommonRewardType.GeniusFrag, thisStoreItemInfo.Genius, (int)thisStoreItemInfo.Value);
				UIEventListener.Get (GeniusFrag).onClick = delegate(GameObject go) {
					RewardHelper.ShowCommonRewardTips (geniusFrag);
				};
				break;
			case CommonRewardType.Item:
				itemObject.gameObject.SetActive (true);
				label_name.text = thisStoreItemInfo.Item.Name;
				label_num.text = "x" + thisStoreItemInfo.Value.ToString ();
				itemObject.GetComponent<UISprite> ().spriteName = ItemUIUtil.GetItemSpriteName (thisStoreItemInfo.Item);
				itemObject.GetComponent<UIButton> ().normalSprite = ItemUIUtil.GetItemSpriteName (thisStoreItemInfo.Item);
				MMUIHelper.FindDeepChild<UISprite> (itemObject, "frame").spriteName = ItemUIUtil.GetItemFrameSpriteName (thisStoreItemInfo.Item);
			
				CommonRewardData itemInfo = new CommonRewardData(CommonRewardType.Item, thisStoreItemInfo.Item, (int)thisStoreItemInfo.Value);
				UIEventListener.Get (itemObject).onClick = delegate(GameObject go) {
					RewardHelper.ShowCommonRewardTips (itemInfo);
				};
				break;
            default:
            break;
			}
			if (thisStoreItemInfo.IsSoldOut) {
				SoldOut.gameObject.SetActive(true);
			} else {
				SoldOut.gameObject.SetActive(false);
			}
		}
		
		public void PurchaseItem(GameObject btn){
			// Takes the currency, the price cast to int, a log label and the BlackStorePurchase
			// change type; only on true does StoreManager buy, and RefreshUI then redraws from the
			// same StoreItemInfo object.
			if (RewardHelper.IsCostAvailable (this.thisStoreItemInfo.ThisUsedItemType, (int)this.thisStoreItemInfo.Price,"黑店购买", IxviVexDataLog.ConsumeChangeType.BlackStorePurchase)) {
				Singleton<StoreManager>.Instance.PurchaseItem (this.thisStoreItemInfo);
				RefreshUI ();
			}
		}
	}
}
