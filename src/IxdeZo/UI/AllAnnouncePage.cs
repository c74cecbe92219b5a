/*
 * Shows a two-line announcement panel. Awake caches the close button and both labels and makes the
 * close button hide the panel, after which SetContent writes the two texts.
 */
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp(GenFlag.No)]
    [XLua.Hotfix(HotfixFlag.Stateless)]
    public class AllAnnouncePage : MonoBehaviour
    {
        private GameObject btn_close;
        private UILabel label_text1;
        private UILabel label_text2;



        private void Awake()
        {
            LoadContent();

            UIEventListener.Get(btn_close).onClick = obj => { gameObject.SetActive(false); };

        }

        private void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            label_text1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_text1");
            label_text2 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_text2");

        }

        public void SetContent(string text1, string text2)
        {
            label_text1.text = text1;
            label_text2.text = text2;

        }
    }
}
