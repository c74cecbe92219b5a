/*
 * Rules popup whose only behaviour is closing. LoadContent finds the close button, and
 * OnInitialize attaches a lambda that closes the window registered as "pvprulePopup".
 */
using FensaVel.UI;
using UnityEngine;
using FensaVel;
using IxdeZo;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class PvpRulePopup : MMUIBaseWindow {

        private GameObject btn_close;

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = (go) => {
				MMUIManager.Instance.CloseWindow("pvprulePopup");
			};
        }

        public override void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
        }
    }
}
