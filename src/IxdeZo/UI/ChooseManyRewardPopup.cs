/*
 * Lets the player use a stack of one item to take a chosen reward, once per item used.
 * OnWindowOpen fills reward slots from the passed RewardList, and each slot's ChooseCallBack
 * records its key in curSelect. The scroll bar sets curNum, the number of items to use. The
 * confirm button grants curNum copies of the chosen reward and removes that many items. It then
 * hides the window when none remain, or clears the choice and amount for another round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FensaVel.UI;
using FensaVel;
using UnityEngine;
using IxdeZo.Data;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Field;

namespace IxdeZo.UI
{
	public class ChooseManyRewardPopup : MMUIBaseWindow
	{
		private GameObject btn_close;
		private GameObject btn_min;
		private GameObject btn_max;
		private GameObject btn_sell;
		private UILabel label_itemName;
		private UILabel sellNum;
		private UILabel label_totalNum;
		private UIScrollBar scrollBar;
		private UISprite barFillSprite;
		private UILabel label_title;
		private GameObject rewardPanel;
		
		/// <summary>
		/// Slots are keyed from 1 in array order and key 0 is never added, so a curSelect of 0
		/// means no reward is chosen.
		/// </summary>
		private Dictionary<int,ChooseRewardItem> ChooseRewardDic = new Dictionary<int, ChooseRewardItem>();
		/// <summary>
		/// Set in the inspector. Its length caps how many rewards can be offered, since
		/// OnWindowOpen looks up key i+1 for every RewardList entry.
		/// </summary>
		[SerializeField] private ChooseRewardItem[] rewards;
		List<CommonRewardData> rewardList = new List<CommonRewardData>();
		private ItemInfo thisItemInfo;
		private ObscuredInt curNum;
		private int curSelect;
		
		public override void LoadContent ()
		{
			label_title = MMUIHelper.FindDeepChild<UILabel>(this.gameObject,"title");
			btn_close = MMUIHelper.FindDeepChild(this.gameObject, "btn_close").gameObject;
			label_itemName = MMUIHelper.FindDeepChild<UILabel>(this.gameObject,"label_itemName");
			GameObject panel = MMUIHelper.FindDeepChild(this.gameObject,"inBg").gameObject;
			btn_min = MMUIHelper.FindDeepChild(panel,"btn_min").gameObject;
			btn_max = MMUIHelper.FindDeepChild(panel,"btn_max").gameObject;
			btn_sell = MMUIHelper.FindDeepChild(this.gameObject, "btn_sell").gameObject;
			sellNum = MMUIHelper.FindDeepChild<UILabel>(panel,"sellNum");
			label_totalNum = MMUIHelper.FindDeepChild<UILabel>(panel,"label_totalNum");
			barFillSprite = MMUIHelper.FindDeepChild<UISprite>(panel,"fillBar");
			scrollBar = MMUIHelper.FindDeepChild<UIScrollBar>(panel,"scrollBar");
			rewardPanel = MMUIHelper.FindDeepChild (this.gameObject, "rewardPanel").gameObject;
			for (int i = 0; i < rewards.Length; i++)
			{
				ChooseRewardDic.Add(i +1,rewards[i]);
			}
		}
		
		
		public override void OnInitialize ()
		{
			base.OnInitialize ();
			UIEventListener.Get (btn_close).onClick = delegate(GameObject obj) {
				this.gameObject.SetActive(false);
			};
			
			UIEventListener.Get (btn_min).onClick = delegate(GameObject obj) {
				scrollBar.value = 0 ;
			};
			UIEventListener.Get (btn_max).onClick = delegate(GameObject obj) {
				scrollBar.value = 1 ;
			};
			UIEventListener.Get (btn_sell).onClick = OpenItem;
			
			scrollBar.onChange.Add (new EventDelegate (delegate() {
				barFillSprite.fillAmount = scrollBar.value;
				if(thisItemInfo!=null)
				{
					// Turns bar position into a count by truncation, with a floor of one. Holding
					// 10, a value of 0.35 gives 3.5, truncated to 3, while 0.05 gives 0.5, which
					// is raised to 1.
					curNum = (int)(User.Me.CurHero.ItemInfoList[thisItemInfo] * scrollBar.value);
					if(User.Me.CurHero.ItemInfoList[thisItemInfo] * scrollBar.value < 1){
						curNum = 1;
					}
					label_totalNum.text = curNum.ToString() + "/" + User.Me.CurHero.ItemInfoList[thisItemInfo].ToString() ;
				}
				
			}));
		}
		
		public override void OnWindowOpen (Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen (hash, windowInfoData);

			// Every slot is hidden and reset before filling, so slots past the end of this
			// RewardList stay hidden.
			foreach(var one in ChooseRewardDic)
			{
				one.Value.gameObject.SetActive(false);
			}

			foreach (var one in ChooseRewardDic)
			{
				one.Value.ResetUI();
			}
			if(hash.Contains("ItemInfo"))
			{
				thisItemInfo = hash["ItemInfo"] as IxdeZo.Data.ItemInfo;
			}
			if(hash.Contains("RewardList"))
			{
				rewardList = hash["RewardList"] as List<CommonRewardData>;

				for (int i = 0; i < rewardList.Count; i++)
				{
					ChooseRewardDic[i + 1].gameObject.SetActive(true);
					ChooseRewardDic[i + 1].RefreshUI(i + 1,rewardList[i]);
					ChooseRewardDic[i + 1].ChooseCallBack = ChooseItem;
				}
			}
			// A choice made on an earlier opening is cleared, so the player must pick again.
			curSelect = 0;
			RefreshUI();
			this.rewardPanel.GetComponent<UIGrid>().enabled = true;
		}
		
		private void ChooseItem(int id)
		{
			foreach(var one in ChooseRewardDic)
			{
				one.Value.ResetUI();
			}
			curSelect = id;
		}
		private void RefreshUI()
		{
			// Sets the amount back to zero and the bar to its start. It needs thisItemInfo set,
			// because it reads the item's name and the count held.
			curNum = 0;
			scrollBar.value = 0 ;
			label_itemName.text = thisItemInfo.Name;
			label_totalNum.text = curNum.ToString() + "/" + User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
		}
		private void OpenItem(GameObject btn)
		{
			if(curSelect == 0 || !ChooseRewardDic.ContainsKey(curSelect))
			{
				MessageHelper.ShowShortMessage("请选择一个奖励！");
				return;
			}

			// When no amount is set, the first press only sets one and moves the bar to one item's
			// share, for example 1/4 with four held. It grants nothing and returns.
			if(curNum == 0)
			{
				curNum = 1;
				scrollBar.value = 1f/(int)User.Me.CurHero.ItemInfoList[thisItemInfo];
				return;
			}

			// The chosen slot's reward is added curNum times, so using three items builds a
			// three-entry list that is granted and shown together.
			List<CommonRewardData> rewards = new List<CommonRewardData>();
			for (int i = 0; i < curNum ; i++)
			{
				rewards.Add(ChooseRewardDic[curSelect].currentReward);
			}
			RewardHelper.GetReward(rewards,RewardSourceType.FromItem);
			RewardHelper.ShowCommonRewardPopup(rewards, 0f, 0f);

			// The items are taken away only after the rewards have been granted.
			User.Me.CurHero.RemoveItem(thisItemInfo,curNum);

			// Once fewer than one remains the window hides. Otherwise the choice and amount reset,
			// and the label shows the new count held.
			if((int)User.Me.CurHero.ItemInfoList[thisItemInfo] < 1)
			{
				this.gameObject.SetActive(false);
				return;
			}
			else
			{
				curSelect = 0;
				foreach(var one in ChooseRewardDic)
				{
					one.Value.ResetUI();
				}
				RefreshUI();
			}

		}
		
	}
}
