/*
 * A team-mate picker window that shows the player's own card, the chosen team-mate or an empty
 * slot, and a sorted, scrollable list of candidates. OnInitialize subscribes EventHandler to
 * "Data" messages and wires the close button; OnDestroy removes that listener again. Each open
 * refreshes both the header cards and the candidate list. A "selectTeamMate" message that arrives
 * while the window is active refreshes only the header, so the new choice appears.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections.Generic;

namespace IxdeZo.UI
{
    public class TeamPlayerPopup : MMUIBaseWindow
    {

        LoopScrollView friendPanel;
        GameObject btn_close;
        GameObject myItem;
        GameObject myTeamMateItem;
        GameObject emptyTeammate;

        public void Register(string type)
        {
            // Each Register call needs a matching RemoveListener; OnDestroy removes only the
            // "Data" subscription.
            MessageManager.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        {

        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the window is inactive are dropped; the next OnWindowOpen
            // refreshes instead.
            if (gameObject.activeSelf)
            {
                switch (key)
                {
                    case "selectTeamMate":
                        RefreshUI();
                        break;
                }
            }
        }

        public override void LoadContent()
        {
            friendPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "friendPanel");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            myItem = MMUIHelper.FindDeepChild(gameObject, "myItem").gameObject;
            myTeamMateItem = MMUIHelper.FindDeepChild(gameObject, "myTeamMateItem").gameObject;
            emptyTeammate = MMUIHelper.FindDeepChild(gameObject, "emptyTeammate").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("TeamPlayerPopup");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
            RefreshFriends();
        }

        public void RefreshUI()
        {
            // Builds a FriendInfo for the player from the current hero and the month-card,
            // privilege and upgrade managers, so MyTeamItemUI can render it like any friend.
            FriendInfo me = new FriendInfo(User.Me.CurHero.HeroUUID, User.Me.CurHero.UserHeroName, User.Me.CurHero.HeroType, (int)User.Me.CurHero.TotalPower, (int)User.Me.CurHero.CurLevel, System.DateTime.Now, (int)MonthCardManager.Instance.CurrentUserType - 1, (int)PrivilegeManager.Instance.UserPrivilege, (int)UpgradeManager.Instance.currentLevel);
            myItem.GetComponent<MyTeamItemUI>().SetThisFriendInfo(me);

            // A team-mate with zero power is treated the same as no team-mate.
            if (SecretStageManager.Instance.MyTeammate == null || SecretStageManager.Instance.MyTeammate.Power == 0)
            {
                myTeamMateItem.SetActive(false);
                emptyTeammate.gameObject.SetActive(true);
            }
            else
            {
                emptyTeammate.SetActive(false);
                myTeamMateItem.SetActive(true);
                myTeamMateItem.GetComponent<MyTeamItemUI>().SetThisFriendInfo(SecretStageManager.Instance.MyTeammate);
            }
        }

        public void RefreshFriends()
        {
            List<LoopItemData> friendList = new List<LoopItemData>();
            List<FriendInfo> showList = new List<FriendInfo>();
            // Candidates must be at most 10 levels above the player: at level 40, level 50
            // qualifies and 51 does not.
            List<FriendInfo> myFriendList = FriendsManager.Instance.FriendsList.FindAll(t=> t.CurLevel <= (int)User.Me.CurHero.CurLevel + 10);
            // With no eligible friends, the list holds every eligible recommended player.
            // Otherwise it holds the friends plus at most the first three eligible recommended
            // players.
            if (myFriendList == null || myFriendList.Count == 0)
            {
                showList = FriendsManager.Instance.RecommendFriendList.FindAll(t=> t.CurLevel <= (int)User.Me.CurHero.CurLevel + 10);
            }
            else
            {
                // FindAll returns a new list, so adding recommended players here leaves
                // FriendsList unchanged.
                showList = myFriendList;
                List<FriendInfo> recommends = FriendsManager.Instance.RecommendFriendList.FindAll(t=> t.CurLevel <= (int)User.Me.CurHero.CurLevel + 10);
                for (int i = 0; i < (recommends.Count>=3? 3 : recommends.Count ); i++)
                {
                    showList.Add(recommends[i]);
                }
            }
            // Friends and recommended players are sorted together, by likability and then power.
            showList.Sort(new TeamPlayerItemInfo.FriendComparer());

            for (int i = 0; i < showList.Count; i++)
            {
                TeamPlayerItemInfo.TeamPlayerItemData tpItemData = new TeamPlayerItemInfo.TeamPlayerItemData(showList[i]);
                friendList.Add(tpItemData);
            }

            // The scroll view calls OnInitFriendslData for each row it fills from friendList.
            friendPanel.CommonInitOrReset(friendList, OnInitFriendslData);
        }

        void OnInitFriendslData(LoopItemObject friend, LoopItemData itemData)
        {
            // Every entry added above is a TeamPlayerItemData, so the cast matches.
            TeamPlayerItemInfo.TeamPlayerItemData friendData = itemData as TeamPlayerItemInfo.TeamPlayerItemData;
            TeamPlayerItemInfo friendInfo = friend.widget.GetComponent<TeamPlayerItemInfo>();
            friendInfo.SetThisFriendInfo(friendData.thisFriend);
        }

    }
}
