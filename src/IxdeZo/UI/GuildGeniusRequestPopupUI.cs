/*
 * Shows a popup grid of the current hero's geniuses that can be requested from the guild, and
 * sends a request for the one the player picks. LoadContent finds the child objects, OnInitialize
 * hooks up the buttons and subscribes EventHandler to "Data" messages, and each window open
 * rebuilds the grid through RefreshUI and RefreshScroll. A selection arrives as a
 * "chooseOneRequestGenius" message, which stores chosenID and fades the other items. The accept
 * button then passes chosenID to GuildDataManager.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
namespace IxdeZo.UI
{
	
	public class GuildGeniusRequestPopupUI : MMUIBaseWindow 
	{
		public GameObject			geniusItem;
		
		private UIScrollView		bigScroll;
		private GameObject			itemParent;
		private GameObject			btn_accept;
		private GameObject			btn_close;
		private GameObject			emptyInfo;
		/// <summary>
		/// Genius ID of the selected item, taken from "chooseOneRequestGenius" messages; 0 means
		/// nothing is selected, and then accept sends no request.
		/// </summary>
		public int chosenID;
		
		/// <summary>
		/// Item instances created by the last RefreshScroll; they are destroyed at the start of the
		/// next refresh.
		/// </summary>
		private List<GameObject>	geniusItemList = new List<GameObject>();
		
		
		public override void OnInitialize()
		{
			base.OnInitialize();
			this.Register("Data");
			
			// Uses btn_accept and btn_close, which LoadContent fills, so LoadContent has to have
			// run before this point.
			UIEventListener.Get(this.btn_accept).onClick = OnAcceptButtonClick;
			UIEventListener.Get(this.btn_close).onClick = OnCloseButtonClick;
		}
		
		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			this.RefreshUI();
		}
		
		public override void LoadContent()
		{
			btn_accept			= MMUIHelper.FindDeepChild(gameObject,"acceptBtn").gameObject;
			itemParent			= MMUIHelper.FindDeepChild(gameObject,"ItemParent").gameObject;
			btn_close			= MMUIHelper.FindDeepChild(gameObject,"CloseButton").gameObject;
			emptyInfo			= MMUIHelper.FindDeepChild(gameObject,"emptyInfo").gameObject;
		}
		
		#region Event
		/// <summary>
		/// 注册事件
		/// </summary>
		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(this.EventHandler, type);
		}
		
		public void Obsolete()
		{

		}

		public override void OnDestroy()
		{
			// Drops the subscription made by Register("Data") in OnInitialize; the type string
			// here has to match the one passed to Register.
			Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
			base.OnDestroy();
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
			// Messages are ignored while the window is hidden; RefreshUI on the next open brings
			// the grid up to date.
			if(this.gameObject.activeSelf == false)
				return;
			
			if(key == "refreshGeniusRequestPopup"){
				RefreshUI ();	
			}
			
			
			if(key == "chooseOneRequest"){
			}
			
			if(key == "chooseOneRequestGenius"){
								
				// newValue is turned into text and parsed, so it must hold an integer genius ID;
				// each item whose curGeniusID differs from it gets BGFade, and the chosen item is
				// left as it is.
				chosenID = int.Parse(hash["newValue"].ToString ());
				foreach(GameObject go in geniusItemList){
					if(go.GetComponent<OptionalRequestGeniusItemUI>().curGeniusID != chosenID){
						go.GetComponent<OptionalRequestGeniusItemUI>().BGFade ();
					}
					
				}
				
				
			}
			
			
		}
		#endregion
		
		private void OnAcceptButtonClick(GameObject btn)
		{
			if(geniusItemList.Count == 0){
				//不能再选了
				MMUIManager.Instance.CloseWindow("GuildGeniusRequestPopup");
			}
			// Without a selection nothing is sent; otherwise the request carries the genius ID and
			// the RequestNum that GeniusManager holds for that ID.
			if(chosenID == 0){
				return;
			}
			//向server请求该天赋.
			GuildDataManager.Instance.SendGeniusRequest(chosenID,(int)GeniusManager.Instance.GetGeniusInfoById(chosenID).RequestNum);
		}
		
		private void OnCloseButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildGeniusRequestPopup");
		}

		#region public method
		public void RefreshUI()
		{
			// Outside a guild the existing grid is left untouched.
			if(GuildDataManager.Instance.MyCurrentGuildStatus.IsInGuild == false)	return;
			
			RefreshScroll ();
		}
		
		public void RefreshScroll(){
			// Items made by an earlier refresh are destroyed before the list is cleared.
			foreach(GameObject go in geniusItemList){
				GameObject.Destroy(go);
			}
			geniusItemList.Clear ();
			// Only geniuses whose unlockNextLevelHonour is not -1 go into the grid.
			List<GeniusInfo> tempGenius = new List<GeniusInfo>();
	
			foreach(GeniusInfo geniusinfo in User.Me.CurHero.GeniusList){
				if((int)geniusinfo.unlockNextLevelHonour != -1){
					tempGenius.Add (geniusinfo);
				}
			}
			
			for(int i = 0; i < tempGenius.Count; i++)
			{
				GameObject requestitem = GameObject.Instantiate(geniusItem) as GameObject;
				requestitem.transform.parent = itemParent.transform;
				requestitem.transform.localScale	= new Vector3(1f, 1f, 1f);
				// Items are laid out four per row, 145 units apart, starting at (-212, 305); for
				// example, i = 5 gives column 5 % 4 = 1 and row 5 / 4 = 1, so it sits at (-67,
				// 160).
				requestitem.transform.localPosition = new Vector3(-212f+(145f*(i%4)), 305f-(145f*(i/4)), 0);
				requestitem.GetComponent<OptionalRequestGeniusItemUI>().InitItem(tempGenius[i].Id);	
				geniusItemList.Add (requestitem);
			}
			// emptyInfo is shown only when the filter left no geniuses, so the grid has no items.
			if(geniusItemList.Count == 0){
				emptyInfo.SetActive (true);	
			}
			else{
				emptyInfo.SetActive (false);	
			}
			
		}
		#endregion
	}
	
	
}
