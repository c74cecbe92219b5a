/*
 * Runs the fast-fight popup, which grants offline-style bonus income at once. It shows the price
 * (free on the first use, otherwise a diamond price based on how many times it was bought today),
 * the remaining daily uses, and the extra minutes earned. The purchase button either uses the free
 * claim or, when a paid use is available, pays out and raises today's count, and then refreshes
 * the labels.
 */
using UnityEngine;
using System.Collections;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;

namespace IxdeZo.UI
{
    public class FastFightPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_purchase;
        UILabel label_price;
        UILabel label4;
        UILabel label1;

        public FastFightPopupUI() : base(){
		}

		public override void LoadContent(){
			base.LoadContent();
			
			btn_close = MMUIHelper.FindDeepChild(gameObject,"btn_close").gameObject;
			btn_purchase = MMUIHelper.FindDeepChild(gameObject,"btn_purchase").gameObject;
			label_price = MMUIHelper.FindDeepChild<UILabel>(btn_purchase, "label_value");
            label4 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label4");
            label1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label1");
		}

        public override void OnInitialize()
        {
			base.OnInitialize();
			UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_purchase).onClick = PurchaseFastFight;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
			base.OnWindowOpen(hash, windowInfoData);

            RefreshUI();
        }

        /// <summary>
        /// 刷新UI
        /// </summary>
        void RefreshUI()
        {
            // FastFightState 1 marks the free use as still unclaimed; claiming it sets the state
            // to 2.
            if (Singleton<GameStatisticsData>.Instance.FastFightState == 1)
            {
                label_price.text = "免费";
            }
            else
            {
                // The price comes from CommonData, using today's purchase count as the step in the
                // FastFight price table.
                label_price.text = Singleton<CommonData>.Instance.GetTimesDiamondPrice(PurchaseTimesType.FastFight, (int)Singleton<DailyDataManager>.Instance.FastFightTime_Num).ToString();
            }

            label4.text = string.Format("[759BA7FF]今日剩余{0}次，每日早上5点重置，[FF9D1DFF]VIP[-]提升上限", Singleton<DailyDataManager>.Instance.LeftFastFightTime.ToString());
            // Extra minutes are capped at 120: a total of 150 shows +120, while 45 shows +45.
            int minutes = Singleton<GameStatisticsData>.Instance.TotalFastFightNum >= 120 ? 120 : (int)Singleton<GameStatisticsData>.Instance.TotalFastFightNum;
            label1.text = string.Format("快速战斗可获得120[FF984BFF](+{0})[-]分钟的挂机收益", minutes.ToString());
        }

        void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("FastFightPopup");
        }

        void PurchaseFastFight(GameObject button)
        {
            // The free path writes the new state and saves GameStatisticsData at once, so the free
            // use stays spent after a restart.
            if (Singleton<GameStatisticsData>.Instance.FastFightState == 1)
            {
                Singleton<GameStatisticsData>.Instance.FastFightState = 2;
                Singleton<OfflineBonusManager>.Instance.GetFastFightBonus();
				Singleton<RoleSkillAndTalentManager>.Instance.TriggerFastFightBuff(0.1f,300);
                Singleton<GameStatisticsData>.Instance.Save();
                RefreshUI();
            }
            else
            {
                // A paid use goes ahead only when DailyDataManager reports one available;
                // otherwise the click does nothing.
                if (Singleton<DailyDataManager>.Instance.IsRefreshTimeAvailable(PurchaseTimesType.FastFight))
                {
                    Singleton<OfflineBonusManager>.Instance.GetFastFightBonus();
                    Singleton<DailyDataManager>.Instance.FastFightTime_Num += 1;
					Singleton<RoleSkillAndTalentManager>.Instance.TriggerFastFightBuff(0.1f,300);
                    RefreshUI();
                }
            }
        }
    }
}
