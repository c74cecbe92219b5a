/*
 * Runs the skill window, which shows the hero's three skill slots and current honour. LoadContent
 * finds the slot components and the buttons. OnInitialize wires the back, unlock and honour
 * buttons and subscribes to NewLogicManager. OnWindowOpen fills the slots, the honour label and
 * the unlock marker. While the window is active, "Data" messages for EquipSkill and GainSkill
 * refill the slots, and honour changes refresh the label, so changes made in popups show up
 * without reopening.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{ 
	public class SkillWindowUI : MMUIBaseWindow {
		GameObject btn_back;
        GameObject btn_unlockSkill;

		SelectedSkillUI selectedSkill1;
		SelectedSkillUI selectedSkill2;
		SelectedSkillUI selectedSkill3;

        UILabel label_curHonour;
        GameObject btn_addHonour;


        GameObject haveNew;

        public SkillWindowUI()
        {
        }

        /// <summary>
        /// NewLogicManager calls this. Only the skill key is handled; other keys are ignored.
        /// </summary>
        public void HandleNewLogicChange(string key)
        {
            if (key == "NewSkillLogicDataChange")
            {
                RefreshNewLogic();
            }
        }

        void RefreshNewLogic()
        {
            // The marker is reset before the check, so it goes away once SkillToUnlock is empty.
            haveNew.SetActive(false);
            if(NewLogicManager.Instance.HaveNewSkill && NewLogicManager.Instance.SkillToUnlock.Count > 0)
            {
                haveNew.SetActive(true);
            }
        }

        public override void LoadContent()
        {
            base.LoadContent();
            GameObject bottomBar = MMUIHelper.FindDeepChild(gameObject, "bottomBtn").gameObject;
            btn_back = MMUIHelper.FindDeepChild(bottomBar, "btn_back").gameObject;
            btn_unlockSkill = MMUIHelper.FindDeepChild(bottomBar, "btn_unlock").gameObject;

            GameObject skillPanel = MMUIHelper.FindDeepChild(gameObject, "skillPanel").gameObject;
            selectedSkill1 = MMUIHelper.FindDeepChild<SelectedSkillUI>(skillPanel, "skill1");
            selectedSkill2 = MMUIHelper.FindDeepChild<SelectedSkillUI>(skillPanel, "skill2");
            selectedSkill3 = MMUIHelper.FindDeepChild<SelectedSkillUI>(skillPanel, "skill3");

            GameObject honourBg = MMUIHelper.FindDeepChild(gameObject, "honourBg").gameObject;
            label_curHonour = MMUIHelper.FindDeepChild<UILabel>(honourBg, "label_honour");
            btn_addHonour = MMUIHelper.FindDeepChild(honourBg, "btn_honour").gameObject;

            haveNew = MMUIHelper.FindDeepChild(btn_unlockSkill, "haveNew").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();

            NewLogicManager.Instance.NewLogicEvent += HandleNewLogicChange;

            // Back closes this window and then opens HeroDetailWindow.
            UIEventListener.Get(btn_back).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.CloseWindow("SkillWindow");
                MMUIManager.Instance.OpenWindow("HeroDetailWindow");
                
            };
            UIEventListener.Get(btn_unlockSkill).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.OpenWindow("UnlockSkillPopup");
            };

            UIEventListener.Get(btn_addHonour).onClick = delegate(GameObject btn)
            {
                MMUIManager.Instance.OpenWindow("HonourTipsPopup");
            };
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            // The handler is registered on the "Data" channel; RemoveEventListener drops the same
            // handler and channel pair.
            MessageManager.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            SetSelectSkillInfo();
            RefreshWindowUI();
            RefreshNewLogic();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Removes the subscription that OnInitialize made.
            NewLogicManager.Instance.NewLogicEvent -= HandleNewLogicChange;
        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "EquipSkill")
            {
                // Slot refreshes are skipped while the window object is inactive, and OnWindowOpen
                // refills the slots on the next open. Honour changes refresh the label even when
                // the window is inactive.
                if (gameObject.activeSelf)
                {
                    SetSelectSkillInfo();
                }
            }
            if (key == "GainSkill")
            {
                if (gameObject.activeSelf)
                {
                    SetSelectSkillInfo();
                }
            }

            if (key == "CurrentHonourChange" || key == "TotalHonourChange")
            {
                RefreshWindowUI();
            }
        }

        public void SetSelectSkillInfo()
        {
            // SkillSlotInfo is indexed from 1. For example, when UnlockedSkillSlotNum is 2, slots
            // 1 and 2 get their skills (a null skill shows the empty page) and slot 3 is locked.
            // Any count other than 1 or 2, including 0, falls through and unlocks all three slots.
            if (User.Me.CurHero.UnlockedSkillSlotNum == 1)
            {
                selectedSkill1.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[1]);
                selectedSkill2.SetLocked();
                selectedSkill3.SetLocked();
            }
            else if(User.Me.CurHero.UnlockedSkillSlotNum == 2)
            {
                selectedSkill1.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[1]);
                selectedSkill2.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[2]);
                selectedSkill3.SetLocked();
            }
            else
            {
                selectedSkill1.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[1]);
                selectedSkill2.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[2]);
                selectedSkill3.SetSkillInfo(User.Me.CurHero.SkillSlotInfo[3]);
            }
        }

        public void RefreshWindowUI()
        {
            label_curHonour.text = User.Me.CurHero.CurrentHonour.ToString();
        }
	}
}
