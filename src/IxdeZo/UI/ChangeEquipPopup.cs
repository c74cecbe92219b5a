/*
 * Shows, for one equipment slot of the current hero, the item now worn there and a scrolling list
 * of bag items that fit that slot and hero. LoadContent caches the child widgets and OnInitialize
 * subscribes to the "Data" message channel. OnWindowOpen reads the slot from its arguments and
 * fills both views. A later "ChangeEquip" message on that channel rebuilds both views again while
 * the window is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class ChangeEquipPopup :  MMUIBaseWindow
	{

		GameObject btn_close;
		LoopScrollView changeEquipLoopScrollView;
		ChangeEquipItemUI myCurEquiped;
		GameObject notEquiped;
		GameObject des_noEquiped;
		GameObject changeEquipPrefab;

		IxdeZo.Data.EquipPos thisEquipPos;
		public override void LoadContent ()
		{
			base.LoadContent ();
			btn_close = MMUIHelper.FindDeepChild (this.gameObject, "btn_close").gameObject;
			changeEquipLoopScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(this.gameObject,"availableEquipList");
			myCurEquiped = MMUIHelper.FindDeepChild<ChangeEquipItemUI>(this.gameObject,"curEquip");
			notEquiped = MMUIHelper.FindDeepChild (this.gameObject, "noCurEquip").gameObject;
			des_noEquiped = MMUIHelper.FindDeepChild (this.gameObject, "des_noEquip").gameObject;
		}
		public override void OnInitialize ()
		{
			base.OnInitialize ();
			// The listener added here stays until OnDestroy removes it, using the same handler and
			// channel name.
			Register ("Data");

			UIEventListener.Get (btn_close).onClick = delegate(GameObject obj) {
				Singleton<MMUIManager>.Instance.CloseWindow("ChangeEquipPopup");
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
			// Without an "EquipPosition" key the method only logs an error, so thisEquipPos and
			// both views keep whatever an earlier opening left.
			if(hash.ContainsKey("EquipPosition")){
				string equipPosStr = hash["EquipPosition"] as string;
				// The slot arrives as the name of an EquipPos member, and Enum.Parse throws if the
				// string matches no member.
				thisEquipPos = (IxdeZo.Data.EquipPos)Enum.Parse(typeof(IxdeZo.Data.EquipPos),equipPosStr);
				RefreshChangeEquipList();
				RefreshMyCurEquip();
			}else{
				Debug.LogError("必须指定换装部位");
			}

		}

		public override void OnWindowClose (Hashtable hash)
		{
			base.OnWindowClose (hash);
		}
		
		public void Register(string type){
			Singleton<MessageManager>.Instance.AddListener (EventHandler, type);
		}
		
		public void Obsolete(){
			
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "ChangeEquip") {
				// Messages that reach a hidden window change nothing, because the next
				// OnWindowOpen rebuilds both views from current data.
				if(this.gameObject.activeSelf){
					RefreshChangeEquipList();
					RefreshMyCurEquip();
				}

			}
		}

		
		public void RefreshMyCurEquip(){
			// EquipedList is read by slot, and a null entry means nothing is worn there, so the
			// placeholder is shown in place of the item row.
			if(User.Me.CurHero.EquipedList[thisEquipPos]==null){
				notEquiped.SetActive(true);
				myCurEquiped.gameObject.SetActive(false);
			}else{
				notEquiped.SetActive(false);
				myCurEquiped.gameObject.SetActive(true);
				myCurEquiped.SetEquipToChange(User.Me.CurHero.EquipedList[thisEquipPos]);
			}

		}
		
		public void RefreshChangeEquipList(){
			List<LoopItemData> equipDataList = new List<LoopItemData>();


			List<IxdeZo.Data.EquipInfo> availableEquips = User.Me.CurHero.BagEquipList.FindAll((IxdeZo.Data.EquipInfo equip)=>{
				// Keeps only bag items whose position equals this slot and whose MatchCurHero flag
				// is set. Sort then orders them by EquipInfo's own comparison.
				return equip.EquipPosition== thisEquipPos && equip.MatchCurHero;
			});

			availableEquips.Sort ();

			for (int i = 0; i < availableEquips.Count; i++) {
				IxdeZo.Data.EquipInfo equip = availableEquips[i];
				LoopItemData ascendEquipData = new ChangeEquipItemUI.ChangeEquipItemData(equip);
				equipDataList.Add(ascendEquipData);
			}

			// The hint text shows only when no item fits, but the scroll view is handed the list
			// either way.
			if(equipDataList.Count==0){
				des_noEquiped.SetActive(true);
			}else{
				des_noEquiped.SetActive(false);
			}
			changeEquipLoopScrollView.CommonInitOrReset (equipDataList, OnInitEquipData);
		}
		
		
		/// <summary>
		/// The scroll view calls this to bind one row widget to its data. itemData is expected to
		/// be a ChangeEquipItemData built above, since the as-cast gives null for any other type.
		/// </summary>
		private void OnInitEquipData(LoopItemObject equipObj,LoopItemData itemData){
			ChangeEquipItemUI.ChangeEquipItemData data = itemData as ChangeEquipItemUI.ChangeEquipItemData;
			ChangeEquipItemUI changeEquipSubUI = equipObj.widget.GetComponent<ChangeEquipItemUI>();
			changeEquipSubUI.SetEquipToChange(data.EquipData);
		}

	}
}
