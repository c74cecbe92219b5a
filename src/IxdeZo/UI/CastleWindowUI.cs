/*
 * Builds the castle tab from child objects found by name and wires each button to open a window,
 * jump, or take the offline bonus. It keeps the new-content marks and the away-time label current.
 * LoadContent must fill the fields before OnInitialize binds the buttons and registers for
 * updates. Updates come from two sources: MessageManager "Data" events, which are dropped while
 * the window is inactive, and NewLogicManager.NewLogicEvent, which reaches HandleNewLogicChange
 * directly. Both paths end in CheckNewTag, only the offline keys also redraw the away time, and
 * OnDestroy undoes the registration through Obsolete.
 */
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    /// <summary>
    /// The castle tab of the main menu: the ways into the guild and the adventure, and the gold
    /// earned while away with its new-content badge; the sign-up, activities, seven-day event,
    /// month card and leaderboards, whose new marks make up the castle's own
    /// (NewLogicManager.IsCastleNew).
    /// </summary>
    [LuaCallCSharp]
    public class CastleWindowUI : MMUIBaseWindow
    {
        private GameObject btn_guild;
        private GameObject btn_adventure;
        private GameObject btn_offline;
        private GameObject offlineHaveNew;
        private UILabel label_offlineTime;
        private GameObject btn_pvp;
        private GameObject btn_team;
        private GameObject guildHaveNew;
        private GameObject castleHaveNew;
        private GameObject btn_worldBoss;
        private GameObject btn_friend;
        private GameObject btn_mail;
        private GameObject btn_signUp;
        private GameObject btn_activity;
        private GameObject btn_sevenDay;
        private GameObject btn_monthCard;
        private GameObject btn_rank;

        public override void LoadContent()
        {
            btn_guild = MMUIHelper.FindDeepChild(gameObject, "btn_guild").gameObject;
            btn_adventure = MMUIHelper.FindDeepChild(gameObject, "btn_adventure").gameObject;
            btn_offline = MMUIHelper.FindDeepChild(gameObject, "btn_offline").gameObject;
            // The offline badge and the time label are looked up under btn_offline rather than the
            // whole window, so they must be its children.
            offlineHaveNew = MMUIHelper.FindDeepChild(btn_offline, "haveNew").gameObject;
            label_offlineTime = MMUIHelper.FindDeepChild(btn_offline, "label_offlineTime").GetComponent<UILabel>();
            btn_pvp = MMUIHelper.FindDeepChild(gameObject, "btn_pvp").gameObject;
            btn_team = MMUIHelper.FindDeepChild(gameObject, "btn_team").gameObject;
            // The guild badge is searched under btn_guild, while castle_new is searched from the
            // window root.
            guildHaveNew = MMUIHelper.FindDeepChild(btn_guild, "haveNew").gameObject;
            castleHaveNew = MMUIHelper.FindDeepChild(gameObject, "castle_new").gameObject;
            btn_worldBoss = MMUIHelper.FindDeepChild(gameObject, "btn_worldBoss").gameObject;
            btn_friend = MMUIHelper.FindDeepChild(gameObject, "btn_friend").gameObject;
            btn_mail = MMUIHelper.FindDeepChild(gameObject, "btn_mail").gameObject;
            btn_signUp = MMUIHelper.FindDeepChild(gameObject, "btn_signUp").gameObject;
            btn_activity = MMUIHelper.FindDeepChild(gameObject, "btn_activity").gameObject;
            btn_sevenDay = MMUIHelper.FindDeepChild(gameObject, "btn_sevenDay").gameObject;
            btn_monthCard = MMUIHelper.FindDeepChild(gameObject, "btn_monthCard").gameObject;
            btn_rank = MMUIHelper.FindDeepChild(gameObject, "btn_rank").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            // The key must stay "Data", because Obsolete removes only that key from
            // MessageManager.
            Register("Data");
            UIEventListener.Get(btn_guild).onClick = OnGuildButtonClick;
            UIEventListener.Get(btn_adventure).onClick = OnAdventureButtonClick;
            // Pvp and team go through JumpHelper and the world boss through its manager. The
            // popups below open without closing the castle, unlike the friend and adventure
            // buttons.
            UIEventListener.Get(btn_pvp).onClick = (go) => JumpHelper.JumpTo("PvpWindow");
            UIEventListener.Get(btn_team).onClick = (go) => JumpHelper.JumpTo("TeamWindow");
            UIEventListener.Get(btn_worldBoss).onClick = (go) => WorldBossManager.Instance.OpenBaseWindow();
            // The friend pages' back buttons return to the castle, so the castle is their way in.
            UIEventListener.Get(btn_friend).onClick = OnFriendButtonClick;
            UIEventListener.Get(btn_mail).onClick = (go) => MMUIManager.Instance.OpenWindow("MailBoxPopup");
            UIEventListener.Get(btn_signUp).onClick = (go) => MMUIManager.Instance.OpenWindow("SignUpWindow");
            UIEventListener.Get(btn_activity).onClick = (go) => MMUIManager.Instance.OpenWindow("EDActivityPopup");
            UIEventListener.Get(btn_sevenDay).onClick = (go) => MMUIManager.Instance.OpenWindow("EDSevenDayPopup");
            UIEventListener.Get(btn_monthCard).onClick = (go) => MMUIManager.Instance.OpenWindow("MonthCardPopup");
            UIEventListener.Get(btn_rank).onClick = (go) => MMUIManager.Instance.OpenWindow("EDTotalRankPopup");
            UIEventListener.Get(btn_offline).onClick = OnOfflineButtonClick;
        }

        public override void OnWindowOpen(Hashtable userData, MMUIWindowInfo windowData)
        {
            base.OnWindowOpen(userData, windowData);
            // Opening redraws the away time and all marks, since events that arrived while the
            // window was hidden were dropped by EventHandler.
            RefreshOfflineReward();
            CheckNewTag();
        }

        public override void OnDestroy()
        {
            // Unhooks both handlers so the MessageManager and NewLogicManager singletons do not
            // keep calling into a destroyed window.
            Obsolete();
            base.OnDestroy();
        }

        public void Register(string keyName)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, keyName);
            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public void Obsolete()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public void EventHandler(string keyName, Hashtable parmList)
        {
            // Hidden windows skip the work; OnWindowOpen catches up when the window shows again.
            if (!gameObject.activeSelf)
            {
                return;
            }
            // The event's key decides whether the away time is redrawn as well as the marks.
            HandleNewLogicChange(keyName);
        }

        /// <summary>
        /// A change that can give or take the castle's new-content marks.
        /// </summary>
        public void HandleNewLogicChange(string keyName)
        {
            // Only these two keys change the offline state; any other key rechecks just the marks.
            if (keyName == "GetOfflineReward" || keyName == "GameStart")
            {
                RefreshOfflineReward();
            }
            CheckNewTag();
        }

        /// <summary>
        /// The guild's mark follows NewLogicManager's guild flag, the castle's own mark the same
        /// flag as the main menu's castle tab.
        /// </summary>
        public void CheckNewTag()
        {
            guildHaveNew.SetActive(NewLogicManager.Instance.HasNewGuild);
            bool castleNew = NewLogicManager.Instance.IsCastleNew;
            castleHaveNew.SetActive(castleNew);
            // The sources that NewLogicManager.IsCastleNew gathers, each on its own button; like
            // the castle's mark, none shows up to stage 15.
            MMUIHelper.FindDeepChild(btn_signUp, "haveNew").gameObject.SetActive(castleNew && NewLogicManager.Instance.hasNewSign);
            MMUIHelper.FindDeepChild(btn_activity, "haveNew").gameObject.SetActive(castleNew && NewLogicManager.Instance.HasNewActivity);
            MMUIHelper.FindDeepChild(btn_sevenDay, "haveNew").gameObject.SetActive(castleNew && NewLogicManager.Instance.HasNewHappySeven);
            MMUIHelper.FindDeepChild(btn_monthCard, "haveNew").gameObject.SetActive(castleNew && NewLogicManager.Instance.HasNewCard);
            // The friend and mail marks do not depend on castleNew. Friend shows on a pending
            // apply or an unclaimed friend reward.
            MMUIHelper.FindDeepChild(btn_friend, "haveNew").gameObject.SetActive(NewLogicManager.Instance.HasNewApply || NewLogicManager.Instance.HasFriendsReward);
            MMUIHelper.FindDeepChild(btn_mail, "haveNew").gameObject.SetActive(NewLogicManager.Instance.hasNewMail);
        }

        /// <summary>
        /// Shows how long the player has been away and marks the reward once it can be taken.
        /// </summary>
        public void RefreshOfflineReward()
        {
            OffLineRewardManager offline = Singleton<OffLineRewardManager>.Instance;
            // The badge needs both conditions: the offline feature open and a reward ready.
            bool available = offline.IsOfflineOpen && offline.IsRewardAvailable;
            offlineHaveNew.SetActive(available);
            // Hours are total, so they can pass 24, and minutes are the remainder. For example, 26
            // h 5 min shows "26:05", 100 h 3 min shows "100:03", and anything under a minute shows
            // "00:00".
            label_offlineTime.text = string.Format("{0:00}:{1:00}", (int)offline.OfflineTime.TotalHours, offline.OfflineTime.Minutes);
        }

        /// <summary>
        /// Takes the earnings built up since the last stage clear or take (none under a minute).
        /// </summary>
        private void OnOfflineButtonClick(GameObject btn)
        {
            Singleton<OfflineBonusManager>.Instance.TakeOfflineBonus();
            // Cast after the take so that handlers hearing "GetOfflineReward", this window's
            // EventHandler among them, redraw from the updated state.
            Singleton<MessageManager>.Instance.CastEvent("Data", "GetOfflineReward");
        }

        private void OnGuildButtonClick(GameObject btn)
        {
            // The castle stays open here; the guild data call is all this button does.
            GuildDataManager.Instance.InitGuildMainData();
        }

        private void OnFriendButtonClick(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("CastleWindow");
            MMUIManager.Instance.OpenWindow("FriendsWindow");
        }

        private void OnAdventureButtonClick(GameObject btn)
        {
            // Closes the castle before opening the adventure window, the same order the friend
            // button uses.
            MMUIManager.Instance.CloseWindow("CastleWindow");
            MMUIManager.Instance.OpenWindow("AdventureWindow");
        }
    }
}
