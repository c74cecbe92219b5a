/*
 * Builds the diamond shop window: one prefab item per PurchaseManager product sorted by price, a
 * VIP progress panel read from PrivilegeManager, and a new-reward marker driven by
 * NewLogicManager. It listens on two paths. "Data" channel messages about purchases and VIP value
 * rebuild the item grid, and NewLogicManager's NewLogicEvent toggles the marker; OnDestroy
 * detaches both. Each open replays the background slide-in unless the privilege popup is already
 * active, refreshes every part, and closes the window again if payment is not open. Closing this
 * window also closes the privilege popup.
 */
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class EDPurchasePopupUI : MMUIBaseWindow
    {
        #region ui
        GameObject btn_close;
        Transform content;
        GameObject nottop;
        GameObject istop;
        #endregion
        GameObject btn_buy;
        GameObject privilege_new;

        #region noTop
        UILabel label_CVIP;
        UISprite spr_fill;
        UILabel label_leftMoney;
        UILabel label_NextVIP;
        UILabel label_fill;
        GameObject btn_help;
        #endregion

        private bool isOpen;
        

        /// <summary>
        /// Prefab assigned in the inspector; every clone must carry a PurchaseItemUI component,
        /// which GeneratePrefab fills with one product.
        /// </summary>
        [SerializeField]
        GameObject singlePurchaseItem;

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        /// <summary>
        /// Each of the three keys rebuilds only the item grid, including "vipValue"; the VIP panel
        /// is redrawn by RefreshUI, which runs on open.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "purchaseDiamond" || key == "PurchaseSuccesss" || key == "vipValue")
            {
                if (gameObject.activeSelf)
                {
                    RefreshPurchaseItem();
                }
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");   
            Singleton<NewLogicManager>.Instance.NewLogicEvent += HandleNewLogicEvent;
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_help).onClick = VipValueHelper;
            UIEventListener.Get(btn_buy).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.OpenWindow("PrivilegePopup");
            };
        }

        /// <summary>
        /// Only the "NewPrivilege" key matters, and only while the window is active; OnWindowOpen
        /// calls RefreshNewLogic anyway.
        /// </summary>
        void HandleNewLogicEvent(string key)
        {
            if (key == "NewPrivilege")
            {
                if (gameObject.activeSelf)
                {
                    RefreshNewLogic();
                }
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= HandleNewLogicEvent;
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // The slide-in tween on "bg" is restarted from its beginning only when the privilege
            // popup is not active, so the background does not replay its entry while that popup is
            // showing.
            if(!MMUIManager.Instance.GetWindow("PrivilegePopup").IsActived)
            {
                var bg =  MMUIHelper.FindDeepChild(gameObject, "bg").GetComponent<TweenPosition>();
                bg.ResetToBeginning();
                bg.PlayForward();
            }

            RefreshPurchaseItem();
            RefreshUI();
            RefreshNewLogic();

            // The refreshes above still run before this check. When payment is not open, a short
            // message is shown and ClosePage closes both this window and the privilege popup.
            if(!Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen)
            {
                MessageHelper.ShowShortMessage(new string[]{"付费尚未开放！"});
                ClosePage(gameObject);
            }

            // The topContent section's visibility follows MonthCardManager.IsCardOpen on every
            // open.
            if(Singleton<MonthCardManager>.Instance.IsCardOpen)
            {
                MMUIHelper.FindDeepChild(gameObject, "topContent").gameObject.SetActive(true);
            }
            else
            {
                MMUIHelper.FindDeepChild(gameObject, "topContent").gameObject.SetActive(false);
            }
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
            isOpen = false;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            nottop = MMUIHelper.FindDeepChild(gameObject, "nottop").gameObject;
            istop = MMUIHelper.FindDeepChild(gameObject, "istop").gameObject;
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            content = MMUIHelper.FindDeepChild(gameObject, "content");
            btn_buy = MMUIHelper.FindDeepChild(gameObject, "btn_buy").gameObject;
            privilege_new = MMUIHelper.FindDeepChild(gameObject, "haveNew").gameObject;

            label_CVIP = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_CVIP");
            spr_fill = MMUIHelper.FindDeepChild<UISprite>(gameObject, "spr_fill");
            label_fill = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_fill");
            label_leftMoney = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_leftMoney");
            label_NextVIP = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_NextVIP");
            btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
        }



        public void RefreshNewLogic()
        {
            privilege_new.SetActive(Singleton<NewLogicManager>.Instance.HasNewVipReward);
        }

        public void RefreshUI()
        {
           
            // Privilege level 15 counts as the top: at 15 or above the istop panel replaces the
            // nottop progress panel.
            istop.gameObject.SetActive((int)Singleton<PrivilegeManager>.Instance.UserPrivilege >= 15);
            nottop.gameObject.SetActive((int)Singleton<PrivilegeManager>.Instance.UserPrivilege < 15);
            label_CVIP.text = "VIP" +Singleton<PrivilegeManager>.Instance.UserPrivilege;
            // The next level is clamped to 15, so at level 15 the bar and labels measure against
            // level 15's TargetDiamond. Example: level 3, CurrentMoney 200 and a level-4 target of
            // 500 give fill 0.4, "200/500", 300 left and "VIP4".
            var nextInt = (int)Singleton<PrivilegeManager>.Instance.UserPrivilege +1;
            if(nextInt > 15){
                nextInt = 15;
            }
            // Multiplying by 1.0f makes the division floating point; integer division would give 0
            // for any amount below the target.
            spr_fill.fillAmount = ((int)Singleton<PrivilegeManager>.Instance.CurrentMoney *1.0f) 
                / (int)Singleton<PrivilegeManager>.Instance.PrivilegeDic[nextInt].TargetDiamond;

            label_fill.text = Singleton<PrivilegeManager>.Instance.CurrentMoney+"/"+Singleton<PrivilegeManager>.Instance.PrivilegeDic[(int)nextInt].TargetDiamond;
            label_leftMoney.text = ((int)Singleton<PrivilegeManager>.Instance.PrivilegeDic[(int)nextInt].TargetDiamond 
                - (int)Singleton<PrivilegeManager>.Instance.CurrentMoney).ToString();
            label_NextVIP.text = "VIP" +nextInt;
        }

        public void RefreshPurchaseItem()
        {
            // Existing items are destroyed first, so each call rebuilds the grid from scratch
            // instead of adding to it.
            MMUIHelper.DestroyAllChildren(content);
            List<GameObject> itemList = new List<GameObject>();
            var tempList = new List<PurchaseInfo>();
            foreach (var info in Singleton<PurchaseManager>.Instance.ProductDic.Values)
            {     
                tempList.Add(info);
            }
            // Sorts ascending by price, compared after casting to int. List.Sort is not stable, so
            // items with equal prices may come out in any order.
            tempList.Sort(new PurchaseComparer());

            foreach (var info in tempList)
            {     
                itemList.Add(GeneratePrefab(info));
            }

            for (int i = 0;i < itemList.Count;i++)
            {
                // Lays items out in rows of three, 225 apart horizontally and 375 apart
                // vertically, starting at (-225,-188). Index 4 falls in row 1, column 1, which is
                // (0,-563).
                itemList[i].transform.localPosition = new Vector3(-225,-188, 0) + new Vector3((i%3)*225,-(i /3)*375, 0);
            }
        }

        public class PurchaseComparer : IComparer<PurchaseInfo>
        {
            public int Compare(PurchaseInfo x, PurchaseInfo y)
            {
                return ((int)x.Price).CompareTo((int)(y.Price));
            }
        }

        /// <summary>
        /// Parents the clone under content and resets its scale and position; RefreshPurchaseItem
        /// then moves it to its grid slot.
        /// </summary>
        public GameObject GeneratePrefab(PurchaseInfo purchase)
        {
            var newGo = Instantiate<GameObject>(singlePurchaseItem);
            newGo.transform.parent = content;
            newGo.transform.localScale = Vector3.one;
            newGo.transform.localPosition = Vector3.zero;
            newGo.GetComponent<PurchaseItemUI>().SetThisPurchaseInfo(purchase);
            return newGo;
        }


        /// <summary>
        /// Also closes the privilege popup, which btn_buy opens from this window.
        /// </summary>
        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("EDPurchasePopup");
            MMUIManager.Instance.CloseWindow("PrivilegePopup");
        }

        /// <summary>
        /// Shows the fixed VIP rules text, with its title, in a normal text dialog.
        /// </summary>
        void VipValueHelper(GameObject btn)
        {
            var textStr = "1.VIP值获得来源：充值和日常任务宝箱\r\n"
                            +"2.每充值1钻石即可获得1点VIP值,充值可得的VIP值无上限\r\n"
                            +"3.通过日常任务宝箱获得的VIP值有上限,每周只可获得70点\r\n";
            MessageHelper.ShowNormalText(textStr,"VIP规则");
        }
    }
}
