/*
 * Runs the guild hall window. It has an info tab with the guild's stats, entry rule, description
 * and action log, and a member tab with a looping member list. All values come from
 * GuildDataManager.Instance.MyCurrentGuildStatus. RefreshHallWindow fills the info tab and always
 * rebuilds the log, while the member rows are rebuilt only while the member tab is active.
 * Switching tabs and the "RefreshGuildData", "RefreshGuildMemberData" and "RefreshGuildLogData"
 * messages each refresh only the parts they cover. The exit button asks for confirmation in a
 * popup, and then the player leaves the guild or, as leader, dissolves it.
 */
using UnityEngine;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using FensaVel;
using System.Collections;



namespace IxdeZo.UI{
	
	/// <summary>
	/// Wraps one member's info so the member list can go to LoopScrollView as LoopItemData.
	/// </summary>
	public class GuildMemberData:LoopItemData{
		public GuildMemberInfo thisMemberInfo;
		
		public GuildMemberData(GuildMemberInfo info){
			thisMemberInfo = info;	
		}
	}
	
	public class GuildHallWindowUI : MMUIBaseWindow {
	
		/// <summary>
		/// Prefab that RefreshLogScroll instantiates once for each log entry.
		/// </summary>
		public GameObject LogLinePrefeb;
		public GameObject MemberInfoLinePrefeb;

		#region member
		private GameObject btn_guildInfo;
		private GameObject btn_guildMember;
		private GameObject btn_setting;
		private GameObject btn_back;
		private GameObject btn_exitGuild;
		
		private GameObject btn_curGuildGold;
		private UILabel curGold;
		
		private UISprite			guildBadgeIcon;
		private UILabel				guildMemberCountLabel;
		private UILabel				guildNameLabel;
		private UILabel				guildEXPLabel;
		private UISprite			guildEXPBar;
		private UILabel				guildLevelLabel;
		private UILabel				guildLeaderLabel;
		private UILabel				guildRankLabel;
		private UILabel				guildPowerLabel;
		
		private UILabel				guildMemberPartCountLabel;
		
		private UIScrollView		memberScroll;
		private GameObject			memberItemParent;
		
		private UIScrollView		logScroll;
		private GameObject			logItemParent;
		
		private UILabel	entryLabel;
		private UILabel guildDes;
		
		private GameObject infoPart;
		private GameObject memberPart;
		
		/// <summary>
		/// Log line instances from the last RefreshLogScroll, cleared there along with the item
		/// parent's children.
		/// </summary>
		private List<GameObject>	logScrollList = new List<GameObject>();
		private List<GameObject>	memberScrollList = new List<GameObject>();
		#endregion
		#region override
		public override void OnInitialize()
		{
			base.OnInitialize();
			this.Register("Data");	
			// Every button field here comes from LoadContent, which must already have run.
			UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
			UIEventListener.Get(btn_curGuildGold).onClick = OnGuildGoldButtonClick;
			UIEventListener.Get(btn_exitGuild).onClick = OnExitGuildButtonClick;
			UIEventListener.Get(btn_guildInfo).onClick = ChangeToInfoPart;
			UIEventListener.Get(btn_guildMember).onClick = ChangeToMemberPart;
			UIEventListener.Get(btn_setting).onClick = OnSettingButtonClick;
		}

		public override void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
			base.OnDestroy();
		}

		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			
			RefreshHallWindow();
			// The member list refreshes only when memberScroll is active, and RefreshMemberScroll
			// also requires memberPart to be active, so a window that opens on the info tab skips
			// this step.
			if(memberScroll.gameObject.activeSelf ==  true){
				RefreshMemberScroll();	
			}
		}
		
		public override void LoadContent()
		{
			btn_guildInfo			= MMUIHelper.FindDeepChild(gameObject, "btn_guildInfo").gameObject;
			btn_guildMember			= MMUIHelper.FindDeepChild(gameObject, "btn_guildMember").gameObject;
			btn_setting				= MMUIHelper.FindDeepChild(gameObject, "btn_setting").gameObject;
			btn_back				= MMUIHelper.FindDeepChild(gameObject,"btn_back").gameObject;
			btn_exitGuild			= MMUIHelper.FindDeepChild(gameObject,"btn_exitGuild").gameObject;
			
			btn_curGuildGold		= MMUIHelper.FindDeepChild(gameObject,"btn_curGuildGold").gameObject;
			curGold					= btn_curGuildGold.transform.FindChild("goldLabel").gameObject.GetComponent<UILabel>();	
			guildBadgeIcon			= MMUIHelper.FindDeepChild(gameObject,"guildIcon").gameObject.GetComponent<UISprite>();	
			guildMemberCountLabel	= MMUIHelper.FindDeepChild(gameObject,"membercount").gameObject.GetComponent<UILabel>();	
			guildNameLabel			= MMUIHelper.FindDeepChild(gameObject,"guildName").gameObject.GetComponent<UILabel>();
			guildEXPLabel			= MMUIHelper.FindDeepChild(gameObject,"explabel").gameObject.GetComponent<UILabel>();	
			guildEXPBar				= MMUIHelper.FindDeepChild(gameObject,"fillbar").gameObject.GetComponent<UISprite>();	
			guildLevelLabel			= MMUIHelper.FindDeepChild(gameObject,"guildLevel").gameObject.GetComponent<UILabel>();	
			guildLeaderLabel		= MMUIHelper.FindDeepChild(gameObject,"leaderName").gameObject.GetComponent<UILabel>();	
			guildRankLabel			= MMUIHelper.FindDeepChild(gameObject,"guildRank").gameObject.GetComponent<UILabel>();
			guildPowerLabel			= MMUIHelper.FindDeepChild(gameObject,"guildPower").gameObject.GetComponent<UILabel>();
			
			guildMemberPartCountLabel=MMUIHelper.FindDeepChild(gameObject,"memberCountlabel").gameObject.GetComponent<UILabel>();
			
			memberScroll			= MMUIHelper.FindDeepChild(gameObject,"memberScroll").gameObject.GetComponent<UIScrollView>();
			// Both scroll views keep their rows under a direct child named itemParent.
			memberItemParent		= memberScroll.transform.FindChild("itemParent").gameObject;
			
			logScroll				= MMUIHelper.FindDeepChild(gameObject,"logScroll").gameObject.GetComponent<UIScrollView>();
			logItemParent			= logScroll.transform.FindChild("itemParent").gameObject;
			
			entryLabel				= MMUIHelper.FindDeepChild(gameObject,"entryTypeLabel").gameObject.GetComponent<UILabel>();
			guildDes				= MMUIHelper.FindDeepChild(gameObject,"guildDesLabel").gameObject.GetComponent<UILabel>();
			
		
			infoPart				= MMUIHelper.FindDeepChild(gameObject, "GuildInfo").gameObject;
			memberPart				= MMUIHelper.FindDeepChild(gameObject, "GuildMember").gameObject;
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
			// Messages are dropped while the window is hidden; OnWindowOpen refreshes everything
			// the next time it is shown.
			if(this.gameObject.activeSelf == false)
				return;
			
			
			// RefreshGuildData redraws the info tab, which also rebuilds the log, and then the
			// member list; the other two keys redraw only their own list.
			if(key == "RefreshGuildData"){
				RefreshHallWindow ();
				RefreshMemberScroll ();
			}else if(key == "RefreshGuildMemberData"){
				RefreshMemberScroll ();	
			}
			else if(key == "RefreshGuildLogData"){
				
				RefreshLogScroll ();
			}
			//Gold
			if(key == "GuildGold")
			{
				// The gold label takes newValue straight from the payload.
				curGold.text = hash["newValue"].ToString();
			}
			
			
		}
		#endregion

		#region response
		private void OnBackButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildHallWindow");
			MMUIManager.Instance.OpenWindow("GuildMainWindow");
		}
		
		private void OnGuildGoldButtonClick(GameObject btn)
		{
		
		}
		
		private void OnExitGuildButtonClick(GameObject btn)
		{
			// The leader gets a dissolve confirmation and everyone else an exit confirmation. The
			// guild call sits in a delegate handed to the popup under "action_yes", so it runs
			// only when the popup invokes that action, not when this button is pressed.
			if(GuildDataManager.Instance.MyCurrentGuildStatus.MyAuthor == GuildAuthor.Leader){
				System.Action dissolveAction = delegate {
					GuildDataManager.Instance.DissolveGuild();
				};
				string content = "确认要解散公会吗？解散后将不可恢复且第二日5:00前无法加入或创建公会";
				MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash(new object[]
				{
					"content", content,
					"action_yes", dissolveAction
				}));
			}else{
				System.Action exitAction = delegate {
					GuildDataManager.Instance.ExitGuild();
				};
				string content = "确认要离开公会吗？离开后第二日5:00前无法加入或创建公会";
				MMUIManager.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash(new object[]
				{
					"content", content,
					"action_yes", exitAction
				}));
			}
				
		}
		
		
		private void ChangeToInfoPart(GameObject btn)
		{
			// Shows the info part, hides the member part and restyles the two tab buttons; the
			// member list is not touched.
			infoPart.SetActive(true);
			memberPart.SetActive(false);
			SetButtonState(btn_guildInfo,true);
			SetButtonState(btn_guildMember,false);
			
		}

		private void ChangeToMemberPart(GameObject btn)
		{
			// memberPart is activated before RefreshMemberScroll runs, because that method returns
			// early while memberPart is inactive.
			infoPart.SetActive(false);
			memberPart.SetActive(true);
			SetButtonState(btn_guildInfo,false);
			SetButtonState(btn_guildMember,true);
			RefreshMemberScroll();
		}
		#endregion
		
		private void OnSettingButtonClick(GameObject btn){
			MMUIManager.Instance.OpenWindow("GuildSettingPopup");
		}
		
		
	/// <summary>
	/// The active tab gets one sprite and a white label, and the inactive tab the other sprite and
	/// a dimmer label colour; normalSprite is set along with spriteName so that the button's own
	/// state changes return to the new sprite.
	/// </summary>
	private void SetButtonState(GameObject obj,bool isActive){
			if(isActive)
			{
				obj.GetComponent<UISprite>().spriteName = "5.7_button_1";
				obj.GetComponent<UIButton>().normalSprite = "5.7_button_1";
				obj.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().color = new Color(255/255f,255/255f,255/255f,1);
			}
			else{
				obj.GetComponent<UISprite>().spriteName = "5.7_button_2";
				obj.GetComponent<UIButton>().normalSprite = "5.7_button_2";
				obj.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().color = new Color(126/255f,143/255f,177/255f,1);
			}	
		}
		
		private void RefreshHallWindow(){
			// Outside a guild the window keeps what it showed before, and the log is not rebuilt
			// either.
			if(GuildDataManager.Instance.MyCurrentGuildStatus.IsInGuild == false)	return;
			
			GuildStatusInfo info					= GuildDataManager.Instance.MyCurrentGuildStatus;

			
			guildBadgeIcon.spriteName = "5.8_tb_" + GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID;
			guildMemberCountLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.CurMemberCount.ToString() + "/" + GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.CurMaxMember.ToString();
			guildNameLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName;
			guildEXPLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.CurrentGuildEXP.ToString() + "/" + GuildDataManager.Instance.MyCurrentGuildStatus.EXPNeeded.ToString ();
			// The bar fill is current EXP over needed EXP as floats, for example 300 / 1200 =
			// 0.25; at max level the label then reads MAX and the bar is set to full regardless.
			guildEXPBar.fillAmount = (float)(int)GuildDataManager.Instance.MyCurrentGuildStatus.CurrentGuildEXP / (float)(int)GuildDataManager.Instance.MyCurrentGuildStatus.EXPNeeded;
			if(GuildDataManager.Instance.MyCurrentGuildStatus.IsMaxLevel == true){
				guildEXPLabel.text = "MAX";
				guildEXPBar.fillAmount = (float)1;	
			}
			guildLevelLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildLevel.ToString ();
			guildLeaderLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.GuildLeaderName;
			guildRankLabel.text =	GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildRank.ToString ();
			guildPowerLabel.text = GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildTotalPower.ToString();
			
			//入会条件,公会简介
			switch(info.BasicGuildData.EntryTerm){
					// An entry term other than these three leaves entryLabel with its previous
					// text; the NeedPower text places EntryPowerNeeded inside a fixed phrase.
					case TermsOfEntry.ReceiveAll:
						entryLabel.text = "任何人都可加入";
						break;
					case TermsOfEntry.ReceiveNone:
						entryLabel.text = "任何人都不可加入";
						break;
					case TermsOfEntry.NeedPower:
						entryLabel.text = "战力达到"+info.BasicGuildData.EntryPowerNeeded.ToString()+"万可加入";
						break;
			}
			guildDes.text = info.GuildDes;
			
					
			// The settings button is hidden first and shown again only for ViceLeader or Leader,
			// so each refresh matches the player's current rank.
			btn_setting.SetActive (false);
			if(info.MyAuthor == GuildAuthor.ViceLeader || info.MyAuthor == GuildAuthor.Leader){
				btn_setting.SetActive (true);	
			}
			
			// This is the same goldLabel that curGold refers to, here set from MyGuildGoldNumber.
			btn_curGuildGold.transform.FindChild ("goldLabel").gameObject.GetComponent<UILabel>().text = GuildDataManager.Instance.MyGuildGoldNumber.ToString();
			// The exit label is reset to its default text and switched to the dissolve text only
			// for the leader, matching the branch in OnExitGuildButtonClick.
			btn_exitGuild.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text="离开公会";
			
			if(info.MyAuthor == GuildAuthor.Leader){
				btn_exitGuild.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text="解散公会";
			}
			
			//MemberPart
			guildMemberPartCountLabel.text = info.BasicGuildData.CurMemberCount.ToString() +"/"+info.BasicGuildData.CurMaxMember.ToString();
			
			// The log is rebuilt on every hall refresh, whichever tab is showing.
			RefreshLogScroll ();
		}
		
		/// <summary>
		/// Checks memberPart's own active flag, so member messages that arrive while the info tab
		/// shows do nothing until the member tab opens.
		/// </summary>
		private void RefreshMemberScroll(){
			if(memberPart.activeSelf == false)	return;
			RefreshMember ();
			
		}
		
		
		
		private void RefreshLogScroll(){
			// Old log lines are removed through DestroyAllChildren before the list is rebuilt from
			// GuildLogList.
			MMUIHelper.DestroyAllChildren(logScroll.transform.FindChild("itemParent"));
			logScrollList.Clear ();
			for(int i = 0; i < GuildDataManager.Instance.MyCurrentGuildStatus.GuildLogList.Count; i ++)
			{
				GameObject logLine = GameObject.Instantiate(LogLinePrefeb) as GameObject;
				logLine.transform.parent = logScroll.transform.FindChild("itemParent");
				logLine.transform.localScale	= new Vector3(1f, 1f, 1f);
				// Lines stack downward 28 units apart from y = 70.6, so entry 3 sits at 70.6 - 84
				// = -13.4, while x stays at -64.
				logLine.transform.localPosition = new Vector3(-64f, 70.6f-(28f*i), 0);
				
				
				GuildCommonAction action		= GuildDataManager.Instance.MyCurrentGuildStatus.GuildLogList[i].Action;
				string name					= GuildDataManager.Instance.MyCurrentGuildStatus.GuildLogList[i].Name;

				// Each action adds a fixed phrase after the member name; an action outside these
				// six cases keeps the prefab's label text.
				switch(action){
					case GuildCommonAction.Create:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"创建了公会.";
						break;
					case GuildCommonAction.Demoted:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"被降职了.";
						break;
					case GuildCommonAction.Exit:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"退出了公会.";
						break;
					case GuildCommonAction.Promoted:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"被提升了.";
						break;
					case GuildCommonAction.Kicked:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"被踢出了公会.";
						break;
					case GuildCommonAction.Join:
						logLine.transform.FindChild ("Label").gameObject.GetComponent<UILabel>().text = name+"加入了公会.";
						break;
				}
				logScrollList.Add (logLine);
			}
		}
		
		
		/// <summary>
		/// Rebuilds the whole member list without checking which tab is showing;
		/// RefreshMemberScroll is the entry point that checks.
		/// </summary>
		public void RefreshMember(){
			List<LoopItemData> memberlist = new List<LoopItemData>();
			List<GuildMemberInfo> memberData = GuildDataManager.Instance.MyCurrentGuildStatus.GuildMemberList;
	
			for(int i =0; i < memberData.Count;i++){
				GuildMemberData memberlineU = new GuildMemberData(memberData[i]);
				memberlist.Add(memberlineU);
			}
			// Passes the wrapped members, with OnInitMemberData as the callback that fills a row.
			memberScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(memberlist,OnInitMemberData);
		}	

		private void OnInitMemberData(LoopItemObject member, LoopItemData itemData)
		{
			// Expects the GuildMemberData entries made in RefreshMember; any other LoopItemData
			// type would turn into null through the as cast.
			GuildMemberData memberData = itemData as GuildMemberData;	
			GuildMemberInfoLineUI memberUI = member.widget.GetComponent<GuildMemberInfoLineUI>();
			memberUI.InitMemberLine(memberData.thisMemberInfo);
		}
	}
}
