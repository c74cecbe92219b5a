using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The main menu's fight tab: the hero's slotted skills, the stage's boss challenge, the fight
    /// settings, the stage map and the fast fight. It opens the team fight's window while the team
    /// is in the secret realm.
    /// </summary>
    public class FightWindowUI : MMUIBaseWindow
    {
        private BtnSkillUI[] btn_skills;
        private ChallengeBossStateUI challengeBossState;
        private GameObject btn_setting;
        private GameObject btn_map;
        private GameObject btn_fastFight;

        public override void LoadContent()
        {
            base.LoadContent();
            this.btn_skills = FindSkillButtons(this.gameObject);
            this.challengeBossState = MMUIHelper.FindDeepChild<ChallengeBossStateUI>(this.gameObject, "ChallengeBossState");
            this.btn_setting = MMUIHelper.FindDeepChild(this.gameObject, "btn_setting").gameObject;
            this.btn_map = MMUIHelper.FindDeepChild(this.gameObject, "btn_map").gameObject;
            this.btn_fastFight = MMUIHelper.FindDeepChild(this.gameObject, "btn_fastFight").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.btn_setting).onClick = (GameObject button) => Singleton<MMUIManager>.Instance.OpenWindow("FightSettingPopup");
            UIEventListener.Get(this.btn_map).onClick = (GameObject button) => Singleton<MMUIManager>.Instance.OpenWindow("BigMapWindow");
            UIEventListener.Get(this.btn_fastFight).onClick = (GameObject button) => JumpHelper.JumpTo("FastFightPopup");
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, "Stage");
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, "Data");
            Singleton<StageStateManager>.Instance.StageStateEvent += this.OnStageStateChange;
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Stage");
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
            Singleton<StageStateManager>.Instance.StageStateEvent -= this.OnStageStateChange;
        }

        /// <summary>
        /// In front alone: the map it opened closes on the way back.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            Singleton<MMUIManager>.Instance.CloseWindow("BigMapWindow");
            SetSkillButtons(this.btn_skills);
            this.challengeBossState.RefreshState();
        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "MonsterKilled")
            {
                this.challengeBossState.RefreshState();
                this.challengeBossState.ShakeKillLabel();
            }
            else if (key == "EquipSkill" || key == "StageStart")
            {
                // A new hero in the stage brings new skill data, so the buttons find theirs again.
                SetSkillButtons(this.btn_skills);
            }
            else if (key == "EnterSecret")
            {
                Singleton<MMUIManager>.Instance.OpenWindow("TeamFightWindow");
            }
        }

        private void OnStageStateChange(StageState state)
        {
            this.challengeBossState.RefreshState();
        }

        /// <summary>
        /// The three skill buttons of a fight window (btn_skill1 to btn_skill3).
        /// </summary>
        public static BtnSkillUI[] FindSkillButtons(GameObject window)
        {
            BtnSkillUI[] buttons = new BtnSkillUI[3];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = MMUIHelper.FindDeepChild<BtnSkillUI>(window, "btn_skill" + (i + 1));
            }
            return buttons;
        }

        /// <summary>
        /// Fills the buttons from the hero's slots 1 to 3; an empty slot hides its button.
        /// </summary>
        public static void SetSkillButtons(BtnSkillUI[] buttons)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].gameObject.SetActive(true);
                buttons[i].SetSkillInfo(User.Me.CurHero.SkillSlotInfo[i + 1]);
            }
        }
    }
}
