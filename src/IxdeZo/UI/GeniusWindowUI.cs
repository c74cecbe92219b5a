/*
 * The main genius screen shows the hero's genius slots, buttons to the handbook and the store's
 * genius page, and "new" badges on those buttons. SetGeniusList first marks every slot locked with
 * a description, then fills the first UnlockedGeniusNum slots with the hero's slot contents. It
 * runs on open and on the fragment and equip data events. RefreshNewLogic runs on open and on
 * matching NewLogicManager events. OnInitialize subscribes to the MessageManager "Data" channel
 * and to NewLogicManager.NewLogicEvent, and OnDestroy removes both.
 */
using UnityEngine;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using System.Collections;

namespace IxdeZo.UI
{
    public class GeniusWindowUI : MMUIBaseWindow
    {
        GameObject btn_geniusHandBook;
        GameObject btn_getGenius;
        GameObject btn_back;

		[SerializeField]
        GameObject[] GeniusList;
        
        GameObject handBook_haveNew;
        GameObject getGenius_haveNew;
        /// <summary>
        /// Only the "NewGeniusLogicDataChange" and "NewStoreReward" keys trigger a refresh.
        /// </summary>
        public void HandleNewLogicChange(string key)
        {
            if(key == "NewGeniusLogicDataChange" || key == "NewStoreReward")
            {
                RefreshNewLogic();
            }
        }
        private void RefreshNewLogic()
        {
            // Both badges are cleared first, so each one shows only when its current flag is set.
            handBook_haveNew.SetActive(false);
            getGenius_haveNew.SetActive(false);
            var instance = Singleton<NewLogicManager>.Instance;
            if (instance.HaveNewGenius)
            {
                handBook_haveNew.SetActive(true);
            }
            if (instance.HasNewStoreReward)
            {
                getGenius_haveNew.SetActive(true);
            }

        }
        public override void LoadContent()
        {
            base.LoadContent();
            btn_back = MMUIHelper.FindDeepChild(this.gameObject, "btn_back").gameObject;
            btn_geniusHandBook = MMUIHelper.FindDeepChild(this.gameObject, "btn_allGenius").gameObject;
            btn_getGenius = MMUIHelper.FindDeepChild(this.gameObject, "btn_getGenius").gameObject;
            handBook_haveNew = MMUIHelper.FindDeepChild(btn_geniusHandBook, "haveNew").gameObject;
            getGenius_haveNew = MMUIHelper.FindDeepChild(btn_getGenius, "haveNew").gameObject;
			GameObject bgbg = MMUIHelper.FindDeepChild (this.gameObject, "bg").gameObject;
        }

        #region implement MMUIBaseWindow

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");
            UIEventListener.Get(btn_geniusHandBook).onClick = GotoHandBookPage;
            UIEventListener.Get(btn_getGenius).onClick = GotoGetGeniusPage;
            UIEventListener.Get(btn_back).onClick = ClosePage;
            Singleton<NewLogicManager>.Instance.NewLogicEvent += HandleNewLogicChange;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            SetGeniusList();
            RefreshNewLogic();
            // Reports the menu opening through ServerManager.UserBehavior each time the window
            // opens.
            ServerManager.Instance.UserBehavior("打开菜单", "天赋");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= HandleNewLogicChange;
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }
        #endregion
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }
        public void Obsolete()
        {

        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                if (key == "GeFragChange" 
                    || key == "UnEquipGenius"
                    || key == "EquipGenius")
                {
                    SetGeniusList();
                }
            }
        }

        public void SetGeniusList()
        {
            // slotInfo is read from index 1, so slot object i shows slotInfo[i + 1] and gets slot
            // id i + 1; the first object shows slot 1.
            var slotInfo = User.Me.CurHero.GeniusSlotInfo;
            var emptyDesList = this.GetEmptyDesList();
            for (int i = 0; i < GeniusList.Length; i++)
            {
                GeniusList[i].GetComponent<SelectGeniusUI>().SetLocked();
                // emptyDesList holds six descriptions, one for each slot index.
                GeniusList[i].GetComponent<SelectGeniusUI>().SetEmptyDes(emptyDesList[i]);
            }
            // Slots past UnlockedGeniusNum keep the locked state set by the loop above.
            for (int i = 0; i < User.Me.CurHero.UnlockedGeniusNum; i++)
            {
                GeniusList[i].GetComponent<SelectGeniusUI>().SetGeniusInfo(slotInfo[i + 1], i + 1);
            }
        }

        /// <summary>
        /// Builds six slot unlock texts: three for stage thresholds 20, 60 and 120, and three for
        /// rebirth counts 1 to 3. Texts whose condition is already met come before those not met,
        /// and each group keeps its order. For example, max stage 70 with 1 rebirth gives the 20
        /// and 60 stage texts, the first rebirth text, then the 120 stage text and the other two
        /// rebirth texts.
        /// </summary>
        private List<string> GetEmptyDesList()
        {
            var unlockedDescriptions = new List<string>();
            var lockedDescriptions = new List<string>();
            
            var maxStageId = Singleton<GameStatisticsData>.Instance.MaxStage;
            var reBornCount = Singleton<UpgradeManager>.Instance.ReBornLevel;

            ((int)maxStageId >= 20 ? unlockedDescriptions : lockedDescriptions).Add("通过20关解锁槽位");
            ((int)maxStageId >= 60 ? unlockedDescriptions : lockedDescriptions).Add("通过63关解锁槽位");
            ((int)maxStageId >= 120 ? unlockedDescriptions : lockedDescriptions).Add("通过123关解锁槽位");

            ((int)reBornCount >= 1 ? unlockedDescriptions : lockedDescriptions).Add("转生1次后解锁");
            ((int)reBornCount >= 2 ? unlockedDescriptions : lockedDescriptions).Add("转生2次后解锁");
            ((int)reBornCount >= 3 ? unlockedDescriptions : lockedDescriptions).Add("转生3次后解锁");

            var result = new List<string>();
            
            foreach (var description in unlockedDescriptions)
            {
                result.Add(description);
            }
            foreach (var description in lockedDescriptions)
            {
                result.Add(description);
            }

            return result;
        }

        private void GotoHandBookPage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("GeniusHandBookWindow");
        }
        private void GotoGetGeniusPage(GameObject button)
        {
            // Opens the store on its genius page and passes this window as the source.
            Singleton<MMUIManager>.Instance.OpenWindow("StoreWindow", MMUIHelper.Hash("Page", "Genius", "Source", "GeniusWindow"));
        }
        /// <summary>
        /// The back button closes this window and opens the castle window.
        /// </summary>
        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("GeniusWindow");
            Singleton<MMUIManager>.Instance.OpenWindow("CastleWindow");
        }
    }
}
