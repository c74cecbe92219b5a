/*
 * Shows the player's guild level, experience and three donation tiers, and sends a donation at the
 * chosen tier. OnInitialize reads the Donate1–Donate3 settings from LocalData into three fields
 * that every later click and refresh uses, then wires the buttons and subscribes to "Data"
 * messages. RefreshDonateUI fills the header, the tier costs and rewards, the guild gold, the
 * remaining chances and the donation log. It runs on open and whenever "RefreshGuildDonateData" or
 * "RefreshGuildData" arrives. A donate click checks the player's balance, stores the tier as
 * donatingInfo on GuildDataManager and calls GuildDonate with the tier number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using IxdeZo.Data;
using FensaVel.UI; 

namespace IxdeZo.UI
{
	public class GuildDonateWindowUI : MMUIBaseWindow
	{

		public GameObject DonateLogItem;
		/// <summary>
		/// Log rows from the last RefreshDonateScoll; cleared together with every child of
		/// itemParent.
		/// </summary>
		List<GameObject> DonateLogList = new List<GameObject>(); 

		UISprite guildIcon;
		UISprite expLine;
		UILabel guildLevel;
		UILabel exp;
		UILabel chanceLabel;
		GameObject btn_help;
		GameObject info1;
		GameObject info2;
		GameObject info3;
		GameObject btn_donate1;
		GameObject btn_donate2;
		GameObject btn_donate3;
		GameObject btn_back;
		UILabel curGold;

		/// <summary>
		/// Tier settings read once in OnInitialize and not reread when the window opens again.
		/// </summary>
		GuildCommonSettingObscured donate1Info;
		GuildCommonSettingObscured donate2Info;
		GuildCommonSettingObscured donate3Info;
		GameObject itemParent;
		#region overrides
		public override void OnInitialize()
		{
			/// 一定要放在註冊按鈕事件前
			base.OnInitialize();
			
			/// 消息
			Register("Data");
			
			/// Register Button
			UIEventListener.Get(btn_help).onClick = OnHelpButtonClick;
			UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
			UIEventListener.Get(btn_donate1).onClick = OnDonate1Click;
			UIEventListener.Get(btn_donate2).onClick = OnDonate2Click;
			UIEventListener.Get(btn_donate3).onClick = OnDonate3Click;
			
			// Each tier takes the last matching entry; a tier with no matching setting stays
			// unassigned.
			foreach(GuildCommonSetting res in LocalData.Instance.GuildCommonSettingList)
			{
				if(res.ValueDescribe=="Donate1")
					donate1Info = new GuildCommonSettingObscured(res);
				else if(res.ValueDescribe=="Donate2")
					donate2Info = new GuildCommonSettingObscured(res);
				else if(res.ValueDescribe=="Donate3")
					donate3Info = new GuildCommonSettingObscured(res);
			}
		}

		public override void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy();
		}
		
		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			
			RefreshDonateUI();
		}
		
		public override void LoadContent()
		{
			guildIcon = MMUIHelper.FindDeepChild(this.gameObject, "guildIcon").gameObject.GetComponent<UISprite>();
			expLine = MMUIHelper.FindDeepChild(this.gameObject, "fillbar").gameObject.GetComponent<UISprite>();
			guildLevel = MMUIHelper.FindDeepChild(this.gameObject, "guildLevel").gameObject.GetComponent<UILabel>();
			exp = MMUIHelper.FindDeepChild(this.gameObject, "explabel").gameObject.GetComponent<UILabel>();
			chanceLabel = MMUIHelper.FindDeepChild(this.gameObject, "chanceLabel").gameObject.GetComponent<UILabel>();
			btn_help = MMUIHelper.FindDeepChild(this.gameObject, "btn_help").gameObject;
			info1 = MMUIHelper.FindDeepChild(this.gameObject, "info1").gameObject;
			info2 = MMUIHelper.FindDeepChild(this.gameObject, "info2").gameObject;
			info3 = MMUIHelper.FindDeepChild(this.gameObject, "info3").gameObject;
			btn_donate1 = MMUIHelper.FindDeepChild(this.gameObject, "btn_donate1").gameObject;
			btn_donate2 = MMUIHelper.FindDeepChild(this.gameObject, "btn_donate2").gameObject;
			btn_donate3 = MMUIHelper.FindDeepChild(this.gameObject, "btn_donate3").gameObject;
			itemParent = MMUIHelper.FindDeepChild(this.gameObject, "itemParent").gameObject;
			btn_back = MMUIHelper.FindDeepChild(this.gameObject, "btn_back").gameObject;
			// The guild gold label is the goldLabel child of btn_curGuildGold.
			curGold = MMUIHelper.FindDeepChild(this.gameObject, "btn_curGuildGold").FindChild("goldLabel").gameObject.GetComponent<UILabel>();
		}
		#endregion
		
		#region message&event handler
		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
		}
		
		public void Obsolete()
		{
			
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
			// Hidden windows ignore messages; OnWindowOpen refreshes everything anyway.
			if(!(this.gameObject.activeSelf))
				return;

			if(key == "RefreshGuildDonateData")
			{
				RefreshDonateUI();
			}

			if(key == "RefreshGuildData")
			{
				RefreshDonateUI();
			}
			if(key == "GuildGold")
			{ 
				// GuildGold updates only the gold label, without a full refresh.
				curGold.text = hash["newValue"].ToString();
			}
		}

		void OnHelpButtonClick(GameObject button)
		{
			MessageHelper.ShowNormalText("1.公会成员每日可捐献1次，次数在5:00刷新.\n" +
			                             "2.公会经验达到当前等级上限时会自动升级,公会升级后可提升公会成员容量和解锁各种公会福利.", "公会捐献");
		}
		
		void OnDonate1Click(GameObject button)
		{
			// Tier 1 cost is checked against Gold, while tiers 2 and 3 check Diamond. Rewards are
			// truncated to int when sent, e.g. 12.7 becomes 12.
			float costGold = donate1Info.CostValue;
			float getGold = donate1Info.GetValue1;
			float getExp = donate1Info.GetValue2;

			if(User.Me.CurHero.Gold < costGold)
			{
				MessageHelper.ShowShortMessage(new string[]{ "你的金币不足！"}); 
				return;
			}
			// donatingInfo is stored before GuildDonate, so the manager holds the tier now being
			// donated.
			Singleton<GuildDataManager>.Instance.donatingInfo = donate1Info;
			Singleton<GuildDataManager>.Instance.GuildDonate(1, (int)getGold, (int)getExp);
		}

		void OnDonate2Click(GameObject button)
		{
			float costGold = donate2Info.CostValue;
			float getGold = donate2Info.GetValue1;
			float getExp = donate2Info.GetValue2;
			
			if((int)User.Me.CurHero.Diamond < costGold)
			{
				MessageHelper.ShowShortMessage(new string[]{ "你的钻石不足！"}); 
				return;
			}
			Singleton<GuildDataManager>.Instance.donatingInfo = donate2Info;
			Singleton<GuildDataManager>.Instance.GuildDonate(2, (int)getGold, (int)getExp);
		}

		void OnDonate3Click(GameObject button)
		{ 
			float costGold = donate3Info.CostValue;
			float getGold = donate3Info.GetValue1;
			float getExp = donate3Info.GetValue2;
			
			if((int)User.Me.CurHero.Diamond < costGold)
			{
				MessageHelper.ShowShortMessage(new string[]{ "你的钻石不足！"}); 
				return;
			}
			Singleton<GuildDataManager>.Instance.donatingInfo = donate3Info;
			Singleton<GuildDataManager>.Instance.GuildDonate(3, (int)getGold, (int)getExp);
		}

		void OnBackButtonClick(GameObject button)
		{
			
			MMUIManager.Instance.CloseWindow("GuildDonateWindow");
			MMUIManager.Instance.OpenWindow("GuildMainWindow");
		}

		public void RefreshDonateUI()
		{
			//如果没有公会，略过刷新
			if(!Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild)
			{
				// Outside a guild nothing is updated, and the labels keep whatever they showed
				// before.
				return;
			}

			GuildStatusInfo info = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus;

			//公会基本信息
			guildIcon.spriteName = "5.8_tb_" + info.BasicGuildData.GuildIconID.ToString();
			guildLevel.text = "Lv" + info.BasicGuildData.GuildLevel.ToString();
			exp.text = info.CurrentGuildEXP.ToString() + "/" + info.EXPNeeded.ToString();
			// Both values are truncated to int before dividing, e.g. 250 of 1000 fills a quarter
			// of the bar.
			expLine.fillAmount = (float)((int)info.CurrentGuildEXP)/((float)((int)info.EXPNeeded));

			//介绍中的金额和经历
			(btn_donate1.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate1Info.CostValue.ToString();
			(btn_donate2.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate2Info.CostValue.ToString();
			(btn_donate3.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate3Info.CostValue.ToString();
			(info1.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate1Info.GetValue1.ToString();
			(info1.transform.FindChild("expLabel").GetComponent<UILabel>() as UILabel).text = donate1Info.GetValue2.ToString();
			(info2.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate2Info.GetValue1.ToString();
			(info2.transform.FindChild("expLabel").GetComponent<UILabel>() as UILabel).text = donate2Info.GetValue2.ToString();
			(info3.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = donate3Info.GetValue1.ToString();
			(info3.transform.FindChild("expLabel").GetComponent<UILabel>() as UILabel).text = donate3Info.GetValue2.ToString();

			//如果满级，经验条和额外福利正确显示
			if(info.IsMaxLevel)
			{
				// At max level the text and a full bar replace the experience values. Only the
				// gold reward labels are overwritten with 1.5 times GetValue1, truncated (75
				// becomes 112); the exp labels keep the base values.
				exp.text = "MAX";
				expLine.fillAmount = 1;
				
				(info1.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = ((int)(1.5*(float)donate1Info.GetValue1)).ToString();
				(info2.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = ((int)(1.5*(float)donate2Info.GetValue1)).ToString();
				(info3.transform.FindChild("goldLabel").GetComponent<UILabel>() as UILabel).text = ((int)(1.5*(float)donate3Info.GetValue1)).ToString();


			}

			//玩家持有
			curGold.text = Singleton<GuildDataManager>.Instance.MyGuildGoldNumber.ToString();

			//刷新下面的捐献记录
			RefreshDonateScoll();
			
			//剩余机会
			chanceLabel.text = "今日剩余捐献次数: " + Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.RemainChance.ToString() + "/1";
		}

		public void RefreshDonateScoll()
		{ 
			// Destroys every child of itemParent, not only the rows held in DonateLogList.
			MMUIHelper.DestroyAllChildren(itemParent.transform);
			DonateLogList.Clear();

			for(int i = 0; i < Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.DonateLogDataList.Count; i++)
			{
				GameObject go = UnityEngine.Object.Instantiate(DonateLogItem) as GameObject;
				go.transform.parent = itemParent.transform;
				go.transform.localScale = new Vector3(1f,1f,1f);
				// Rows sit 28 units apart from y = 70.6: for i = 0, 1, 2 that gives 70.6, 42.6,
				// 14.6.
				go.transform.localPosition = new Vector3(-64f, 70.6f-28*i,0);

				int level = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.DonateLogDataList[i].DonateLevel;
				string name = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.DonateInfo.DonateLogDataList[i].Name;

				// Levels 1 to 3 each get their own tier text; any other level leaves the prefab's
				// label text unchanged.
				switch(level)
				{
				case 1:
					go.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = name + "进行了一次[56B8E9FF]初级捐献[-].";
					break;
				case 2:
					go.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = name + "进行了一次[56B8E9FF]高级捐献[-].";
					break;
				case 3:
					go.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = name + "进行了一次[56B8E9FF]精英捐献[-].";
					break;
				}

				DonateLogList.Add(go);
			}
		}
		#endregion
	}
}
