/*
 * Shows the current hero's skills that are not yet selected, as rows in a scrolling list, so one
 * can be chosen for a skill slot given when the window opens. LoadContent finds the scroll view
 * and close button, and OnInitialize then wires the close button, so LoadContent has to run first.
 * OnWindowOpen reads the slot id from its hash and builds the rows, and OnInitSkillData hands that
 * slot id to every row. While the window is active, an "EquipSkill" message on the "Data" channel
 * rebuilds the rows, so a skill just equipped drops out.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


namespace IxdeZo.UI
{
    public class ChooseSkillPopup : MMUIBaseWindow
    {
        private LoopScrollView skillLoopScrollView;
        private GameObject btn_close;
        /// <summary>
        /// Slot id taken from the last open hash that had "SlotId". It stays 0 until then and is
        /// passed to each row so the row knows which slot it fills.
        /// </summary>
        private int skillSlot;

        public override void LoadContent()
        {
            base.LoadContent();
            skillLoopScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            
        }
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = delegate
            {
                Singleton<MMUIManager>.Instance.CloseWindow("ChooseSkillPopup");
            };
        }
        public override void InitEventListener()
        {
            base.InitEventListener();
            // Subscribed here and removed in RemoveEventListener with the same handler and
            // channel, so the pair must stay matched or messages keep arriving after removal.
            Singleton<MessageManager>.Instance.AddListener(EventHandler, "Data");
        }
        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }
        public void EventHandler(string key , Hashtable hash)
        {
            // A hidden window ignores equip messages and only rebuilds when it is opened again
            // with a slot id.
            if (key == "EquipSkill" && gameObject.activeSelf)
            {
                RefreshAvailableSkill();
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Without "SlotId" neither the slot nor the rows change, so the window shows whatever
            // it showed last time.
            if (hash.ContainsKey("SlotId"))
            {
                // Unboxing cast: the hash value must be a boxed int, otherwise this throws.
                skillSlot = (int)hash["SlotId"];
                RefreshAvailableSkill();
            }
        }
        public void RefreshAvailableSkill()
        {
            List<LoopItemData> skillDataList = new List<LoopItemData>();
            // FindAll returns a new list of the skills whose IsSelect is false. For example, 5
            // skills with 2 selected give 3 rows, and if every skill is selected the list is
            // empty.
            List<SkillInfo> availableSkill = User.Me.CurHero.SkillList.FindAll(delegate(SkillInfo skill) { return !skill.IsSelect; });
            for(int i=0;i<availableSkill.Count;i++)
            {
                SkillInfo skill = availableSkill[i];
                LoopItemData data = new SkillItemUI.SkillItemUIData(skill);
                skillDataList.Add(data);
            }
            // The scroll view is reset with the fresh data, and OnInitSkillData fills each visible
            // row from its data entry.
            skillLoopScrollView.CommonInitOrReset(skillDataList, OnInitSkillData);
        }
        void OnInitSkillData(LoopItemObject skillObj, LoopItemData itemData)
        {
            // The as cast gives null for any other data type, but RefreshAvailableSkill only adds
            // SkillItemUIData.
            SkillItemUI.SkillItemUIData data = itemData as SkillItemUI.SkillItemUIData;
            SkillItemUI skillUI =  skillObj.widget.GetComponent<SkillItemUI>();
            skillUI.SetSkillData(data.SkillData, skillSlot);
        }
    }
}
