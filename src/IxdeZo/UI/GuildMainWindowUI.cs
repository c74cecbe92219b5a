/*
 * Runs the main guild screen: it shows the player's current guild stats and routes to the guild
 * sub-windows. OnInitialize calls Register, which subscribes to MessageManager messages and to
 * NewLogicManager's NewLogicEvent; Obsolete undoes both and is called from OnDestroy. Each time
 * the window opens, InitWindow refills every widget from GuildDataManager's MyCurrentGuildStatus,
 * a user-behavior entry is sent to the server, and CheckNewTag toggles the "new" markers on the
 * task and boss buttons. A "RefreshGuildData" message refills the window, and a "NewGuild" logic
 * event rechecks the markers. Navigation buttons close this window before opening their target.
 */
using System;
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class GuildMainWindowUI : MMUIBaseWindow
	{
		private UISprite guildBadgeIcon;
		private UILabel guildMemberCountLabel;
		private UILabel guildNameLabel;
		private UILabel guildEXPLabel;
		private UISprite guildEXPBar;
		private UILabel guildLevelLabel;
		private UILabel guildLeaderLabel;
		private UILabel guildRankLabel;
		private UILabel guildPowerLabel;
		private UILabel curHPBonusLabel;
		private UILabel curDMGBonusLabel;

		private GameObject btn_Donate;
		private GameObject btn_Task;
		private GameObject btn_Gift;
		private GameObject btn_Boss;
		private GameObject btn_Tech;
		private GameObject btn_Back;
		private GameObject btn_Hall;
		private GameObject btn_Shop;

		/// <summary>
		/// Marker objects under the task and boss buttons, shown when NewLogicManager reports
		/// something new.
		/// </summary>
		private GameObject haveNewTask;
		private GameObject haveNewBoss;
		
		// Constructor.
		public GuildMainWindowUI()
		{
			
		}
		
		// Interfaces.
		public override void OnInitialize()
		{
			// The button fields wired below are assigned in LoadContent, so it must already have
			// run.
			base.OnInitialize();
			
			//Register for server callbacks
			Register("Data");
			
			UIEventListener.Get (btn_Donate).onClick = OnDonateButtonClick;
			UIEventListener.Get (btn_Task).onClick = OnTaskButtonClick;
			UIEventListener.Get (btn_Gift).onClick = OnGiftButtonClick;
			UIEventListener.Get (btn_Boss).onClick = OnBossButtonClick;
			UIEventListener.Get (btn_Tech).onClick = OnTechButtonClick;
			UIEventListener.Get (btn_Back).onClick = OnBackButtonClick;
			UIEventListener.Get (btn_Hall).onClick = OnHallButtonClick;
			UIEventListener.Get (btn_Shop).onClick = OnShopButtonClick;
			
		}

		public override void OnDestroy()
		{
			// Removes both subscriptions made in Register, so a destroyed window no longer
			// receives messages or logic events.
			Obsolete();
			base.OnDestroy();
		}
		
		// This function is called every time the window is activated.
		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			// Fills the widgets before CheckNewTag sets the markers, so the window is current
			// every time it is shown, even if refresh messages were ignored while it was hidden.
			InitWindow();
			ServerManager.Instance.UserBehavior("打开菜单","公会主页面");
			CheckNewTag ();
		}
		
		// Load content as needed.
		public override void LoadContent()
		{
			guildBadgeIcon = MMUIHelper.FindDeepChild (gameObject, "guildIcon").gameObject.GetComponent<UISprite> ();
			guildMemberCountLabel = MMUIHelper.FindDeepChild (gameObject, "membercount").gameObject.GetComponent<UILabel> ();
			guildNameLabel = MMUIHelper.FindDeepChild (gameObject, "guildName").gameObject.GetComponent<UILabel> ();
			guildEXPLabel = MMUIHelper.FindDeepChild (gameObject, "explabel").gameObject.GetComponent<UILabel> ();
			guildEXPBar = MMUIHelper.FindDeepChild (gameObject, "fillbar").gameObject.GetComponent<UISprite> ();
			guildLevelLabel = MMUIHelper.FindDeepChild (gameObject, "guildLevel").gameObject.GetComponent<UILabel> ();
			guildLeaderLabel = MMUIHelper.FindDeepChild (gameObject, "leaderName").gameObject.GetComponent<UILabel> ();
			guildRankLabel = MMUIHelper.FindDeepChild (gameObject, "guildRank").gameObject.GetComponent<UILabel> ();
			guildPowerLabel = MMUIHelper.FindDeepChild (gameObject, "guildPower").gameObject.GetComponent<UILabel> ();
			curHPBonusLabel = MMUIHelper.FindDeepChild (gameObject, "HPbonuslabel").gameObject.GetComponent<UILabel> ();
			curDMGBonusLabel = MMUIHelper.FindDeepChild (gameObject, "dmgbonuslabel").gameObject.GetComponent<UILabel> ();
			btn_Donate = MMUIHelper.FindDeepChild (gameObject, "btn_donate").gameObject;
			btn_Task = MMUIHelper.FindDeepChild (gameObject, "barButtonTsk").gameObject;
			// Both markers share the child name "haveNew", so each is searched under its own
			// button rather than the whole window.
			haveNewTask = MMUIHelper.FindDeepChild (btn_Task, "haveNew").gameObject;
			btn_Gift = MMUIHelper.FindDeepChild (gameObject, "barButtonG").gameObject;
			btn_Boss = MMUIHelper.FindDeepChild (gameObject, "barButtonB").gameObject;
			haveNewBoss = MMUIHelper.FindDeepChild (btn_Boss, "haveNew").gameObject;
			btn_Tech = MMUIHelper.FindDeepChild (gameObject, "barButtonT").gameObject;
			btn_Back = MMUIHelper.FindDeepChild (gameObject, "btn_back").gameObject;
			btn_Hall = MMUIHelper.FindDeepChild (gameObject, "btn_hall").gameObject;
			btn_Shop = MMUIHelper.FindDeepChild (gameObject, "btn_shop").gameObject;


		}
		
		public void Register (string type)
		{
			MessageManager.Instance.AddListener (EventHandler, type);
			// This event subscription is added on every Register call and removed once per
			// Obsolete call.
			NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
		}
		
		public void Obsolete ()
		{
			MessageManager.Instance.RemoveListener (EventHandler, "Data");
			NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
			// Messages are ignored while the window is inactive; OnWindowOpen refills it on the
			// next open.
			if (this.gameObject.activeSelf)
			{
				switch (key)
				{
				case "RefreshGuildData":
					InitWindow();
					break;
				default:
					break;
				}
			}
		}

		public void HandleNewLogicChange (string key)
		{
			switch (key) {
			case "NewGuild":
				CheckNewTag();
				break;
			default:
				break;
			}
		}

		public void CheckNewTag()
		{
			// Each marker is set both ways, so it also disappears once NewLogicManager stops
			// reporting it.
			if(NewLogicManager.Instance.IsNewGuildBossLoot){
				haveNewBoss.SetActive(true);
			}
			else{
				haveNewBoss.SetActive(false);
			}
			
			if(NewLogicManager.Instance.IsGuildTaskAvailable){
				haveNewTask.SetActive(true);
			}
			else{
				haveNewTask.SetActive(false);
			}
		}


		private void OnBackButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildMainWindow");
			MMUIManager.Instance.OpenWindow("CastleWindow");
		}

		private void OnDonateButtonClick(GameObject btn)
		{
			// Donate, boss and gift buttons only ask GuildDataManager to prepare their data; this
			// window stays open.
			GuildDataManager.Instance.InitGuildDonateData ();
		}

		private void OnTechButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildMainWindow");
			MMUIManager.Instance.OpenWindow("GuildTechWindow");
		}

		private void OnBossButtonClick(GameObject btn)
		{
			GuildDataManager.Instance.InitGuildBossData ();
		}

		private void OnGiftButtonClick(GameObject btn)
		{
			GuildDataManager.Instance.InitGuildGiftData ();
		}

		private void OnHallButtonClick(GameObject btn)
		{
			// The member list is requested before the hall window opens, so that window can
			// receive it.
			GuildDataManager.Instance.GetGuildMemberList();
			MMUIManager.Instance.CloseWindow("GuildMainWindow");
			MMUIManager.Instance.OpenWindow("GuildHallWindow");
		}

		private void OnShopButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildMainWindow");
			// Passes the store the page to show and the window it was opened from.
			MMUIManager.Instance.OpenWindow("StoreWindow",MMUIHelper.Hash("Page","Guild","Source","GuildMainWindow"));
		}

		private void OnTaskButtonClick(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("GuildMainWindow");
			MMUIManager.Instance.OpenWindow("GuildTaskWindow");
		}

		public void InitWindow()
		{
			// With no guild, the method returns and the widgets keep their previous contents.
			if(!GuildDataManager.Instance.MyCurrentGuildStatus.IsInGuild)
			{
				return;
			}

			GuildStatusInfo curInfo = GuildDataManager.Instance.MyCurrentGuildStatus;
			// The sprite name is built directly from the icon ID, e.g. ID 4 gives "5.8_tb_4".
			// Unlike the show bar, this does not limit the ID to a range.
			guildBadgeIcon.spriteName = "5.8_tb_"+curInfo.BasicGuildData.GuildIconID.ToString();
			guildMemberCountLabel.text = curInfo.BasicGuildData.CurMemberCount.ToString()+"/"+curInfo.BasicGuildData.CurMaxMember.ToString();
			guildNameLabel.text = curInfo.BasicGuildData.GuildName;
			guildEXPLabel.text = curInfo.CurrentGuildEXP.ToString()+"/"+curInfo.EXPNeeded.ToString();
			// Guards the ratio below against dividing by zero: when no EXP is needed, the bar is
			// left empty.
			if ((int)curInfo.EXPNeeded == 0) {
				guildEXPBar.fillAmount = (float)0.0f;
			}
			else{
				// Both values are cast to int before the float division, e.g. 150 of 600 fills the
				// bar to 0.25.
				guildEXPBar.fillAmount = (float)(int)(curInfo.CurrentGuildEXP)/(float)(int)(curInfo.EXPNeeded);
			}

			// This comes after the ratio, so at max level it overrides both the label and the fill
			// with "MAX" and a full bar.
			if (curInfo.IsMaxLevel) {
				guildEXPLabel.text = "MAX";
				guildEXPBar.fillAmount = 1;
			}

			guildLevelLabel.text = curInfo.BasicGuildData.GuildLevel.ToString();
			guildLeaderLabel.text = curInfo.GuildLeaderName;
			guildRankLabel.text = curInfo.BasicGuildData.GuildRank.ToString();
			guildPowerLabel.text = curInfo.BasicGuildData.GuildTotalPower.ToString();
			// Bonus values are fractions turned into percentages, e.g. 0.25 is shown as "+25%".
			curHPBonusLabel.text = "+" + (GuildDataManager.Instance.MyCurrentGuildStatus.TechInfo.HPbonusValue*100f).ToString()+"%";
			curDMGBonusLabel.text = "+" + (GuildDataManager.Instance.MyCurrentGuildStatus.TechInfo.DMGbonusValue*100f).ToString()+"%";
		}
	}
}
