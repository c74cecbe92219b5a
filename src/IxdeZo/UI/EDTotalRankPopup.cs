/*
 * A tabbed ranking window with five pages: power, bonus, stage, PvP and guild. Opening it selects
 * the power tab. Choosing a tab hides every page, resets every button sprite, highlights the
 * chosen button, shows its page with the panel closed and asks a manager to fetch that ranking.
 * Results arrive later as messages on the "Data" channel, which is subscribed in OnInitialize and
 * removed in OnDestroy. EventHandler matches the message key and refreshes the matching page, but
 * only while the window is active.
 */
using System;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;


namespace IxdeZo.UI
{
    public class EDTotalRankPopup : MMUIBaseWindow
    {

        private GameObject btn_power;
        private GameObject btn_bonus;
        private GameObject btn_stage;
        private GameObject btn_pvp;
        private GameObject btn_guild;
        private GameObject rank_pvp;
        private GameObject rank_power;
        private GameObject rank_bonus;
        private GameObject rank_stage;
        private GameObject rank_guild;


        private GameObject btn_close;

        /// <summary>
        /// Tab buttons are assigned in the inspector. Each button's GameObject name selects the
        /// branch in ChoosePage, so renaming a button breaks its tab.
        /// </summary>
        [SerializeField] private GameObject[] buttons;
       
        /// <summary>
        /// Every object in this list is hidden on each tab change, before the chosen rank page is
        /// shown again.
        /// </summary>
        [SerializeField] private GameObject[] pages;

        /// <summary>
        /// Holds the name of the last chosen button. It is null until the first ChoosePage call, so
        /// the first selection always proceeds.
        /// </summary>
        private string currentBtn;
        
        /// <summary>
        /// OnDestroy removes only the "Data" type, so listeners added here for other types stay
        /// registered.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// The key names which ranking arrived, and the hashtable is not read. Messages received
        /// while the window is inactive are dropped. Each match activates its page before
        /// RefreshUI, whichever tab is currently chosen.
        /// </summary>
        public void EventHandler(string key,Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                if (key == "getPvpRank")
                {
                    rank_pvp.SetActive(true);
                    rank_pvp.GetComponent<baseRankPage>().RefreshUI();
                }
                
            }
            if (gameObject.activeSelf)
            {
                if (key == "getBonusRank")
                {
                    rank_bonus.SetActive(true);
                    rank_bonus.GetComponent<baseRankPage>().RefreshUI();
                }
            }
            if (gameObject.activeSelf)
            {
                if (key == "getStageRank")
                {
                    rank_stage.SetActive(true);
                    rank_stage.GetComponent<baseRankPage>().RefreshUI();
                }
            }
            if (gameObject.activeSelf)
            {
                if (key == "getPowerRank")
                {
                    rank_power.SetActive(true);
                    rank_power.GetComponent<baseRankPage>().RefreshUI();
                }
            }
            if (gameObject.activeSelf)
            {
                if (key == "getGuildTotalPowerRank")
                {
                    rank_guild.SetActive(true);
                    rank_guild.GetComponent<baseRankPage>().RefreshUI();
                }
            }
        }

        /// <summary>
        /// Looks up named children anywhere under the window and caches them for the handlers
        /// below.
        /// </summary>
        public override void LoadContent()
        {
            btn_power = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_power").gameObject;
            btn_bonus = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_bonus").gameObject;
            btn_stage = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_stage").gameObject;
            btn_close = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_close").gameObject;
            btn_pvp = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_pvp").gameObject;
            btn_guild = MMUIHelper
                .FindDeepChild(base.gameObject, "btn_pvp").gameObject;
            rank_pvp = MMUIHelper
                .FindDeepChild(base.gameObject, "rank_pvp").gameObject;
            rank_power = MMUIHelper
                .FindDeepChild(base.gameObject, "rank_power").gameObject;
            rank_bonus = MMUIHelper
                .FindDeepChild(base.gameObject, "rank_bonus").gameObject;
            rank_stage = MMUIHelper
                .FindDeepChild(base.gameObject, "rank_stage").gameObject;
            rank_guild = MMUIHelper
                .FindDeepChild(base.gameObject, "rank_guild").gameObject;
        }

        public override void OnWindowOpen(Hashtable hash = null, MMUIWindowInfo windowInfoData = null)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Selecting the power tab here sends its ranking request. If power is still the
            // current tab from an earlier opening, the guard in ChoosePage skips it.
            ChoosePage(btn_power);
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");

            UIEventListener.Get(btn_close).onClick = (GameObject go) =>
            {
                Singleton<MMUIManager>.Instance.CloseWindow("EDTotalRankPopup");
            };

            // Every tab button routes its clicks to ChoosePage, which receives the clicked
            // GameObject.
            foreach (var button in buttons)
            {
                UIEventListener.Get(button).onClick = ChoosePage;
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public void ChoosePage(GameObject btn)
        {
            // Choosing the current tab again does nothing, so no duplicate request is sent.
            if (currentBtn == btn.name) return;
            foreach (var p in pages)
            {
                p.SetActive(false);
            }

            foreach (var b in buttons)
            {
                // "4.6_button_1" is the unselected look, and the chosen button gets "4.6_button_2"
                // below. Both the sprite and the button's normal sprite are set so the look holds
                // when the button's state changes.
                b.GetComponent<UISprite>().spriteName = "4.6_button_1";
                b.GetComponent<UIButton>().normalSprite = "4.6_button_1";
            }


            if (btn.name == "btn_power")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                rank_power.SetActive(true);
                // The page is shown with its panel closed until the requested data triggers
                // RefreshUI through EventHandler.
                rank_power.GetComponent<baseRankPage>().ClosePanel();
                Singleton<EDTotalRankManager>.Instance.GetPowerRank();
            }
            else if (btn.name == "btn_bonus")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                rank_bonus.SetActive(true);
                rank_bonus.GetComponent<baseRankPage>().ClosePanel();
                Singleton<EDTotalRankManager>.Instance.GetBonusRank();
            }
            else if (btn.name == "btn_stage")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                rank_stage.SetActive(true);
                rank_stage.GetComponent<baseRankPage>().ClosePanel();
                Singleton<EDTotalRankManager>.Instance.GetStageRank();
            }
            else if (btn.name == "btn_pvp")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                rank_pvp.SetActive(true);
                rank_pvp.GetComponent<baseRankPage>().ClosePanel();
                // The PvP ranking is requested from a different manager than the other four tabs.
                Singleton<PvpManager>.Instance.GetPvpRank();
            }
            else if (btn.name == "btn_guild")
            {
                btn.GetComponent<UISprite>().spriteName = "4.6_button_2";
                btn.GetComponent<UIButton>().normalSprite = "4.6_button_2";
                rank_guild.SetActive(true);
                rank_guild.GetComponent<baseRankPage>().ClosePanel();
                Singleton<EDTotalRankManager>.Instance.GetGuildPowerRank();
            }

            // A name that matches none of the branches still hides all pages and clears all
            // highlights, and it is recorded as current.
            currentBtn = btn.name;
        }
    }


}
