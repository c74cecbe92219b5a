/*
 * Holds growth-fund state: a purchased flag and one DevelopFundInfo per tier ID, built from local
 * table rows. The constructor registers a DevelopFundActivityInfo under "btn_fund" with the
 * activity manager. Level-up and purchase events on the "Data" channel set every tier's progress
 * to the current hero level. PurchaseFund requires privilege level 2 and a diamond cost check.
 * Save writes the purchase flag and per-tier received flags locally and to the server. Load and
 * LoadFromServer restore them, so InitLocalData must build the dictionary first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using FensaVel.UI;
using XLua;

namespace IxdeZo.Data
{
	/// <summary>
	/// Serialized form of the purchase flag, stored under the "CommonFundData" key.
	/// </summary>
	public class FundSaveClass
	{
		public bool IsFundPurchase;
	}

	public class DevelopFundActivityInfo : ActivityInfo
	{
		public override bool IsEnd
		{
			get
			{
				// Ends once every tier is received; an empty tier dictionary also counts as ended.
				foreach (KeyValuePair<int, DevelopFundInfo> keyValuePair in Singleton<DevelopFundManager>.Instance.AllDevelopFundInfo)
				{
					if (!keyValuePair.Value.IsReceived)
					{
						return false;
					}
				}
				return true;
			}
		}
	}

	[LuaCallCSharp]
	[Hotfix(HotfixFlag.Stateless)]
	public class DevelopFundManager : Singleton<DevelopFundManager>
	{
		public Dictionary<int, DevelopFundInfo> AllDevelopFundInfo;

		public DevelopFundManager()
		{
			this.AllDevelopFundInfo = new Dictionary<int, DevelopFundInfo>();
			DevelopFundActivityInfo value = new DevelopFundActivityInfo
			{
				ButtonName = "btn_fund"
			};
			// Dictionary.Add throws if "btn_fund" is already registered, so a second construction
			// of this manager would fail here.
			Singleton<EDActivityManager>.Instance.AllActivityDic.Add(value.ButtonName, value);
		}

		public void Register(string type)
		{
			Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
		}

		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "LevelUp" || key == "PurchaseDevelopFund")
			{
				// Every tier's progress is the hero level. At level 30, a tier with TargetValue 30
				// becomes claimable once the fund is bought.
				this.SetFundValue((int)User.Me.CurHero.CurLevel);
			}
		}

		public ObscuredInt FundPrice
		{
			get
			{
				return Singleton<CommonData>.Instance.DevelopFundPrice;
			}
		}

		public ObscuredBool IsFundPurchase { get; private set; }

		public ObscuredBool IsFundAvailable
		{
			get
			{
				// True only when the fund is bought and at least one tier is completed but not yet
				// received.
				if (!this.IsFundPurchase)
				{
					return false;
				}
				foreach (KeyValuePair<int, DevelopFundInfo> keyValuePair in this.AllDevelopFundInfo)
				{
					if (keyValuePair.Value.IsCompleted && !keyValuePair.Value.IsReceived)
					{
						return true;
					}
				}
				return false;
			}
		}

		public void PurchaseFund()
		{
			// Below privilege 2, a message popup offers a yes action that opens the purchase
			// window, and the method returns without any cost check.
			if ((int)Singleton<PrivilegeManager>.Instance.UserPrivilege < 2)
			{
				Action action = delegate()
				{
					Singleton<MMUIManager>.Instance.OpenWindow("EDPurchasePopup", null);
				};
				string text = "VIP2才可购买，是否前往充值？";
				Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash(new object[]
				{
					"content",
					text,
					"action_yes",
					action
				}));
				return;
			}
			if (RewardHelper.IsCostAvailable(UsedItemType.Diamond, (int)this.FundPrice, "成长基金", IxviVexDataLog.ConsumeChangeType.PurchaseDevelopFund))
			{
				this.IsFundPurchase = true;
				// This event reaches this manager's own EventHandler on the "Data" channel, which
				// sets tier progress to the current level right after purchase.
				Singleton<MessageManager>.Instance.CastEvent("Data", "PurchaseDevelopFund");
				MessageHelper.ShowShortMessage(new string[]
				{
					"购买成功！"
				});
				this.Save();
			}
		}

		[SingletonData("NewHeroData", new string[]
		{
		})]
		public override void InitNewHeroData()
		{
			this.InitLocalData();
			// InitLocalData creates fresh info objects, so a new hero starts with no received
			// tiers as well as an unbought fund.
			this.IsFundPurchase = false;
		}

		[SingletonData("Init", new string[]
		{
		})]
		public override void InitLocalData()
		{
			// Clearing first makes repeated calls rebuild from scratch, which drops any loaded
			// received flags; loading must run after this.
			this.AllDevelopFundInfo.Clear();
			MonoSingleton<LocalData>.Instance.DevelopFundList.ForEach(delegate(EDActivityData t)
			{
				this.AddDataToDic(t, this.AllDevelopFundInfo);
			});
		}

		[SingletonData("InitEventListener", new string[]
		{
		})]
		public override void InitEventListener()
		{
			this.Register("Data");
		}

		private void AddDataToDic(EDActivityData data, Dictionary<int, DevelopFundInfo> theDic)
		{
			if (theDic.ContainsKey(data.ID))
			{
				// Rows sharing an ID merge into one tier: the first row creates it, and later rows
				// only add their reward. Two rows with ID 3 give one tier with two rewards, and
				// name and target come from the first row.
				theDic[data.ID].RewardList.Add(new CommonRewardData((CommonRewardType)Enum.Parse(typeof(CommonRewardType), data.RewardType), data.RewardID, data.RewardNum));
			}
			else
			{
				theDic.Add(data.ID, new DevelopFundInfo(data));
			}
		}

		public void SetFundValue(int level)
		{
			foreach (KeyValuePair<int, DevelopFundInfo> keyValuePair in this.AllDevelopFundInfo)
			{
				keyValuePair.Value.CurrentValue = level;
			}
		}

		public void Save()
		{
			FundSaveClass fundSaveClass = new FundSaveClass();
			fundSaveClass.IsFundPurchase = this.IsFundPurchase;
			LocalSaveDataManager.Instance.SaveHeroData("CommonFundData", fundSaveClass);
			List<EDActivitySaveData> list = new List<EDActivitySaveData>();
			foreach (KeyValuePair<int, DevelopFundInfo> keyValuePair in this.AllDevelopFundInfo)
			{
				list.Add(keyValuePair.Value.GetSaveData());
			}
			LocalSaveDataManager.Instance.SaveHeroData("CommonFundDataList", list);
			// The same save objects written locally are also passed to the server.
			Singleton<ServerDataManager>.Instance.SaveDevelopFundData(fundSaveClass, list);
		}

		[SingletonData("LoadData", new string[]
		{
		})]
		public void Load()
		{
			FundSaveClass fundSaveClass = LocalSaveDataManager.Instance.LoadHeroData<FundSaveClass>("CommonFundData");
			if (fundSaveClass != null)
			{
				this.IsFundPurchase = fundSaveClass.IsFundPurchase;
			}
			// Only received flags are restored; progress comes from SetFundValue on later events.
			List<EDActivitySaveData> list = LocalSaveDataManager.Instance.LoadHeroDataList<EDActivitySaveData>("CommonFundDataList");
			if (list != null)
			{
				list.ForEach(delegate(EDActivitySaveData t)
				{
					// The Dictionary indexer throws KeyNotFoundException for a saved ID that is
					// absent from the current tier table.
					this.AllDevelopFundInfo[t.ID].RefreshActivity(t);
				});
			}
		}

		public void LoadFromServer(JsonData json)
		{
			JsonData jsonData = json["developFund"];
			if (jsonData != null)
			{
				FundSaveClass fundSaveClass = JsonHelper.Deserialize<FundSaveClass>(jsonData["CommonFundData"].ToString());
				if (fundSaveClass != null)
				{
					this.IsFundPurchase = fundSaveClass.IsFundPurchase;
				}
				List<EDActivitySaveData> list = JsonHelper.JsonToClasses<EDActivitySaveData>(jsonData["CommonFundDataList"].ToString());
				if (list != null)
				{
					list.ForEach(delegate(EDActivitySaveData t)
					{
						this.AllDevelopFundInfo[t.ID].RefreshActivity(t);
					});
				}
			}
		}
	}
}
