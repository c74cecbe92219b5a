/*
 * A rules popup that fills one label with formatted reset rules and another with UpgradeManager's
 * reward lines. LoadContent finds the labels and the close button, and OnInitialize wires that
 * button to close this window by name. Each OnWindowOpen rebuilds both texts.
 */
using UnityEngine;
using System.Collections;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections.Generic;

namespace IxdeZo.UI
{
    public class RevivalRulePopup : MMUIBaseWindow
    {
        UILabel label_rule;
        UILabel label_reward;
        GameObject btn_close;
        /// <summary>
        /// The four {n} placeholders are filled with GoldNum values from the exchange-rate table;
        /// the bracketed hex codes are NGUI color markup.
        /// </summary>
        private string ruleContent = "[70B4E7FF]1.拥有的金币将被兑换钻石,规则如下:\r\n    0~{0}金币→50钻石\r\n    {1}~{2}金币→100钻石\r\n    {3}金币以上→200钻石\r\n2.关卡进度,角色等级,装备精炼等级,神器，技能等级将被重置\r\n3.宠物等级将重置并返还60%宠物口粮。每只宠物单独计算，若所需返回的经验少于一个芳香果实则不返还。\r\n4.[-][FF964BFF]全部装备[-][70B4E7FF](包括已装备的)将被自动转化为熔炼值\r\n5.除强化金属外所有的精炼进阶材料将被回收\r\n6.天赋，技能解锁进度，荣誉值等将[-][FF964BFF]完全保留[-][70B4E7FF]\r\n7.部分系统需重新解锁\r\n8.当前战斗会[-][FF964BFF]直接结束[-]";

        public override void LoadContent()
        {
            label_rule = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rule");
            label_reward = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_reward");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("RevivalRulePopup");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public void RefreshUI()
        {
            string content = string.Empty;

            // One line per reward entry, with a trailing CRLF after each.
            foreach (var reward in UpgradeManager.Instance.RewardLabelList)
            {
                content += reward;
                content += "\r\n";
            }
            List<RebornExchangeRate> nowRebornList = new List<RebornExchangeRate>();
            nowRebornList.Clear();
            // Only rows whose Id equals ReBornLevel + 1 are kept, in table order; for ReBornLevel
            // 2, that means rows with Id 3.
            foreach(RebornExchangeRate info in LocalData.Instance.RebornExchangeRateData )
            {
                if (info.Id == (int)UpgradeManager.Instance.ReBornLevel + 1)
                {
                    nowRebornList.Add(info);
                }
            }

            // Needs at least three matching rows: row 0 fills both {0} and {1}, row 1 fills {2},
            // and row 2 fills {3}.
            label_rule.text = string.Format(ruleContent, nowRebornList[0].GoldNum.ToString(), nowRebornList[0].GoldNum.ToString(), nowRebornList[1].GoldNum.ToString(), nowRebornList[2].GoldNum.ToString());
            label_reward.text = content;

        }
    }
}
