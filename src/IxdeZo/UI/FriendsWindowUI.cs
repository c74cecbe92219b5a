/*
 * Friends window with tab buttons that switch between sub-pages, plus new-item markers on the list
 * and apply buttons. Each entry of toggleButtonList is paired by index with an entry of PageList.
 * Clicking a tab highlights it, shows its page and calls that page's RefreshUI. Friend-related
 * messages on the "Data" channel refresh whichever page is visible, NewLogicManager events toggle
 * the haveNew markers, and opening the window always returns to the first tab.
 */
using System;
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class FriendsWindowUI : MMUIBaseWindow
    {
        /// <summary>
        /// Tab buttons, where each button's index is the index of its page in PageList.
        /// OnToggleButtonClick matches the clicked button by its GameObject name.
        /// </summary>
        [SerializeField]
        private GameObject[] toggleButtonList;
        /// <summary>
        /// Pages shown by the tabs. Each must carry a BaseSecondPage component, which is refreshed
        /// when its page is shown or when a friend message arrives.
        /// </summary>
        [SerializeField]
        private GameObject[] PageList;

        private GameObject btn_list;
        private GameObject btn_apply;

        /// <summary>
        /// Index of the tab last matched in OnToggleButtonClick; RefreshUI uses it to redraw the
        /// same tab.
        /// </summary>
        private int PageIndex;

        public FriendsWindowUI()
        { 
        }
        /// <summary>
        /// Subscribes EventHandler to the given message type. OnDestroy removes the "Data"
        /// subscription that OnInitialize makes through this method.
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
            if (this.gameObject.activeSelf)
            {
                if (key == "sendFriendRequest" || key == "addFriend" ||
                    key == "deleteFriend" || key == "searchFriend" ||
                    key == "receiveFriendCoin" || key == "sendFriendCoin" || key == "refreshRecFriendList"||
                    key == "ignoreFriend")
                {
                    // Only active pages are refreshed; hidden ones redraw when their tab is next
                    // clicked.
                    foreach (var obj in PageList)
                    {
                        if (obj.activeSelf)
                        {
                            obj.GetComponent<BaseSecondPage>().RefreshUI();
                        }
                    }
                }
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            foreach (var toggle in toggleButtonList)
            {
                UIEventListener.Get(toggle).onClick = OnToggleButtonClick;
            }
            Register("Data");
            // Removed again in OnDestroy, together with the "Data" listener.
            Singleton<NewLogicManager>.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public override void LoadContent()
        {
            btn_list = MMUIHelper.FindDeepChild(this.gameObject, "btn_list").gameObject;
            btn_apply = MMUIHelper.FindDeepChild(this.gameObject, "btn_apply").gameObject;
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            OnToggleButtonClick(toggleButtonList[0]);
            RefreshNewLogic();
            ServerManager.Instance.UserBehavior("打开菜单", "好友");
        }

        public void RefreshUI()
        {
            OnToggleButtonClick(toggleButtonList[PageIndex]);
        }

        public void OnToggleButtonClick(GameObject btn)
        {
            // Tabs are matched by name, so names must be unique. With duplicates, the last match
            // sets index and PageIndex. With no match, index stays 0, the first page is shown, no
            // tab is highlighted and PageIndex is unchanged.
            string btnname = btn.name;
            int index = 0;
            for (var i = 0; i < toggleButtonList.Length; i++)
            {
                if (toggleButtonList[i].name == btnname)
                {
                    index = i;
                    // The same sprite is set on the UISprite and as the UIButton's normalSprite,
                    // so the button does not swap the highlight back when its state changes.
                    toggleButtonList[i].GetComponent<UISprite>().spriteName = "shangcheng_button_1";
                    toggleButtonList[i].GetComponent<UIButton>().normalSprite = "shangcheng_button_1";
                    PageIndex = i;
                }
                else
                {
                    toggleButtonList[i].GetComponent<UISprite>().spriteName = "shangcheng_button_2";
                    toggleButtonList[i].GetComponent<UIButton>().normalSprite = "shangcheng_button_2";
                }
            }
            for (var i = 0; i < PageList.Length; i++)
            {
                if (i == index)
                {
                    PageList[i].gameObject.SetActive(true);
                    PageList[i].GetComponent<BaseSecondPage>().RefreshUI();
                }
                else
                {
                    PageList[i].gameObject.SetActive(false);
                }
            }
        }


        public void HandleNewLogicChange(string key)
        {
            if (key == "NewFriend")
            {
                RefreshNewLogic();
            }
        }

        public void RefreshNewLogic()
        {
            // Each marker is a child named haveNew, looked up again on every call. Pending apply
            // requests drive the apply tab's marker, and friend rewards drive the list tab's
            // marker.
            if (NewLogicManager.Instance.HasNewApply)
            {
                MMUIHelper.FindDeepChild(btn_apply,"haveNew").gameObject.SetActive(true);
            }
            else
            {
                MMUIHelper.FindDeepChild(btn_apply,"haveNew").gameObject.SetActive(false);
            }
            if (NewLogicManager.Instance.HasFriendsReward)
            {
                MMUIHelper.FindDeepChild(btn_list, "haveNew").gameObject.SetActive(true);
            }
            else
            {
                MMUIHelper.FindDeepChild(btn_list, "haveNew").gameObject.SetActive(false);
            }
        }
    }
}
