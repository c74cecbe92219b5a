/*
 * Shows a small popup with three shortcut buttons and a close button, where each shortcut opens
 * another screen and then closes this popup. The buttons are found by child name in LoadContent
 * and their click handlers are attached in OnInitialize. Every click then goes through JumpPage or
 * ClosePage.
 */
using System.Collections;
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class StrengthenPopup : MMUIBaseWindow
    {
        private GameObject btn_close;
        private GameObject btn_petCultvate;
        private GameObject btn_strengthenHero;
        private GameObject btn_genius;


        public override void LoadContent()
        {
            // Each lookup reads .gameObject on the result, so a missing child name fails here
            // instead of later, when the button is clicked.
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

            btn_petCultvate = MMUIHelper.FindDeepChild(gameObject, "btn_petCultvate").gameObject;
            btn_strengthenHero = MMUIHelper.FindDeepChild(gameObject, "btn_strengthenHero").gameObject;
            btn_genius = MMUIHelper.FindDeepChild(gameObject, "btn_genius").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();

            // Needs LoadContent to have run first, because the button fields are null until then.
            // The three shortcuts share one handler, which tells them apart by GameObject name.
            UIEventListener.Get(btn_petCultvate).onClick = JumpPage;
            UIEventListener.Get(btn_strengthenHero).onClick = JumpPage;
            UIEventListener.Get(btn_genius).onClick = JumpPage;
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
        }

        private void ClosePage(GameObject btn)
        {
            // Closes the window by its registered name, so this string must match the name the
            // popup was opened under.
            MMUIManager.Instance.CloseWindow("StrengthenPopup");
        }

        private void JumpPage(GameObject btn)
        {
            // These names must stay the same as the ones looked up in LoadContent. A button with
            // any other name skips every branch and only closes the popup.
            if (btn.name == "btn_petCultvate")
            {
                JumpHelper.JumpTo("PetCultivateWindow");
            }
            else if (btn.name == "btn_strengthenHero")
            {
                // The hero screen is opened directly through the window manager, not through
                // JumpHelper.
                MMUIManager.Instance.OpenWindow("HeroDetailWindow");
            }
            else if (btn.name == "btn_genius")
            {
                JumpHelper.JumpTo("GeniusWindow");
            }
            // Runs after every branch, so the popup closes once the target screen has been
            // requested. ClosePage does not use its argument.
            ClosePage(btn_close);
        }
    }
}
