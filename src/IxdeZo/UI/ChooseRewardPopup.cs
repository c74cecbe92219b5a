/*
 * Popup that opens a stack of one item into a reward chosen from up to four offered ones, giving
 * one copy per item used. LoadContent finds the four named reward slots and registers them under
 * keys 1 to 4. OnWindowOpen shows one slot per RewardList entry, and each slot reports a click
 * through ChooseCallBack into curSelect. The scroll bar sets curNum. The confirm button grants the
 * chosen reward curNum times and removes that many items. It then closes when the stack is used
 * up, or resets the choice and amount.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Field;

namespace IxdeZo.UI
{
	public class ChooseRewardPopup : MMUIBaseWindow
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

		private ChooseRewardItem oneReward1;
		private ChooseRewardItem oneReward2;
		private ChooseRewardItem oneReward3;
		private ChooseRewardItem oneReward4;
		
		/// <summary>
		/// Keys run from 1 to 4 in slot order, and 0 is never a key, so curSelect 0 stands for no
		/// choice.
		/// </summary>
		private Dictionary<int,ChooseRewardItem> ChooseRewardDic = new Dictionary<int, ChooseRewardItem>();
		List<CommonRewardData> rewardList = new List<CommonRewardData>();
		private ItemInfo thisItemInfo;
		/// <summary>
		/// How many items one confirm will use. The scroll bar handler sets it, and RefreshUI puts
		/// it back to zero.
		/// </summary>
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
			oneReward1 = MMUIHelper.FindDeepChild<ChooseRewardItem>(this.gameObject, "oneReward1");
			oneReward2 = MMUIHelper.FindDeepChild<ChooseRewardItem>(this.gameObject, "oneReward2");
			oneReward3 = MMUIHelper.FindDeepChild<ChooseRewardItem>(this.gameObject, "oneReward3");
			oneReward4 = MMUIHelper.FindDeepChild<ChooseRewardItem>(this.gameObject, "oneReward4");
			// Slot numbering starts at 1 to match the ids handed to each slot's RefreshUI in
			// OnWindowOpen.
			ChooseRewardDic.Add(1,oneReward1);
			ChooseRewardDic.Add(2,oneReward2);
			ChooseRewardDic.Add(3,oneReward3);
			ChooseRewardDic.Add(4,oneReward4);

			rewardPanel = MMUIHelper.FindDeepChild (this.gameObject, "rewardPanel").gameObject;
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
					// Count held times bar value, truncated, with a floor of one. With 8 held, a
					// value of 0.5 gives 4, and 0.1 gives 0.8, which is lifted to 1.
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

			// All four slots are hidden and reset first, so a RewardList shorter than four leaves
			// the remaining slots hidden.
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

				// Entry i fills the slot with key i+1, so a RewardList may hold at most four
				// entries before the lookup throws KeyNotFoundException.
				for (int i = 0; i < rewardList.Count; i++)
				{
					ChooseRewardDic[i + 1].gameObject.SetActive(true);
					ChooseRewardDic[i + 1].RefreshUI(i + 1,rewardList[i]);
					ChooseRewardDic[i + 1].ChooseCallBack = ChooseItem;
				}
			}
			curSelect = 0;
			RefreshUI();
			this.rewardPanel.GetComponent<UIGrid>().enabled = true;
		}

		/// <summary>
		/// Clears every slot's UI state, then stores the reported key as the current choice.
		/// </summary>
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
			// Starts each round with no amount chosen and the bar at zero. thisItemInfo must
			// already be set, since its name and held count are read here.
			curNum = 0;
			scrollBar.value = 0 ;
			label_itemName.text = thisItemInfo.Name;
			label_totalNum.text = curNum.ToString() + "/" + User.Me.CurHero.ItemInfoList[thisItemInfo].ToString();
		}

		private void OpenItem(GameObject btn)
		{
			// A confirm with nothing chosen only shows a short message.
			if(curSelect == 0 || !ChooseRewardDic.ContainsKey(curSelect))
			{
				MessageHelper.ShowShortMessage("请选择一个奖励！");
				return;
			}
			// The first confirm at amount zero only sets the amount to one and moves the bar to
			// one item's fraction, such as 1/5 with five held. No reward is given on that press.
			if(curNum == 0)
			{
				curNum = 1;
				scrollBar.value = 1f/(int)User.Me.CurHero.ItemInfoList[thisItemInfo];
				return;
			}

			// One list entry is added per item used, each the same chosen reward, so the reward
			// helpers see curNum separate rewards.
			List<CommonRewardData> rewards = new List<CommonRewardData>();
			for (int i = 0; i < curNum ; i++)
			{
				rewards.Add(ChooseRewardDic[curSelect].currentReward);
			}
			RewardHelper.GetReward(rewards,RewardSourceType.FromItem);
			RewardHelper.ShowCommonRewardPopup(rewards, 0f, 0f);
			
			// The items are removed only after the grant. If fewer than one remains the popup
			// hides; otherwise the choice clears and the bar returns to zero for another round.
			User.Me.CurHero.RemoveItem(thisItemInfo,curNum);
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
