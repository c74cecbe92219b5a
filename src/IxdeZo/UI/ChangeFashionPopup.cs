/*
 * Shows, for one fashion slot of the current hero, the fashion now worn there and a scrolling list
 * of bag fashions that fit that slot and hero. Child widgets are cached in LoadContent, and
 * OnInitialize subscribes to the "Data" message channel. OnWindowOpen takes the slot from its
 * arguments and fills both views. A "ChangeFashion" message on that channel refreshes them while
 * the window is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;
using IxdeZo.UI;

namespace IxdeZo.UI
{
	public class ChangeFashionPopup :  MMUIBaseWindow
	{
		
		GameObject btn_close;
		LoopScrollView changeFashionLoopScrollView;
		ChangeFashionItemUI myCurEquiped;
		GameObject notEquiped;
		GameObject des_noFashion;
		
		IxdeZo.Data.FashionPos thisFashionPos;
		public override void LoadContent ()
		{
			base.LoadContent ();
			btn_close = MMUIHelper.FindDeepChild (this.gameObject, "btn_close").gameObject;
			changeFashionLoopScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(this.gameObject,"availableFashionList");
			myCurEquiped = MMUIHelper.FindDeepChild<ChangeFashionItemUI>(this.gameObject,"curFashion");
			notEquiped = MMUIHelper.FindDeepChild (this.gameObject, "noCurFashion").gameObject;
			des_noFashion = MMUIHelper.FindDeepChild (this.gameObject, "des_noFashion").gameObject;
		}
		public override void OnInitialize ()
		{
			base.OnInitialize ();
			// The subscription lasts until OnDestroy removes the same handler from the same
			// channel.
			Register ("Data");
			
			UIEventListener.Get (btn_close).onClick = delegate(GameObject obj) {
				Singleton<MMUIManager>.Instance.CloseWindow("ChangeFashionPopup");
			};
		}

		public override void OnDestroy ()
		{
			Singleton<MessageManager>.Instance.RemoveListener (EventHandler, "Data");
			base.OnDestroy ();
		}
		
		
		public override void OnWindowOpen (Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen (hash, windowInfoData);
			if(hash.ContainsKey("FashionPosition")){
				// The slot is passed as a boxed FashionPos value, not as a name, and the cast
				// throws if the argument holds any other type. A missing key only logs an error
				// and leaves the previous slot and views in place.
				thisFashionPos = (IxdeZo.Data.FashionPos)hash["FashionPosition"];
				RefreshChangeFashionList();
				RefreshMyCurFashion();
			}else{
				Debug.LogError("必须指定换装部位");
			}
			
		}
		
		public void Register(string type){
			Singleton<MessageManager>.Instance.AddListener (EventHandler, type);
		}
		
		public void Obsolete(){
			
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "ChangeFashion") {
				// A message that arrives while the window is hidden is dropped, because opening
				// the window refreshes both views anyway.
				if(this.gameObject.activeSelf){
					RefreshChangeFashionList();
					RefreshMyCurFashion();
				}
				
			}
		}

		
		public void RefreshMyCurFashion(){
			// BodyFashionList is read by slot, and a null entry shows the empty-slot placeholder
			// in place of the worn-fashion row.
			if(User.Me.CurHero.BodyFashionList[thisFashionPos]==null){
				notEquiped.SetActive(true);
				myCurEquiped.gameObject.SetActive(false);
			}else{
				notEquiped.SetActive(false);
				myCurEquiped.gameObject.SetActive(true);
				myCurEquiped.SetFashionToChange(User.Me.CurHero.BodyFashionList[thisFashionPos]);
			}
			
		}
		
		public void RefreshChangeFashionList(){
			List<LoopItemData> equipDataList = new List<LoopItemData>();
			
			
			List<IxdeZo.Data.FashionInfo> availableFashions = User.Me.CurHero.BagFashionList.FindAll((IxdeZo.Data.FashionInfo fashion)=>{
				// Filters the bag to fashions for this slot that the current hero can use, and
				// keeps them in bag order because no sort is applied.
				return fashion.FaPosition== thisFashionPos && fashion.MatchCurHero;
			});
			
			for (int i = 0; i < availableFashions.Count; i++) {
				IxdeZo.Data.FashionInfo fashion = availableFashions[i];
				LoopItemData ascendEquipData = new ChangeFashionItemUI.ChangeFashionItemData(fashion);
				equipDataList.Add(ascendEquipData);
			}
			
			// The no-fashion hint appears only for an empty result, and the scroll view is reset
			// with the list in both cases.
			if(equipDataList.Count==0){
				des_noFashion.SetActive(true);
			}else{
				des_noFashion.SetActive(false);
			}
			changeFashionLoopScrollView.CommonInitOrReset (equipDataList, OnInitEquipData);
		}
		
		
		/// <summary>
		/// The scroll view calls this to bind each row widget. itemData must be a
		/// ChangeFashionItemData from the list above, or the as-cast yields null.
		/// </summary>
		private void OnInitEquipData(LoopItemObject fashionObj,LoopItemData itemData){
			ChangeFashionItemUI.ChangeFashionItemData data = itemData as ChangeFashionItemUI.ChangeFashionItemData;
			ChangeFashionItemUI changeFashionSubUI = fashionObj.widget.GetComponent<ChangeFashionItemUI>();
			changeFashionSubUI.SetFashionToChange(data.FashionData);
		}
		
	}
}
