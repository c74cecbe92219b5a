/*
 * Runs the VIP privilege popup, which lets the player page through VIP levels 0 to 15 and see each
 * level's benefits and gift pack. tempPrivilege holds the level on display; OnWindowOpen seeds it
 * from the user's privilege, and the arrows step it up or down. After each change, RefreshUI,
 * RefreshLabel and RefreshReward redraw the buttons and progress bar, the description text and the
 * reward icons, in that order. The window listens for "Data" messages through MessageManager and
 * removes that listener in OnDestroy. All per-level content is read from PrivilegeManager
 * dictionaries keyed by level.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using System.Collections.Generic;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class PrivilegePopupUI : MMUIBaseWindow
	{
		private GameObject btn_close;
        private GameObject btn_get;
        private GameObject btn_finish;
		
		private Transform rewardContent;

		private UILabel label_title;
        private GameObject spr_right;
        private GameObject spr_left;

        private GameObject nottop;  // 满VIP和非满VIP两种情况的界面元素有不同
        private GameObject istop;

        private GameObject btn_buy;

        private GameObject privilege_new;   // 获得奖励后再出现的new图标
        private UILabel label_CVIP;         // 当前VIP等级

        /// <summary>
        /// These are the prefab templates cloned by GenerateReward: common for currency rewards,
        /// genius for GeniusFrag and item for Item rewards. They are public fields, so Unity
        /// serializes them and they can be set in the Inspector.
        /// </summary>
        public GameObject common;
        public GameObject genius;
        public GameObject item;

        private UISprite spr_fill;
        private UILabel label_leftMoney;
        private UILabel label_NextVIP;
        private UILabel label_fill;

        private UILabel label_content;

        private UILabel label_Vip_title;

        private UILabel label_reward_title;

        private GameObject btn_help;

        /// <summary>
        /// This is the VIP level on display. It indexes PrivilegeRewardDic and
        /// PrivilegeDescribeDic, so every value it takes must be a key in both.
        /// </summary>
        private int tempPrivilege;

        private bool isOpen = false;

        /// <summary>
        /// Reward icons are laid out in a row starting at x = -214, in steps of 140, so the third
        /// icon (i = 2) sits at -214 + 280 = 66.
        /// </summary>
        private float StartX = -214f;
        private float Distance = 140f;      // 增加排列时的两个Item之间的间隔

        public PrivilegePopupUI()
        {
            
        }

        /// <summary>
        /// Adds EventHandler as a listener for one message type. OnInitialize passes "Data", which
        /// is the same type OnDestroy removes.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, type);
        }

        /// <summary>
        /// The activeSelf check skips redraws while the popup is hidden. When it does redraw, it
        /// runs the same three refreshes as on open and keeps the level currently on display.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            // 当进行了充值操作并且充值成功，那么就刷新界面
            // 每次充值之后都会在这里收到信息
            if (key == "purchaseDiamond" || key == "PurchaseSuccesss" || key == "ReceiveVIP" || key == "vipValue")
            {
                if (gameObject.activeSelf)
                {
                    RefreshUI();
                    RefreshLabel();
                    RefreshReward();
                }
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");

            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_help).onClick = VipValueHelper;

            UIEventListener.Get(btn_buy).onClick = (go) =>
            {
                Singleton<MMUIManager>.Instance.OpenWindow("EDPurchasePopup");
            };

            UIEventListener.Get(spr_left).onClick = (go) =>
            {
                tempPrivilege--;
                RefreshUI();
                RefreshLabel();
                RefreshReward();
            };

            UIEventListener.Get(spr_right).onClick = (go) =>
            {
                tempPrivilege++;
                RefreshUI();
                RefreshLabel();
                RefreshReward();
            };
        }

		
		public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
        }
		
		public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);

            isOpen = false;
        }
		
        public override void LoadContent()
        {
            nottop = MMUIHelper.FindDeepChild(gameObject, "nottop").gameObject;
            istop = MMUIHelper.FindDeepChild(gameObject, "istop").gameObject;

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_get = MMUIHelper.FindDeepChild(gameObject, "btn_get").gameObject;
            btn_finish = MMUIHelper.FindDeepChild(gameObject, "btn_finish").gameObject;

            rewardContent = MMUIHelper.FindDeepChild(gameObject, "rewardContent");

            spr_right = MMUIHelper.FindDeepChild(gameObject, "spr_right").gameObject;
            spr_left = MMUIHelper.FindDeepChild(gameObject, "spr_left").gameObject;

            btn_buy = MMUIHelper.FindDeepChild(gameObject, "btn_buy").gameObject;

            label_CVIP = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_CVIP");

            label_Vip_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_Vip_title");

            spr_fill = MMUIHelper.FindDeepChild<UISprite>(gameObject, "spr_fill");
            label_fill = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_fill");
            label_leftMoney = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_leftMoney");
            label_NextVIP = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_NextVIP");

            label_content = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_content");

            label_reward_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_reward_title");
            // The new badge is looked up under btn_get rather than the window root, so it is
            // hidden whenever btn_get is hidden.
            privilege_new = MMUIHelper.FindDeepChild(btn_get, "haveNew").gameObject;

            btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
        }

        public void RefreshUI()
        {
            // Level 15 is the top: at 15 or above the istop group shows, and below it the nottop
            // group shows.
            istop.gameObject.SetActive((int)Singleton<PrivilegeManager>.Instance.UserPrivilege >= 15);
            nottop.gameObject.SetActive((int)Singleton<PrivilegeManager>.Instance.UserPrivilege < 15);

            PrivilegeRewardInfo rewardInfo = Singleton<PrivilegeManager>.Instance.PrivilegeRewardDic[tempPrivilege];

            // 刷新领取按钮
            btn_get.SetActive(!rewardInfo.IsReceived);

            // The click handler is reassigned on every refresh and reads tempPrivilege at click
            // time, so it claims the gift of whichever level is shown then.
            UIEventListener.Get(btn_get).onClick = (go) =>
            {
                // 领取奖励
                Singleton<PrivilegeManager>.Instance.ReceiveReward(tempPrivilege);
            };
            
            // 如果已经完成的话，那么按钮显示黄色
            if (rewardInfo.IsCompleted)
            {
                btn_get.GetComponent<UISprite>().spriteName = "kuang_button_4";
                btn_get.GetComponent<UIButton>().normalSprite = "kuang_button_4";
            }
            else    // 否则显示灰色
            {
                btn_get.GetComponent<UISprite>().spriteName = "kuang_button_4_1";
                btn_get.GetComponent<UIButton>().normalSprite = "kuang_button_4_1";
            }

            // 刷新已领取
            btn_finish.SetActive(rewardInfo.IsReceived);

            // 刷新切换箭头
            spr_left.SetActive(tempPrivilege != 0);
            // The arrows have no bound check of their own. Hiding them at 0 and at 15 is what
            // keeps tempPrivilege inside 0 to 15 when stepping.
            spr_right.SetActive(tempPrivilege != 15);

            // 刷新左下角信息
            label_CVIP.text = "VIP" + Singleton<PrivilegeManager>.Instance.UserPrivilege.ToString();
            label_Vip_title.text = string.Format("VIP{0} 特权信息", tempPrivilege.ToString());

            // 刷新进度条
            int maxPrivilege = ((int)Singleton<PrivilegeManager>.Instance.UserPrivilege >= 15) ? 15 : (int)Singleton<PrivilegeManager>.Instance.UserPrivilege + 1;
            // maxPrivilege is the next level to reach, capped at 15. A VIP3 user with 200 money
            // and a VIP4 target of 500 gets a fill of 200/500 = 0.4, the label "200/500" and 300
            // left. At VIP15 the bar measures against the VIP15 target. Both values are cast to
            // float so the ratio is not cut to 0 by integer division.
            spr_fill.fillAmount = ((int)Singleton<PrivilegeManager>.Instance.CurrentMoney * 1.0f /
                                   ((int)Singleton<PrivilegeManager>.Instance.PrivilegeDic[maxPrivilege].TargetDiamond * 1.0f));
            label_fill.text = Singleton<PrivilegeManager>.Instance.CurrentMoney.ToString() + "/" + Singleton<PrivilegeManager>.Instance.PrivilegeDic[maxPrivilege].TargetDiamond.ToString();
            label_leftMoney.text = ((int)Singleton<PrivilegeManager>.Instance.PrivilegeDic[maxPrivilege].TargetDiamond - (int)Singleton<PrivilegeManager>.Instance.CurrentMoney).ToString();

            label_NextVIP.text = "VIP" + maxPrivilege.ToString();

            label_reward_title.text =
                string.Format("VIP{0} 超值礼包包含以下内容", tempPrivilege.ToString());

            privilege_new.SetActive(rewardInfo.IsCompleted);  
        }

        public override void OnWindowOpen(Hashtable hash,
                                          MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            
            // The slide-in tween replays only when EDPurchasePopup is not active.
            if( !Singleton<MMUIManager>.Instance.GetWindow("EDPurchasePopup").IsActived )
            {
                TweenPosition pos = MMUIHelper.FindDeepChild(gameObject,"bg").GetComponent<TweenPosition>();
                pos.ResetToBeginning();
                pos.PlayForward();
            }

            // The popup opens on the level after the user's own, capped at 15, except that VIP0
            // users start at level 0. For example, VIP5 opens on 6, VIP15 on 15 and VIP0 on 0.
            tempPrivilege = (int)Singleton<PrivilegeManager>.Instance.UserPrivilege + 1;

            if (tempPrivilege > 15)
            {
                tempPrivilege = 15;
            }

            if ((int)Singleton<PrivilegeManager>.Instance.UserPrivilege == 0)
            {
                tempPrivilege = 0;
            }

            RefreshUI();
            RefreshLabel();
            RefreshReward();

            // This check runs after the redraw. When purchases are closed, the player sees a short
            // message and both this popup and EDPurchasePopup are closed.
            if (!Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen)
            {
				MessageHelper.ShowShortMessage("付费尚未开放！");
                ClosePage(gameObject);
                return;
            }
        }

        // 刷新有关文字的表达
        public void RefreshLabel()
        {
            // 每次切换VIP等级前，重置ScrollView的位置
            label_content.transform.parent.GetComponent<UIScrollView>().ResetPosition();

            // 可以用方法得到不同的VIP等级的信息
            string content = string.Empty;

            // Each description line of the level on display is followed by CRLF, including the
            // last one. A level with no lines leaves the label empty.
            foreach (var data in Singleton<PrivilegeManager>.Instance.PrivilegeDescribeDic[tempPrivilege])
            {
                content += data;
                content += "\r\n";
            }
            label_content.text = content;
        }

        // 刷新奖励
        public void RefreshReward()
        {
            // Old icons are destroyed first so that paging between levels never leaves icons from
            // two levels stacked together.
            MMUIHelper.DestroyAllChildren(rewardContent);

            List<CommonRewardData> rewardList = Singleton<PrivilegeManager>.Instance.PrivilegeRewardDic[tempPrivilege].RewardList;
            
            for (int i = 0; i < rewardList.Count; i++)
            {
                GenerateReward(rewardList[i], i);
            }
        }

        /// <summary>
        /// i is the reward's index in the list and sets the icon's x position. A reward type
        /// outside the listed cases creates no icon, so its position in the row stays empty.
        /// </summary>
        public void GenerateReward(CommonRewardData theReward, int i)
        {
            switch(theReward.RewardType)
            {
                case CommonRewardType.Gold:
                case CommonRewardType.Diamond:
                case CommonRewardType.Honour:
                case CommonRewardType.Melten:
                {
                    GameObject instance = (GameObject)GameObject.Instantiate(common);
                    instance.transform.parent = rewardContent.transform;
                    instance.transform.localScale = Vector3.one;
                    instance.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    instance.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);

                    // Each icon's handler captures its own theReward, so each tip shows the reward
                    // of the icon that was clicked.
                    UIEventListener.Get(instance).onClick = (go) =>
                    {
                        RewardHelper.ShowCommonRewardTips(theReward);
                    };
                    break;
                }

                case CommonRewardType.GeniusFrag:
                {
                    GameObject instance = (GameObject)GameObject.Instantiate(genius);
                    instance.transform.parent = rewardContent.transform;
                    instance.transform.localScale = Vector3.one;
                    instance.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    instance.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);

                    UIEventListener.Get(instance).onClick = (go) =>
                    {
                        RewardHelper.ShowCommonRewardTips(theReward);
                    };
                    break;
                }

                case CommonRewardType.Item:
                {
                    GameObject instance = (GameObject)GameObject.Instantiate(item);
                    instance.transform.parent = rewardContent.transform;
                    instance.transform.localScale = Vector3.one;
                    instance.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    instance.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);

                    UIEventListener.Get(instance).onClick = (go) =>
                    {
                        RewardHelper.ShowCommonRewardTips(theReward);
                    };
                    break;

                }
            }
        }
		
		/// <summary>
		/// Closes both this popup and EDPurchasePopup by window name.
		/// </summary>
		public  void ClosePage(GameObject btn)
		{
            Singleton<MMUIManager>.Instance.CloseWindow("PrivilegePopup");
            Singleton<MMUIManager>.Instance.CloseWindow("EDPurchasePopup");
		}

        /// <summary>
        /// Shows the fixed VIP rule text in a normal text dialog titled VIP规则.
        /// </summary>
        private void VipValueHelper(GameObject btn)
        {
            string content = "1.VIP值获得来源：充值和日常任务宝箱\r\n" +
                             "2.每充值1钻石即可获得1点VIP值,充值可得的VIP值无上限\r\n" +
                             "3.通过日常任务宝箱获得的VIP值有上限,每周只可获得70点\r\n" ;
            MessageHelper.ShowNormalText(content, "VIP规则");
            
        }
	}
}
