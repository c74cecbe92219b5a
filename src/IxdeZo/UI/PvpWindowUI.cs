/*
 * Main PVP window with an arena tab and a rank tab. OnInitialize registers EventHandler with
 * MessageManager under "Data", and OnDestroy removes it. Data messages then switch pages and
 * refresh the remaining-challenge count. pageKey records the shown tab, "arena" or "rank", and
 * decides which messages act. Clicking the rank tab does not switch at once: StartServerRank asks
 * PvpManager for rank data, and the later "getPvpRank" message switches to the rank page.
 */
using System;
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using FensaVel;

namespace IxdeZo.UI
{
    /// <summary>
    /// PVP窗口UI
    /// </summary>
    public class PvpWindowUI : MMUIBaseWindow
    {

        //Back button
        private GameObject btn_back;
        private GameObject btn_change;
        private GameObject btn_challengeTimes;
        private UILabel label_time;
        private GameObject btn_arena;
        private GameObject btn_rank;

        private GameObject btn_addTimes;

        private GameObject arenaPage;
        private GameObject rankPage;

        /// <summary>
        /// This holds "arena" or "rank" and is set by ChoosePage and OpenPvpRank. OnWindowOpen
        /// always calls ChoosePage, so it is set before any button is usable.
        /// </summary>
        private string pageKey;
       
        /// <summary>
        /// Each call adds a new delegate for EventHandler. OnDestroy removes one built the same
        /// way, and .NET delegates over the same instance method compare equal.
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(new MessageDelegate(EventHandler), type);
        }

        public void Obsolete()
        {
        }

        /// <summary>
        /// Messages are ignored while the window's GameObject is inactive. Take "getPvpRank" on the
        /// arena tab: the first block calls ChoosePage(btn_rank), which sets pageKey to "rank". The
        /// third block's arena check then fails, so OpenPvpRank does not run for that message.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf){
                if (key == "enterPvp" && pageKey == "arena"){
                    ChoosePage(btn_arena);
                }
                if (key == "refreshPvpList" && pageKey == "arena"){
                    ChoosePage(btn_arena);
                }
                if (key == "getPvpRank"){
                    ChoosePage(btn_rank);
                }
            }

			if (gameObject.activeSelf){
				// After buying challenges or finishing a match, only the count label is refreshed,
				// and only while the arena tab is shown.
				if (key == "purchaseTimeSuccess" || key == "endPvp"){
					if (pageKey == "arena"){
                        RefreshUI();
					}
				}
			}

			if (gameObject.activeSelf){
				if (key == "getPvpRank"){
					if (pageKey == "arena"){
						OpenPvpRank();
					}
				}
			}
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
			Register("Data");
			// ChoosePage receives the clicked button and branches on its name.
			UIEventListener.Get(btn_arena).onClick =  ChoosePage;
            // The rank tab starts a server request; the page switch follows when the "getPvpRank"
            // message arrives.
            UIEventListener.Get(btn_rank).onClick = StartServerRank;
            UIEventListener.Get(btn_back).onClick = ClosePage;
            UIEventListener.Get(btn_change).onClick = RefreshPvpList;
            UIEventListener.Get(btn_addTimes).onClick = AddPvpTimes;
        }

        public override void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(new MessageDelegate(EventHandler), "Data");
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // A "Page" value of "Arena" opens the arena tab, any other value opens the rank tab,
            // and a missing key opens the arena tab.
            if (hash.Contains("Page"))
            {
                if (hash["Page"].ToString() == "Arena")
                {
                    ChoosePage(btn_arena);
                }
                else
                {
                    ChoosePage(btn_rank);
                }
            }
            else
            {
                ChoosePage(btn_arena);
            }

            ServerManager.Instance.UserBehavior("打开菜单","竞技");
        }

        public override void LoadContent()
        {

            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
			btn_change = MMUIHelper.FindDeepChild(gameObject, "btn_change").gameObject;
            btn_challengeTimes = MMUIHelper.FindDeepChild(gameObject, "btn_challengeTimes").gameObject;
            // label_time is searched under btn_challengeTimes only, so a same-named child
            // elsewhere in the window cannot be picked up.
            label_time = MMUIHelper.FindDeepChild<UILabel>(btn_challengeTimes, "label_time");
            btn_arena = MMUIHelper.FindDeepChild(gameObject, "btn_arena").gameObject;
            btn_rank = MMUIHelper.FindDeepChild(gameObject, "btn_rank").gameObject;
            arenaPage = MMUIHelper.FindDeepChild(gameObject, "arenaPage").gameObject;
            rankPage = MMUIHelper.FindDeepChild(gameObject, "rankPage").gameObject;
            btn_addTimes = MMUIHelper.FindDeepChild(gameObject, "btn_addTimes").gameObject;
        }


        public void ChoosePage(GameObject btn)
        {
            // Both tabs are reset to the unselected look first. normalSprite is set as well so
            // that UIButton keeps the new sprite when its state changes.
            btn_arena.GetComponent<UISprite>().spriteName = "beibao_button_2";
			btn_arena.GetComponent<UIButton>().normalSprite = "beibao_button_2";
            btn_rank.GetComponent<UISprite>().spriteName = "beibao_button_2";
			btn_rank.GetComponent<UIButton>().normalSprite = "beibao_button_2";
            arenaPage.gameObject.SetActive(false);
            rankPage.gameObject.SetActive(false);

            // Only a button named exactly "btn_arena" selects the arena tab; every other button,
            // including btn_rank, falls to the rank branch.
            if (btn.name == "btn_arena")
            {
                RefreshUI();

                btn_arena.GetComponent<UISprite>().spriteName = "beibao_button_1";
				btn_arena.GetComponent<UIButton>().normalSprite = "beibao_button_1";

                arenaPage.gameObject.SetActive(true);
                pageKey = "arena";
                // arenaPage must carry an ArenaPageUI component, and rankPage a PvpRankPageUI, or
                // GetComponent returns null here.
                arenaPage.GetComponent<ArenaPageUI>().RefreshUI();

                btn_change.gameObject.SetActive(true);
                btn_challengeTimes.gameObject.SetActive(true);
            }
            else
            {
                btn_rank.GetComponent<UISprite>().spriteName = "beibao_button_1";
				btn_rank.GetComponent<UIButton>().normalSprite = "beibao_button_1";
                rankPage.gameObject.SetActive(true);
                pageKey = "rank";
                rankPage.GetComponent<PvpRankPageUI>().RefreshUI();

                btn_change.gameObject.SetActive(false);
                btn_challengeTimes.gameObject.SetActive(false);
            }
        }

        public void StartServerRank(GameObject btn)
        {
            PvpManager.Instance.GetPvpRank();
        }

		/// <summary>
		/// Leaving PVP always opens CastleWindow after closing this window.
		/// </summary>
		public void ClosePage(GameObject btn){
			MMUIManager.Instance.CloseWindow("PvpWindow");
            MMUIManager.Instance.OpenWindow("CastleWindow");
        }

        public void RefreshUI(){
            // Shows the remaining PVP challenges from DailyDataManager, as a plain number.
            label_time.text = DailyDataManager.Instance.LeftPvpRushTime.ToString();
        }

        public void AddPvpTimes(GameObject btn)
        {
            // The purchase result comes back as a "purchaseTimeSuccess" message, which
            // EventHandler uses to refresh the count.
            DailyDataManager.Instance.PurchaseTimes(PurchaseTimesType.Pvp);
        }

		/// <summary>
		/// Switches to the rank tab without ChoosePage's reset step, so the arena button sprite and
		/// arenaPage keep their current state.
		/// </summary>
		public void OpenPvpRank(){
			btn_rank.GetComponent<UISprite>().spriteName = "beibao_button_1";
			btn_rank.GetComponent<UIButton>().normalSprite = "beibao_button_1";
			rankPage.gameObject.SetActive(true);
			pageKey = "rank";
			rankPage.GetComponent<PvpRankPageUI>().RefreshUI();
			
			btn_change.gameObject.SetActive(false);
			btn_challengeTimes.gameObject.SetActive(false);
		}

		private void RefreshPvpList(GameObject btn)
		{
            // The reply arrives as "refreshPvpList", which redraws the arena tab if it is still
            // shown.
            PvpManager.Instance.RefreshPvpList();
        }
    }
}
