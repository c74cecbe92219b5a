/*
 * Builds and drives one row of a mail list. The row shows either an ordinary mail or a guild-boss
 * cumulative-damage reward. Awake caches the row's child widgets, subscribes to the "Data" channel
 * and wires two click targets, so it must run before either InitializeMailColumn overload. Each
 * overload destroys the previously spawned reward icons and builds the new reward list. It
 * instantiates one prefab per reward, chosen by reward category, lays them out along ItemBar, and
 * hands each one to MailItemUI.InitialMailItem. Whether thisRewardData is set decides how both
 * click handlers behave: mail rows go through MailBoxManager, and guild reward rows grant and
 * record the reward locally.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using System;

namespace IxdeZo.UI
{
	public class MailColumnUI : MonoBehaviour
	{
		public GameObject MailItemC;
		public GameObject MailItemE;
		public GameObject MailItemG;
		public GameObject MailItemI;
		public GameObject MailItemJ;
		public GameObject MailItemP;

		GameObject TitleLabel;
		GameObject DateLabel;
		GameObject AlreadyRec;
		GameObject RecieveButton;
		GameObject ItemBar;
		GameObject ReadMailButton;

		/// <summary>
		/// Starts as an empty MailData, so a click before initialization passes an empty object
		/// rather than null to MailBoxManager.
		/// </summary>
		MailData thisMailData = new MailData();
		List<GameObject> MailItemObjectList = new List<GameObject>();
		/// <summary>
		/// When non-null, the row is a guild-boss reward row, and both click handlers take the
		/// guild path instead of the mail path.
		/// </summary>
		private GuildBossTotalDamageRewardDataObscured thisRewardData;
		/// <summary>
		/// Rewards built from the reward row's prize slots, kept so the receive click can grant
		/// exactly what is displayed.
		/// </summary>
		private List<CommonRewardData> guildBossRewardDataList = new List<CommonRewardData>();

		/// <summary>
		/// Subscribes EventHandler to the given message type; EventHandler has an empty body, so
		/// delivered messages change nothing on this row.
		/// </summary>
		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(EventHandler, type);	
		}
		
		public void Obsolete()
		{
		}
		
		public void EventHandler(string key, Hashtable hash)
		{
		}

		void Awake()
		{
			// Each lookup dereferences the result, so the prefab is expected to contain children
			// with these exact names.
			TitleLabel = MMUIHelper.FindDeepChild(gameObject, "TitleLabel").gameObject;
			DateLabel = MMUIHelper.FindDeepChild(gameObject, "DateLabel").gameObject;
			AlreadyRec = MMUIHelper.FindDeepChild(gameObject, "AlreadyRec").gameObject;
			RecieveButton = MMUIHelper.FindDeepChild(gameObject, "RecieveButton").gameObject;
			ItemBar = MMUIHelper.FindDeepChild(gameObject, "ItemBar").gameObject;
			// The row object itself is the click target that opens the mail.
			ReadMailButton = gameObject;

			// Uses the same channel name and handler that OnDestroy removes, so the singleton
			// manager does not keep calling into a destroyed row.
			Register("Data");

			UIEventListener.Get(RecieveButton).onClick = OnRecieveButtonClick;
			UIEventListener.Get(ReadMailButton).onClick = OnReadMailButtonClick;
		}

		void OnDestroy()
		{
			Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
		}
		
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		}

		/// <summary>
		/// Raises the get button click event.
		/// </summary>
		/// <param name="button">Button.</param>
		void OnRecieveButtonClick(GameObject button)
		{
			// Mail rows leave receiving to MailBoxManager; guild reward rows grant the stored
			// reward list directly.
			if (thisRewardData == null) //不是公会Boss发送过来的Mail，直接收就ok
			{
				MailBoxManager.Instance.TryReceiveAMail(thisMailData);
			}
			else
			{
				// Shows the popup, then adds the rewards with Mail as the source, then logs them
				// under MailReceive.
				RewardHelper.ShowCommonRewardPopup(guildBossRewardDataList, 0f, 0f);
				RewardHelper.GetReward(guildBossRewardDataList, RewardSourceType.Mail);
				RewardHelper.RewardFigureOut("领取奖励", guildBossRewardDataList, IxviVexDataLog.ChangeType.MailReceive);

				// The claim record is indexed by ID-1, so reward ID 1 uses slot 0. Saving it makes
				// a rebuilt row show AlreadyRec instead of the receive button.
				GuildDataManager.Instance.BossTotalDamagePrizeRecordList[(int)thisRewardData.ID-1] = true;
				GuildDataManager.Instance.SaveGuildBossRewardData();

				// This row does not change its own buttons after claiming; it broadcasts
				// refreshGuildLoot on "Data" so listeners can rebuild the display.
				MessageManager.Instance.CastEvent("Data", "refreshGuildLoot");
			}
		}

		/// <summary>
		/// Raises the detail button click event.
		/// </summary>
		/// <param name="button">Button.</param>
		void OnReadMailButtonClick(GameObject button)
		{
			// Only mail rows open a popup; clicks on guild reward rows do nothing.
			if (thisRewardData == null)
			{
				// The popup reads the mail from MailBoxManager, so BeingReadingMail must be set
				// before the window opens.
				MailBoxManager.Instance.BeingReadingMail = thisMailData;
				MMUIManager.Instance.OpenWindow("OpenMailPopup");
			}
		}

		public void InitializeMailColumn(MailData thisMail)
		{
			#region 清除现有的ItemObject
			// Removes the icons from an earlier call so that re-initializing a reused row does not
			// stack old and new rewards.
			for (int i = 0;i< MailItemObjectList.Count;i++)
			{
				Destroy(MailItemObjectList[i]);
			}
			#endregion

			thisMailData = thisMail;

			#region 初始化所有奖励
			// Icon x = -219 + 110*i: i=0 gives -219 and i=2 gives 1. A reward type that matches no
			// branch spawns nothing but still uses its index, leaving a gap.
			for(int i = 0; i < thisMail.RewardInMailList.Count; i++)
			{
				CommonRewardType rewardType = thisMail.RewardInMailList[i].RewardType;

				// In this mail path CourageEssence counts as currency; the guild overload's
				// currency list leaves it out.
				if(rewardType == CommonRewardType.Gold
			   		||rewardType == CommonRewardType.Diamond
			   		||rewardType == CommonRewardType.Melten
			   		||rewardType == CommonRewardType.Honour
			   	    ||rewardType == CommonRewardType.GuildGold
			   	    ||rewardType == CommonRewardType.CourageEssence)
				{
					GameObject CCurrencyItem = Instantiate(MailItemC) as GameObject;
					// Assigning transform.parent keeps world position and scale, so local position
					// and scale are set afterwards to place the icon relative to ItemBar at unit
					// scale.
					CCurrencyItem.transform.parent = ItemBar.transform;
					CCurrencyItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					CCurrencyItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI CMail = CCurrencyItem.GetComponent<MailItemUI>();				
					CMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(CCurrencyItem);
				}
				else if(rewardType == CommonRewardType.Genius
					||rewardType == CommonRewardType.GeniusFrag)
				{
					GameObject GGeniusItem = Instantiate(MailItemG) as GameObject;
					GGeniusItem.transform.parent = ItemBar.transform;
					GGeniusItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					GGeniusItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI GMail = GGeniusItem.GetComponent<MailItemUI>();
					GMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(GGeniusItem);
				}
				else if(rewardType == CommonRewardType.Equip
				   ||rewardType == CommonRewardType.Fashion
				       	||rewardType == CommonRewardType.FashionReward)
				{
					GameObject EEquipItem = Instantiate(MailItemE) as GameObject;
					EEquipItem.transform.parent = ItemBar.transform;
					EEquipItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					EEquipItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI EMail = EEquipItem.GetComponent<MailItemUI>();
					EMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(EEquipItem);
				}
				else if(rewardType == CommonRewardType.Item)
				{
					GameObject IItem = Instantiate(MailItemI) as GameObject;
					IItem.transform.parent = ItemBar.transform;
					IItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					IItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI IMail = IItem.GetComponent<MailItemUI>();
					IMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(IItem);
				}
				else if(rewardType == CommonRewardType.Pet
				   		|| rewardType == CommonRewardType.PetFrag)
				{
					GameObject PPetItem = Instantiate(MailItemP) as GameObject;
					PPetItem.transform.parent = ItemBar.transform;
					PPetItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					PPetItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI PMail = PPetItem.GetComponent<MailItemUI>();
					PMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(PPetItem);
				}
				else if(rewardType == CommonRewardType.Jewel)
				{
					GameObject JItem = Instantiate(MailItemJ) as GameObject;
					JItem.transform.parent = ItemBar.transform;
					JItem.transform.localPosition = new Vector3(-219 + 110 * i,-9f,0);
					JItem.transform.localScale = new Vector3(1f,1f,1f);
					
					MailItemUI JMail = JItem.GetComponent<MailItemUI>();
					JMail.InitialMailItem(thisMail.RewardInMailList[i]);
					MailItemObjectList.Add(JItem);
				}
			}
			#endregion

			#region 是否显示领取按
			// Both are hidden first so exactly one ends up visible: the received badge or the
			// receive button.
			RecieveButton.SetActive(false);
			AlreadyRec.SetActive(false);

			if (thisMail.IsReceived == true)
			{
				AlreadyRec.SetActive(true);
			}
			else
			{
				RecieveButton.SetActive(true);
			}
			#endregion

			// Title and send time come straight from the mail.
			TitleLabel.GetComponent<UILabel>().text = thisMail.MailTitle;
			DateLabel.GetComponent<UILabel>().text = thisMail.SendTime;
		}


		/// <summary>
		/// isAvailable false means the damage threshold is not reached; the button is then shown
		/// disabled, whatever the claim record says.
		/// </summary>
		public void InitializeMailColumn(GuildBossTotalDamageRewardDataObscured data, bool isAvailable)
		{
			#region 清除现有的ItemObject
			for (int i = 0; i < MailItemObjectList.Count; i++)
			{
				Destroy(MailItemObjectList[i]);
			}
			#endregion
			thisRewardData = data;

			// Builds up to three rewards, one per prize slot, and skips any slot whose value is 0.
			// Enum.Parse throws if a PrizeType string is not a CommonRewardType name.
			List<CommonRewardData> rewardDataList = new List<CommonRewardData>();
			if (data.PrizeValue1 != 0)
			{
				var rewardData = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType1), (int)data.PrizeID1, (int)data.PrizeValue1);
				rewardDataList.Add(rewardData);
			}

			if (data.PrizeValue2 != 0)
			{
				var rewardData = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType2), (int)data.PrizeID2, (int)data.PrizeValue2);
				rewardDataList.Add(rewardData);
			}
			if (data.PrizeValue3 != 0)
			{
				var rewardData = new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.PrizeType3), (int)data.PrizeID3, (int)data.PrizeValue3);
				rewardDataList.Add(rewardData);
			}

			// Stored for OnRecieveButtonClick, which grants exactly this list.
			this.guildBossRewardDataList = rewardDataList;

			#region 初始化所有奖励
			// Positions use the index in the filtered list, so skipped slots leave no gap: if slot
			// 1 is empty, slot 2's reward sits at x -219.
			for (int i = 0; i < rewardDataList.Count; i++)
			{
				CommonRewardType rewardType = rewardDataList[i].RewardType;

				// CourageEssence is not listed here, so such a reward gets no icon, but it stays
				// in guildBossRewardDataList and is still granted.
				if (rewardType == CommonRewardType.Gold
					|| rewardType == CommonRewardType.Diamond
					|| rewardType == CommonRewardType.Melten
					|| rewardType == CommonRewardType.Honour
					|| rewardType == CommonRewardType.GuildGold)
				{
					GameObject CCurrencyItem = Instantiate(MailItemC) as GameObject;
					CCurrencyItem.transform.parent = ItemBar.transform;
					CCurrencyItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					CCurrencyItem.transform.localScale = new Vector3(1f, 1f, 1f);

					MailItemUI CMail = CCurrencyItem.GetComponent<MailItemUI>();
					CMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(CCurrencyItem);
				}
				else if (rewardType == CommonRewardType.Genius
					|| rewardType == CommonRewardType.GeniusFrag)
				{
					GameObject GGeniusItem = Instantiate(MailItemG) as GameObject;
					GGeniusItem.transform.parent = ItemBar.transform;
					GGeniusItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					GGeniusItem.transform.localScale = new Vector3(1f, 1f, 1f);

					MailItemUI GMail = GGeniusItem.GetComponent<MailItemUI>();
					GMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(GGeniusItem);
				}
				else if (rewardType == CommonRewardType.Equip
					|| rewardType == CommonRewardType.Fashion
					|| rewardType == CommonRewardType.FashionReward)
				{
					GameObject EEquipItem = Instantiate(MailItemE) as GameObject;
					EEquipItem.transform.parent = ItemBar.transform;
					EEquipItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					EEquipItem.transform.localScale = new Vector3(1f, 1f, 1f);

					MailItemUI EMail = EEquipItem.GetComponent<MailItemUI>();
					EMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(EEquipItem);
				}
				else if (rewardType == CommonRewardType.Item)
				{
					GameObject IItem = Instantiate(MailItemI) as GameObject;
					IItem.transform.parent = ItemBar.transform;
					IItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					IItem.transform.localScale = new Vector3(1f, 1f, 1f);

					MailItemUI IMail = IItem.GetComponent<MailItemUI>();
					IMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(IItem);
				}
				else if (rewardType == CommonRewardType.Pet
					|| rewardType == CommonRewardType.PetFrag)
				{
					GameObject PPetItem = Instantiate(MailItemP) as GameObject;
					PPetItem.transform.parent = ItemBar.transform;
					PPetItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					PPetItem.transform.localScale = new Vector3(1f, 1f, 1f);

					MailItemUI PMail = PPetItem.GetComponent<MailItemUI>();
					PMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(PPetItem);
				}
				else if (rewardType == CommonRewardType.Jewel)
				{
					GameObject JItem = Instantiate(MailItemJ) as GameObject;
					JItem.transform.parent = ItemBar.transform;
					JItem.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
					JItem.transform.localScale = new Vector3(1f, 1f, 1f);
					MailItemUI JMail = JItem.GetComponent<MailItemUI>();
					JMail.InitialMailItem(rewardDataList[i]);
					MailItemObjectList.Add(JItem);
				}
			}
			#endregion

			#region 是否显示领取按钮
			//默认处理
			RecieveButton.SetActive(false);
			// Restores the normal enabled look and the "领取" label, because an earlier call on this
			// row may have applied the not-achieved styling below.
			RecieveButton.GetComponent<UISprite>().spriteName = "4.1_button_1_2";
			RecieveButton.GetComponent<UIButton>().normalSprite = "4.1_button_1_2";
			MMUIHelper.FindDeepChild(RecieveButton, "ButtonLabel").gameObject.GetComponent<UILabel>().text = "领取";
			RecieveButton.GetComponent<UIButton>().enabled = true;
			RecieveButton.GetComponent<BoxCollider>().enabled = true;

			AlreadyRec.SetActive(false);

			//如果已经领取mail
			if (GuildDataManager.Instance.BossTotalDamagePrizeRecordList.Count >= data.ID && GuildDataManager.Instance.BossTotalDamagePrizeRecordList[(int)data.ID-1] == true)
			{
				// Claimed means the record list holds at least ID entries and slot ID-1 is true.
				// The count check keeps the index in range: ID 3 needs Count ≥ 3 and then reads
				// index 2.
				AlreadyRec.SetActive(true);
			}
			else
			{
				RecieveButton.SetActive(true);
			}

			//如果没有达成，也是显示按钮
			if(isAvailable == false)
			{
				// Runs last so it overrides the claimed state. The button shows the "未达成" label
				// and the other sprite, and its collider and UIButton are disabled so it cannot be
				// clicked.
				RecieveButton.SetActive(true);
				RecieveButton.GetComponent<UISprite>().spriteName = "4.1_button_1_1";
				RecieveButton.GetComponent<UIButton>().normalSprite = "4.1_button_1_1";
				MMUIHelper.FindDeepChild(RecieveButton, "ButtonLabel").gameObject.GetComponent<UILabel>().text = "未达成";
				RecieveButton.GetComponent<BoxCollider>().enabled = false;
				RecieveButton.GetComponent<UIButton>().enabled = false;
				AlreadyRec.SetActive(false);
			}
			#endregion

			// Guild rows have no send time, so the title shows the damage threshold, is re-centred
			// and moved up, and the date label is hidden.
			TitleLabel.GetComponent<UILabel>().text =  "累计伤害达到: " + data.DamageValue.ToString();
			TitleLabel.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
			TitleLabel.transform.localPosition = new Vector3(0, 67, 0);
			DateLabel.gameObject.SetActive(false);
		}
	}
}
