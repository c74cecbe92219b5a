/*
 * A secret-stage selection window that lays out stage cards in a three-column grid over two pages
 * and offers reset, team and help buttons. OnInitialize wires the buttons and subscribes to "Data"
 * messages, which OnDestroy removes again. OnWindowOpen returns to page 1 and logs a user-behavior
 * event. RefreshUI rebuilds every card from SecretStageManager, so it runs on open, on each page
 * change and on a "ResetSecret" message while the window is active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class TeamWindowUI : MMUIBaseWindow
    {

        Transform SecretItemList;
        GameObject btn_back;
        GameObject btn_Team;
        GameObject btn_intro;
        GameObject btn_reset;
        GameObject btn_right;
        GameObject btn_left;
        int PageId;

        [SerializeField]
        GameObject[] SpineArray;

        /// <summary>
        /// Prefab cloned once per stage card in RefreshUI.
        /// </summary>
        public GameObject secretAreaChooseItem;

        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        {

        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                switch (key)
                {
                    case "ResetSecret":
                        RefreshUI();
                        break;
                }
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_back).onClick = ClosePage;
            // The cards are not rebuilt here; EventHandler rebuilds them when a "ResetSecret"
            // message arrives.
            UIEventListener.Get(btn_reset).onClick = (p) =>
                {
                    SecretStageManager.Instance.ResetSecretData();
                };
            UIEventListener.Get(btn_Team).onClick = (p) =>
                {
                    MMUIManager.Instance.OpenWindow("TeamPlayerPopup");
                };
            UIEventListener.Get(btn_left).onClick = (p) =>
                {
                    // Paging left stops at page 1.
                    PageId--;
                    if (PageId < 1)
                    {
                        PageId = 1;
                    }
                    RefreshUI();
                };
            UIEventListener.Get(btn_right).onClick = (p) =>
                {
                    // RefreshUI distinguishes only page 1 from every other value, so any PageId
                    // above 1 shows the second page.
                    PageId++;
                    if (PageId < 1)
                    {
                        PageId = 1;
                    }
                    RefreshUI();
                };
            Register("Data");
            UIEventListener.Get(btn_intro).onClick = OpenIntro;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void LoadContent()
        {
            SecretItemList = MMUIHelper.FindDeepChild(gameObject, "SecretItemList");
            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            btn_Team = MMUIHelper.FindDeepChild(gameObject, "btn_Team").gameObject;
            btn_intro = MMUIHelper.FindDeepChild(gameObject, "btn_intro").gameObject;
            btn_reset = MMUIHelper.FindDeepChild(gameObject, "btn_reset").gameObject;
            btn_right = MMUIHelper.FindDeepChild(gameObject, "btn_right").gameObject;
            btn_left = MMUIHelper.FindDeepChild(gameObject, "btn_left").gameObject;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            PageId = 1;
            RefreshUI();
            ServerManager.Instance.UserBehavior("打开菜单", "组队");
        }

        public void RefreshUI()
        {
             // Exactly one of the help and reset buttons is visible, chosen by IsResetAvailable.
             btn_intro.SetActive(!SecretStageManager.Instance.IsResetAvailable);
             btn_reset.SetActive(SecretStageManager.Instance.IsResetAvailable);

            // Old cards are destroyed first so repeated refreshes do not stack duplicates.
            MMUIHelper.DestroyAllChildren(SecretItemList);

            List<TeamSecretInfo> secretList = new List<TeamSecretInfo>();
            if (PageId == 1)
            {
                // Page 1 holds stage IDs up to 9 and hides the left button; the other page holds
                // IDs above 9 and hides the right button.
                secretList = SecretStageManager.Instance.AllSecretInfoList.FindAll(t=> t.ID<=9);
                btn_left.SetActive(false);
                btn_right.SetActive(true);
            }
            else 
            {
                btn_left.SetActive(true);
                btn_right.SetActive(false);
                secretList = SecretStageManager.Instance.AllSecretInfoList.FindAll(t => t.ID > 9);
            }

            for (int i = 0; i < secretList.Count; i++)
            {
                GameObject item = GameObject.Instantiate(secretAreaChooseItem) as GameObject;
                item.transform.parent = SecretItemList;
                item.transform.localScale = Vector3.one;
                // Three columns sit at x -234, 0 and 234, and rows are 258 apart starting at y
                // 257. For example, card i=4 falls in column 1, row 1, at (0, -1).
                item.transform.localPosition = new Vector3(-234f + 234f * (i % 3), 243f + 14f + -258f * (i / 3), 0);
                item.GetComponent<SecretChooseItemUI>().SetThisInfo(secretList[i]);
            }
                
        }

        public void ClosePage(GameObject btn)
        {
            // The castle window is opened before this one closes.
            MMUIManager.Instance.OpenWindow("CastleWindow");
            MMUIManager.Instance.CloseWindow("TeamWindow");
        }


        public void OpenIntro(GameObject btn)
        {
            string content = "[87BCCDFF]1.不同秘境需要达到不同的等级解锁\t\t\t\r\n2.进入组队秘境时,必须选择1个好友一起进入,比自己高10级以内的用户才会进入被选择列表。\t\t\r\n3.每天有1次进入秘境的机会(所有秘境共享),5:00重置进度和次数\t\t\t\r\n4.秘境中战胜boss后自动进入下一层,进入下一层会复活所有队员\t\t\t\t\t\t\r\n5.在秘境中死亡后，可重新进入秘境再次挑战（从死亡的层数开始）\t\t\t\t\t\t\r\n6.好友的战斗力和双方亲密度有关，最多能到100%[-]\t";
            MessageHelper.ShowNormalText(content , "玩法介绍");
        }

    }
}
