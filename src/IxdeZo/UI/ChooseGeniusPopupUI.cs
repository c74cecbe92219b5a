/*
 * Popup for picking which genius goes into one slot of the current hero. OnWindowOpen reads the
 * slot id from its argument table, shows that slot's current genius in the curGenius row, and
 * lists every unequipped genius in a loop scroll view. Each list row is bound to the same slot.
 * While the window is active, "EquipGenius" and "UnEquipGenius" messages on the "Data" channel
 * redraw both parts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class ChooseGeniusPopupUI : MMUIBaseWindow
    {
        private GameObject btn_close;
        private LoopScrollView geniusLoop;
        private ChangeGeniusItemUI curGenius;
        /// <summary>
        /// Slot chosen on open. It is shared by the current row and every list row, so all their
        /// buttons act on the same slot.
        /// </summary>
        private int slotId;
       
        public override void OnInitialize()
        {
            base.OnInitialize();
            // btn_close is found in LoadContent, so this depends on LoadContent having run before
            // OnInitialize.
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            Singleton<MessageManager>.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void LoadContent()
        {
            base.LoadContent();
            btn_close = MMUIHelper.FindDeepChild(this.gameObject, "btn_close").gameObject;
            geniusLoop = MMUIHelper.FindDeepChild<LoopScrollView>(this.gameObject, "contentPanel");
            curGenius = MMUIHelper.FindDeepChild<ChangeGeniusItemUI>(this.gameObject, "curGenius");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages are ignored while the window is hidden; the next OnWindowOpen redraws both
            // parts anyway.
            if (this.gameObject.activeSelf)
            {
                if (key == "EquipGenius" || key == "UnEquipGenius")
                {
                    RefreshCurGenius();
                    RefreshAvailableGenius();
                }
            }
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Without a "SlotId" entry nothing is redrawn, and slotId keeps its previous value.
            if (hash.ContainsKey("SlotId"))
            {
                slotId = (int)hash["SlotId"];
                RefreshCurGenius();
                RefreshAvailableGenius();
            }
        }

        void RefreshCurGenius()
        { 
            GeniusInfo curGe = User.Me.CurHero.GeniusSlotInfo[slotId];
            curGenius.SetGeniusInfo(curGe,slotId);
        }
        
        private void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("ChooseGeniusPopup");
        }

        void RefreshAvailableGenius()
        {
            List<LoopItemData> datas = new List<LoopItemData>();

            // Only geniuses that are not equipped are offered. An empty result gives the scroll
            // view an empty list.
            List<GeniusInfo> availableGeniusData = User.Me.CurHero.GeniusList.FindAll(genius => genius.IsEquiped == false);
            for (int i = 0; i < availableGeniusData.Count; i++)
            {
                GeniusInfo theGenius = availableGeniusData[i];
                LoopItemData geniusData = new ChangeGeniusItemUI.ChangeGeniusItemData(theGenius);
                datas.Add(geniusData);
            }
            this.geniusLoop.CommonInitOrReset(datas,OnInitGeniusData);
        }

        void OnInitGeniusData(LoopItemObject geniusObj,LoopItemData itemData)
        { 
            // The cast uses as; rows built by RefreshAvailableGenius always carry
            // ChangeGeniusItemData.
            ChangeGeniusItemUI.ChangeGeniusItemData geniusData = itemData as ChangeGeniusItemUI.ChangeGeniusItemData;
            ChangeGeniusItemUI geniusktUI = geniusObj.widget.GetComponent<ChangeGeniusItemUI>();
            geniusktUI.SetGeniusInfo(geniusData.GeniusData, slotId);
        }

    }
}
