/*
 * Drives a guild window with two pages: one for browsing and searching guilds to join, and one for
 * creating a guild. LoadContent finds the child widgets by name, and OnInitialize subscribes to
 * "Data" messages and wires each button. OnWindowOpen shows the creation cost and asks
 * GuildDataManager to refresh the list of guilds to join. Results come back as messages:
 * "RefreshGuildList" rebuilds the scroll of guild bars from CurShowDataList, and
 * "ChooseAnGuildIcon" updates the chosen badge. The create button checks the form, curBadgeID and
 * curEntryMode and, after a confirmation popup, hands them to GuildDataManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using IxdeZo.Data;
using FensaVel.UI; 

namespace IxdeZo.UI
{
	public class GuildCreateJoinWindowUI : MMUIBaseWindow
	{
		/// <summary>
		/// Instantiated once per shown guild in GuildScrollRefresh, so it must carry a
		/// GuildInfoShowBarUI component.
		/// </summary>
		public GameObject GuildInfoShowPrefeb;
		/// <summary>
		/// Badge ID sent with a create request; it starts at 1 and changes only through the
		/// ChooseAnGuildIcon message.
		/// </summary>
		int curBadgeID=1;
		UISprite CreateGuildBadge;
		GameObject btn_join;
		GameObject btn_create;
		UIInput searchInput;
		GameObject btn_search;
		GameObject btn_back;
		GameObject btn_refresh;
		GameObject btn_chooseBadge;
		UIInput guildNameInput;
		UIInput guildDesInput;
		UIInput guildPowerNeedInput;
		GameObject btn_acceptAll;
		GameObject btn_acceptNone;
		GameObject btn_needPower;
		GameObject btn_createGuild;
		GameObject guildScroll;
		GameObject joinPage;
		GameObject createPage;
		UILabel diamondNeed;
		
		/// <summary>
		/// Set by the three option buttons; until one is clicked it holds the enum's default value.
		/// </summary>
		TermsOfEntry curEntryMode;
		
		/// <summary>
		/// Bars now in the scroll; every refresh destroys them and fills the list anew.
		/// </summary>
		public List<GameObject> ShowBarList;
		
		#region overrides
		public override void OnInitialize()
		{
			/// 一定要放在註冊按鈕事件前
			base.OnInitialize();
			
			/// 消息
			Register("Data");
			
			/// Register Button
			UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
			// These handlers use the button fields, so LoadContent must already have filled them
			// when this runs.
			UIEventListener.Get(btn_join).onClick = ChangeToJoinPart;
			UIEventListener.Get(btn_create).onClick = ChangeToCreatePart;
			UIEventListener.Get(btn_search).onClick = OnSearchGuildBtnClick;
			UIEventListener.Get(btn_refresh).onClick = OnRefreshGuildBtnClick;
			UIEventListener.Get(btn_chooseBadge).onClick = OnChooseBadgeBtnClick;
			UIEventListener.Get(btn_acceptAll).onClick = SetToggleA;
			UIEventListener.Get(btn_acceptNone).onClick = SetToggleB;
			UIEventListener.Get(btn_needPower).onClick = SetToggleC;
			UIEventListener.Get(btn_createGuild).onClick = OnCreateGuildBtnClick;
			
		}
		
		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);

			// Falls back to 1000 when no setting is named CreateGuildCost; if several match, the
			// last one wins. OnCreateGuildBtnClick repeats this lookup, so the shown cost and the
			// checked cost come from the same data.
			float createNeed = 1000;
			foreach(GuildCommonSetting res in LocalData.Instance.GuildCommonSettingList)
			{
				if(res.ValueDescribe=="CreateGuildCost")
				{
					createNeed = res.CostValue;
				}
			}

			diamondNeed.text = createNeed.ToString();

			// The list arrives later as a RefreshGuildList message, which EventHandler turns into
			// GuildScrollRefresh.
			Singleton<GuildDataManager>.Instance.RefreshJoinGuildList();
		}

		public override void LoadContent()
		{
			// Each widget is found by GameObject name anywhere under the window, so renaming an
			// object in the prefab breaks its lookup.
			CreateGuildBadge = MMUIHelper.FindDeepChild(this.gameObject, "badgeIcon").gameObject.GetComponent<UISprite>();
			btn_join = MMUIHelper.FindDeepChild(this.gameObject, "btn_join").gameObject;
			btn_create = MMUIHelper.FindDeepChild(this.gameObject, "btn_create").gameObject;
			searchInput = MMUIHelper.FindDeepChild(this.gameObject, "SearchGuild").gameObject.GetComponent<UIInput>();
			btn_search = MMUIHelper.FindDeepChild(this.gameObject, "btn_search").gameObject;
			btn_back = MMUIHelper.FindDeepChild(this.gameObject, "btn_back").gameObject;
			btn_refresh = MMUIHelper.FindDeepChild(this.gameObject, "ChangeBtn").gameObject;
			btn_chooseBadge = MMUIHelper.FindDeepChild(this.gameObject, "btn_chooseBadge").gameObject;
			guildNameInput = MMUIHelper.FindDeepChild(this.gameObject, "inputName").gameObject.GetComponent<UIInput>();
			guildDesInput = MMUIHelper.FindDeepChild(this.gameObject, "inputDes").gameObject.GetComponent<UIInput>();
			guildPowerNeedInput = MMUIHelper.FindDeepChild(this.gameObject, "needpowerinput").gameObject.GetComponent<UIInput>();
			btn_acceptAll = MMUIHelper.FindDeepChild(this.gameObject, "option1").gameObject;
			btn_acceptNone = MMUIHelper.FindDeepChild(this.gameObject, "option2").gameObject;
			btn_needPower = MMUIHelper.FindDeepChild(this.gameObject, "option3").gameObject;
			btn_createGuild = MMUIHelper.FindDeepChild(this.gameObject, "btn_createGuild").gameObject;
			joinPage = MMUIHelper.FindDeepChild(this.gameObject, "JoinGuild").gameObject;
			createPage = MMUIHelper.FindDeepChild(this.gameObject, "CreateGuild").gameObject;
			guildScroll = MMUIHelper.FindDeepChild(this.gameObject, "GuildScroll").gameObject;
			diamondNeed = MMUIHelper.FindDeepChild(this.gameObject, "diamondNum").gameObject.GetComponent<UILabel>();
		}
		#endregion
		
		#region message&event handler
		/// <summary>
		/// OnDestroy removes only the "Data" listener, so registering any other type would leave
		/// that listener attached.
		/// </summary>
		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
		}

		public void Obsolete()
		{

		}

		public override void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy();
		}

		public void EventHandler(string key, Hashtable hash)
		{
			// Messages that arrive while the window is hidden are dropped; OnWindowOpen asks for a
			// fresh list, so the scroll catches up on the next open.
			if(!(this.gameObject.activeSelf))
				return;
			
			if(key == "ChooseAnGuildIcon")
			{
				CreateGuildBadge.spriteName = hash["newValue"].ToString();
				// The sprite name is applied as given, but the ID changes only for the eight
				// listed names, e.g. "5.8_tb_3" gives 3; any other name changes the picture and
				// keeps the previous ID.
				switch(hash["newValue"].ToString())
				{
				case "5.8_tb_1":
					curBadgeID = 1;
					break;
				case "5.8_tb_2":
					curBadgeID = 2;
					break;
				case "5.8_tb_3":
					curBadgeID = 3;
					break;
				case "5.8_tb_4":
					curBadgeID = 4;
					break;
				case "5.8_tb_5":
					curBadgeID = 5;
					break;
				case "5.8_tb_6":
					curBadgeID = 6;
					break;
				case "5.8_tb_7":
					curBadgeID = 7;
					break;
				case "5.8_tb_8":
					curBadgeID = 8;
					break;
				}
			}

			if(key == "RefreshCreateJoinWindow")
			{
			}

			if(key == "RefreshGuildData")
			{
			}

			if(key == "RefreshGuildList")
			{
				GuildScrollRefresh();
			}
		}

		void OnBackButtonClick(GameObject btn)
		{
			// Leaving this window always returns to CastleWindow.
			MMUIManager.Instance.CloseWindow("GuildCreateJoinWindow");
			MMUIManager.Instance.OpenWindow("CastleWindow");
		}

		void ChangeToJoinPart(GameObject btn)
		{
			joinPage.SetActive(true);
			createPage.SetActive(false);
			SetButtonState(btn_join, true);
			SetButtonState(btn_create, false);
		}
		
		/// <summary>
		/// Marks one tab as selected. Setting normalSprite as well as spriteName keeps the button's
		/// idle look in step. The inactive label colour is RGB 126,143,177 scaled to 0–1. The
		/// button needs a child named Label.
		/// </summary>
		void SetButtonState(GameObject obj , bool isActive)
		{
			if(isActive)
			{
				obj.GetComponent<UISprite>().spriteName = "5.7_button_1";
				obj.GetComponent<UIButton>().normalSprite = "5.7_button_1";
				obj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().color = new Color(1f,1f,1f,1f);
			}
			else
			{
				obj.GetComponent<UISprite>().spriteName = "5.7_button_2";
				obj.GetComponent<UIButton>().normalSprite = "5.7_button_2";
				obj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().color = new Color(126f/255f,143f/255f,177f/255f,1f);
			}
		}
		
		void ChangeToCreatePart(GameObject btn)
		{
			joinPage.SetActive(false);
			createPage.SetActive(true);
			SetButtonState(btn_join, false);
			SetButtonState(btn_create, true);
		}
		
		/// <summary>
		/// The three options act as a radio group: each shows only its own "tik" child and sets the
		/// matching entry mode.
		/// </summary>
		void SetToggleA(GameObject btn)
		{
			btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(true);
			btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(false);
			btn_needPower.transform.FindChild("tik").gameObject.SetActive(false);
			curEntryMode = TermsOfEntry.ReceiveAll;
		}
		
		void SetToggleB(GameObject btn)
		{
			btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(false);
			btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(true);
			btn_needPower.transform.FindChild("tik").gameObject.SetActive(false);
			curEntryMode = TermsOfEntry.ReceiveNone;
		}
		
		void SetToggleC(GameObject btn)
		{
			btn_acceptAll.transform.FindChild("tik").gameObject.SetActive(false);
			btn_acceptNone.transform.FindChild("tik").gameObject.SetActive(false);
			btn_needPower.transform.FindChild("tik").gameObject.SetActive(true);
			curEntryMode = TermsOfEntry.NeedPower;
		}

		void OnCreateGuildBtnClick(GameObject btn)
		{
			// Same cost lookup as in OnWindowOpen: default 1000, last match wins.
			float createNeed = 1000;
			foreach(GuildCommonSetting res in LocalData.Instance.GuildCommonSettingList)
			{
				if(res.ValueDescribe=="CreateGuildCost")
				{
					createNeed = res.CostValue;
				}
			}

			string name = guildNameInput.label.text;
			string des = guildDesInput.label.text;
			TermsOfEntry entryway = curEntryMode;
			// For NeedPower the field must hold an integer, else a message is shown. Other modes
			// read empty or non-numeric text as 0.
			int needpower;
			if(!int.TryParse(guildPowerNeedInput.label.text, out needpower) && entryway == TermsOfEntry.NeedPower)
			{
				MessageHelper.ShowShortMessage(new string[]{ "请输入有效的战力数值"});
				return;
			}

			// Checks run in order and the first failure shows a short message and stops: forbidden
			// words in the name, then in the description, then blanks or symbols in the name, then
			// an empty name, then the diamond balance.
			if(Singleton<RandomNameManager>.Instance.IsNameContainForbiddenWord(name))
			{ 
				MessageHelper.ShowShortMessage(new string[]{ "公会名不能包含敏感字符哟"});
				return;
			}

			if (Singleton<RandomNameManager>.Instance.IsNameContainForbiddenWord(des))
			{
				MessageHelper.ShowShortMessage(new string[]{ "公会简介不能包含敏感字符哟"});
				return;
			}
			
			if(Singleton<RandomNameManager>.Instance.IsNameContainBlankOrSomeOhterSymbol(name)) 
			{ 
				MessageHelper.ShowShortMessage(new string[]{ "公会名不能包含空格符号哟"});
				return;
			}
			
			if(name == string.Empty) 
			{ 
				MessageHelper.ShowShortMessage(new string[]{ "公会名不能为空"});
				return;
			}

			// Diamond is truncated to int before the compare, e.g. with a cost of 1000, a balance
			// of 999 stops here.
			if((int)User.Me.CurHero.Diamond < createNeed)
			{ 
				MessageHelper.ShowShortMessage(new string[]{ "您的剩余钻石不足！"}); 
				return;
			}
			
			// name, des, entryway and needpower are locals captured at click time, but curBadgeID
			// is a field read only when the player confirms, so a badge change made after the
			// click is still sent.
			Action action_yes = () => { Singleton<GuildDataManager>.Instance.AskToCreateGuild(name, curBadgeID, entryway, needpower, des);};
			
			string message = "确认要以这些设置创建公会吗？";
			// The request is sent only if the popup invokes action_yes; closing it any other way
			// sends nothing.
			MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash(new object[] {  "content", message, "action_yes", action_yes}));
		}

		void OnSearchGuildBtnClick(GameObject btn)
		{
			string name = searchInput.label.text;
			if(Singleton<RandomNameManager>.Instance.IsNameContainForbiddenWord(name))
			{ 
				MessageHelper.ShowShortMessage(new string[]{ "不能搜索敏感字符哟"});
				return;
			}

			// Only the forbidden-word check applies, so empty text is passed on as it is.
			Singleton<GuildDataManager>.Instance.SearchGuild(name);
		}

		void OnRefreshGuildBtnClick(GameObject btn)
		{
			Singleton<GuildDataManager>.Instance.RefreshJoinGuildList();
		}

		void OnChooseBadgeBtnClick(GameObject btn)
		{
			MMUIManager.Instance.OpenWindow("ChooseGuildBadgePopup");
		}

		/// <summary>
		/// Old bars are destroyed before new ones are built, one per entry in CurShowDataList. Bars
		/// stack 210 units apart from y = 186: for i = 0, 1, 2 that gives 186, -24, -234.
		/// </summary>
		void GuildScrollRefresh()
		{
			for(int i = 0; i < ShowBarList.Count; i++)
			{
				GameObject.Destroy(ShowBarList[i]);
			}
			
			ShowBarList.Clear();

			for(int i = 0; i < Singleton<GuildDataManager>.Instance.CurShowDataList.Count; i++)
			{
				GameObject go = UnityEngine.Object.Instantiate(GuildInfoShowPrefeb) as GameObject;
				
				go.GetComponent<GuildInfoShowBarUI>().InitGuildInfoShowBar(Singleton<GuildDataManager>.Instance.CurShowDataList[i]);
				// The parent is set before localScale and localPosition, so both are relative to
				// itemParent.
				go.transform.parent = guildScroll.transform.FindChild("itemParent");
				go.transform.localScale = new Vector3(1f,1f,1f);
				go.transform.localPosition = new Vector3(-324,186-210*i,0);
				
				ShowBarList.Add(go);
			}
		}
		#endregion
	}
}
