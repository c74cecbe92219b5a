/*
 * In-fight window for team secret-area battles that reuses FightWindowUI's helpers to find and
 * register its three skill buttons. The quit button only calls PendingQuitSecret. The window
 * closes itself when a "QuitSecret" message arrives on the "Stage" channel, so closing waits for
 * that message rather than happening on the click.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class TeamFightWindowUI : MMUIBaseWindow
    {
        #region Field Defind

        private BtnSkillUI btn_skill1;
        private BtnSkillUI btn_skill2;
        private BtnSkillUI btn_skill3;
        GameObject btn_quit;

        #endregion

        public override void LoadContent()
        {
            base.LoadContent();
            // Indexes 0 to 2, so FindSkillButtons must return at least three buttons, in slot
            // order.
            BtnSkillUI[] buttons = FightWindowUI.FindSkillButtons(gameObject);
            btn_skill1 = buttons[0];
            btn_skill2 = buttons[1];
            btn_skill3 = buttons[2];
            btn_quit = MMUIHelper.FindDeepChild(gameObject, "btn_quit").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_quit).onClick = (GameObject button) => Singleton<SecretStageManager>.Instance.PendingQuitSecret();
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            // Paired with RemoveEventListener, which removes the same handler from the same
            // "Stage" channel.
            Singleton<MessageManager>.Instance.AddListener(EventHandler, "Stage");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Stage");
        }

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The three buttons are handed to FightWindowUI on every open, not only at
            // initialization.
            FightWindowUI.SetSkillButtons(new BtnSkillUI[] { btn_skill1, btn_skill2, btn_skill3 });
        }

        /// <summary>
        /// The team fight's window closes when the team leaves the realm.
        /// </summary>
        public void EventHandler(string key, System.Collections.Hashtable hash)
        {
            if (key == "QuitSecret")
            {
                Singleton<MMUIManager>.Instance.CloseWindow("TeamFightWindow");
            }
        }
    }
}
