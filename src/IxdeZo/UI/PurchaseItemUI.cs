/*
 * Shows one recharge option: the diamond amount, bonus diamonds, price and an optional value
 * badge, and starts the payment when its buy button is clicked. Awake finds the widgets.
 * SetThisPurchaseInfo stores the PurchaseInfo and redraws with Refresh, and only then wires the
 * buy button to StartPurchase with that stored info.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class PurchaseItemUI : MonoBehaviour
	{
		private UILabel label_reward;
		private UILabel label_bonus;
		private UISprite sprite_diamond;
		
		private UILabel label_price;
		
		private GameObject btn_purchase;

		private GameObject specialReward;
		private UILabel special_label;
		
		private PurchaseInfo thisPurchaseInfo;

		void Awake()
		{
			LoadContent();
		}
		
		public void LoadContent()
		{
			label_reward = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_reward");
			label_bonus = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_bonus");
			label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
			sprite_diamond = MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_diamond");
			btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;
			specialReward = MMUIHelper.FindDeepChild(gameObject, "specialReward").gameObject;
			special_label = MMUIHelper.FindDeepChild<UILabel>(specialReward, "special_label");
		}

		public void SetThisPurchaseInfo(PurchaseInfo purchase)
		{
			thisPurchaseInfo = purchase;
			Refresh();
			UIEventListener.Get(btn_purchase).onClick = StartPurchase;
		}

		public void StartPurchase(GameObject btn)
		{
			Singleton<SDKPayMentManager>.Instance.StartPurchase(thisPurchaseInfo);
		}

		public void Refresh()
		{
			// 超值奖励
			int discount = (int)thisPurchaseInfo.TotalValue/(int)thisPurchaseInfo.RewardDiamond;

			specialReward.SetActive(discount >= 3 ? true : false);

			switch(discount)
			{
				case 3:
					special_label.text = "三倍超值";
					break;
				
				case 4:
					special_label.text = "四倍超值";
					break;
				
				case 5:
					special_label.text = "五倍超值";
					break;
				
				case 6:
					special_label.text = "六倍超值";
					break;
				
				case 7:
					special_label.text = "七倍超值";
					break;
				
				case 8:
					special_label.text = "八倍超值";
					break;
				
				case 9:
					special_label.text = "九倍超值";
					break;
				
				case 10:
					special_label.text = "十倍超值";
					break;
				
				// Ratios above 10 keep the badge visible but show the generic text.
				default:
					special_label.text = "超值奖励";
					break;
			}
			
			label_reward.text = thisPurchaseInfo.RewardDiamond.ToString();
			// Once this option has been bought at least once, the bonus shows BonusDiamond; before
			// that it shows FirstDiamond.
			label_bonus.text = Localization.Get("give") + ((int)thisPurchaseInfo.PurchaseTimes > 0 ? thisPurchaseInfo.BonusDiamond : thisPurchaseInfo.FirstDiamond).ToString();
			label_price.text = MMUIHelper.BuildString("[FFFF28FF]¥[-]"," ", thisPurchaseInfo.Price);
			sprite_diamond.spriteName = "4.7_2_" + thisPurchaseInfo.PurchaseID.ToString();
			// IDs 7 and up reuse the icon of ID 6 instead of their own numbered sprite.
			if(thisPurchaseInfo.PurchaseID >= 7)
			{
				sprite_diamond.spriteName = "4.7_2_6";
			}

		}
	}
}
