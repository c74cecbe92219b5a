/*
 * Drives the guild gift window, which shows the player's remaining daily request count, the guild
 * icon, guild gold and a looping list of the guild's gift requests. RefreshWindow reads every
 * value from GuildDataManager's current guild status. It runs on each open and on the
 * "RefreshGuildGiftData" and "RefreshGuildData" messages. Gold updates and the success effect
 * arrive through the same "Data" message channel. The request button opens the genius request
 * popup only while a request chance remains.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using FensaVel.UI;
using FensaVel;
using System.Collections;
using IxdeZo.Data;
using IxdeZo.UI;


namespace IxdeZo.UI{
/// <summary>
/// Wraps one gift request so it can be handed to LoopScrollView, which takes LoopItemData entries.
/// </summary>
public class GiftRequestData : LoopItemData{
	public GeniusGiftRequestData data;
	
	public GiftRequestData(GeniusGiftRequestData data){
		this.data	=	data;
	}
}

public class GuildGiftWindowUI : MMUIBaseWindow 
	{
	
		public GameObject RequestItem;
		/// <summary>
		/// Effect prefab that TriggerGoldFx spawns when a "successfulGuildGift" message arrives.
		/// </summary>
		public GameObject goldFx; 

		private UISprite	guildIcon;

		private UILabel requestAvailable;
		
		private GameObject btn_help;
		private GameObject itemParent;
		private GameObject btn_back;
		private GameObject btn_request;
		
		private GameObject btn_guildGold;
		private UILabel curgold;
		
		private UIScrollView requestScroll;


		#region override
		public override void OnInitialize()
		{
			base.OnInitialize();
			this.Register("Data");	
			// Needs btn_help, btn_request and btn_back from LoadContent, so LoadContent has to
			// have run before this.
			UIEventListener.Get(btn_help).onClick = OnHelpButtonClick;
			UIEventListener.Get(btn_request).onClick = OnRequestButtonClick;
			UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
		}

		public override void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
			base.OnDestroy();
		}

		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			this.RefreshWindow ();
						
		}
		
		public override void LoadContent()
		{
			guildIcon				= MMUIHelper.FindDeepChild(gameObject, "guildIcon").gameObject.GetComponent<UISprite>();
			requestAvailable		= MMUIHelper.FindDeepChild(gameObject, "requestTime").gameObject.GetComponent<UILabel>();
			btn_help				= MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
			itemParent				= MMUIHelper.FindDeepChild(gameObject, "itemParent").gameObject;
			btn_back				= MMUIHelper.FindDeepChild(gameObject,"btn_back").gameObject;
			btn_request				= MMUIHelper.FindDeepChild(gameObject,"btn_request").gameObject;
			
			btn_guildGold			= MMUIHelper.FindDeepChild(gameObject,"btn_curGuildGold").gameObject;
			// The gold label is looked up as a direct child of the gold button, not by deep
			// search.
			curgold					= btn_guildGold.transform.FindChild("goldLabel").gameObject.GetComponent<UILabel>();	
			
			requestScroll			= MMUIHelper.FindDeepChild (gameObject,"RequestScroll").gameObject.GetComponent<UIScrollView>();
		}
		#endregion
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

		public void EventHandler(string key, Hashtable hash)
		{
			// Hidden windows ignore messages; the refresh on the next open picks up the latest
			// data.
			if(this.gameObject.activeSelf == false)
				return;
		
			
			if(key == "RefreshGuildGiftData"){
				RefreshWindow ();
				
			}
			else if(key == "RefreshGuildData"){
				RefreshWindow ();
			}
			
			//Gold
			if(key == "GuildGold")
			{
				// Shows the payload's newValue as it is, without reading GuildDataManager again.
				curgold.text = hash["newValue"].ToString();	
			}
			
			if(key == "successfulGuildGift"){
				TriggerGoldFx ();	
			}
			
			
		}
		#endregion

		#region response
		private void OnHelpButtonClick(GameObject btn)
		{
			MessageHelper.ShowNormalText("1.每人每天有1次请求赠送的机会,次数在5:00刷新.\n2.请求信息最多保留24小时.\n3.只有已合成的天赋才能请求赠送.\n4.给他人赠送天赋碎片后,己方会收获公会币.\n5.给他人赠送的天赋碎片会直接加入受赠方的天赋中.", "公会捐献");
		}

		private void OnRequestButtonClick(GameObject btn)
		{
			// A remaining count of 0 only shows a short message; any other value opens
			// GuildGeniusRequestPopup, where the genius is chosen and the request is sent.
			if((int)GuildDataManager.Instance.MyCurrentGuildStatus.GiftInfo.RequestChanceRemain == 0)
			{
				MessageHelper.ShowShortMessage(new string[]{"你今天的请求机会已经用尽"});
				return;	
			}
			else{
				MMUIManager.Instance.OpenWindow("GuildGeniusRequestPopup");
			}
			
		}
		
		
		#endregion

		private void OnBackButtonClick(GameObject btn)
		{
			// Closes this window before opening the guild main window in its place.
			MMUIManager.Instance.CloseWindow("GuildGiftWindow");
			MMUIManager.Instance.OpenWindow("GuildMainWindow");
		}
		
		public void TriggerGoldFx(){
			// Each call spawns a new effect instance under itemParent; nothing here keeps a
			// reference to it.
			GameObject go1 = GameObject.Instantiate(goldFx) as GameObject;
			go1.transform.parent = itemParent.transform;

			go1.transform.localScale = new Vector3(1f,1f,1f);
			go1.transform.localPosition = new Vector3(1f,1f,1f);
			// Points RenderQueueModifier at the help button's widget, which ties the effect's draw
			// order to that widget.
			go1.GetComponent<RenderQueueModifier> ().m_target = btn_help.GetComponent<UIWidget>();
		}
		
		public void RefreshWindow(){
			// Outside a guild nothing is updated; otherwise the request label shows the remaining
			// count over a fixed total of 1.
			if(GuildDataManager.Instance.MyCurrentGuildStatus.IsInGuild == false)	return;
			//requestlabel
			requestAvailable.text = "今日剩余请求次数:" + GuildDataManager.Instance.MyCurrentGuildStatus.GiftInfo.RequestChanceRemain.ToString()+"/1";
			
			// The sprite name is a fixed prefix followed by the guild icon ID.
			guildIcon.spriteName = "5.8_tb_" + GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID;
			curgold.text = GuildDataManager.Instance.MyGuildGoldNumber.ToString();
			//requestlist
			RefreshRequestScroll();
		}
		
		public void RefreshRequestScroll(){
			List<LoopItemData> requestlist = new List<LoopItemData>();
			List<GeniusGiftRequestData> requestData = GuildDataManager.Instance.MyCurrentGuildStatus.GiftInfo.RequestList;
	
		
			for(int i =0; i < requestData.Count;i++){
				GiftRequestData giftlist = new GiftRequestData(requestData[i]);
				requestlist.Add(giftlist);
			}
			// Passes the full wrapped list, with OnInitRequestData as the callback that fills a
			// row from its GiftRequestData; an empty RequestList gives an empty list.
			requestScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(requestlist,OnInitRequestData);
			
		}
		
		
		private void OnInitRequestData(LoopItemObject request, LoopItemData itemData)
		{
			// Expects the GiftRequestData entries built in RefreshRequestScroll; any other
			// LoopItemData type would turn into null through the as cast.
			GiftRequestData requestData = itemData as GiftRequestData;	
			GeniusRequestItemUI requestUI = request.widget.GetComponent<GeniusRequestItemUI>();
			requestUI.InitItem(requestData.data);
		}
	}
}
