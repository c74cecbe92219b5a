/*
 * Popup for renaming the current hero at a price in diamonds. LoadContent finds the child
 * controls, OnInitialize wires the close and confirm buttons and subscribes EventHandler to "Data"
 * messages, and OnDestroy unsubscribes it. Opening the window, or a "ChangeName" message arriving
 * while it is visible, refreshes the price and the old name and clears the input. Confirm runs a
 * chain of checks and asks the account manager to change the name only when every check passes.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using UnityEngine;
namespace IxdeZo.UI
{
    public class ChangeNamePopup : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_go;
        UILabel label_old;
        UIInput name_input;
        UILabel label_price;
        public ChangeNamePopup()
        {

        }

        public void Register(string type)
        {
            // Adds EventHandler as a listener for the given message type; OnDestroy removes it
            // again for "Data", the type that OnInitialize passes.
            Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
        }
        public void Obsolete()
        {
        }
        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "ChangeName")
            {
                // A hidden popup skips the refresh; OnWindowOpen refreshes it when it is shown
                // again.
                if (gameObject.activeSelf == true)
                {
                    RefreshUI();
                }
            }
        }
        /// <summary>
        /// Uses the buttons found by LoadContent, so LoadContent must run first.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_go).onClick = ChangeName;
            Register("Data");
        }

        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Data");
        }

        public override void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
            label_old = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_old");
            name_input = MMUIHelper.FindDeepChild<UIInput>(gameObject, "name_input");
            label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }
        public void RefreshUI()
        {
            label_price.text = Singleton<CommonData>.Instance.ChangeNamePrice.ToString();
            label_old.text = "原昵称： " + User.Me.CurHero.UserHeroName;
            // The input starts empty so that old text does not carry over.
            name_input.value = string.Empty;
        }
        /// <summary>
        /// The checks run in order and stop at the first failure, each showing a short message:
        /// diamonds, JSON serialization, empty, unchanged, forbidden words, then printed width.
        /// </summary>
        void ChangeName(GameObject btn)
        {
            if (User.Me.CurHero.Diamond < Singleton<CommonData>.Instance.ChangeNamePrice)
            {
                MessageHelper.ShowShortMessage(new string[] { "钻石不足！" });
            }
            else
            {
                try
                {
                    // The result is discarded; only whether serializing throws matters, and a
                    // throw rejects the name.
                    JsonHelper.Serialize(name_input.value);
                }
                catch (System.Exception)
                {
                    MessageHelper.ShowShortMessage(new string[] { "名字中包含一些奇怪的字符，换一个吧~" });
                    return;
                }

                if (name_input.value == string.Empty)
                {
                    MessageHelper.ShowShortMessage(new string[] { "名字不能为空" });
                }
                else if (name_input.value == User.Me.CurHero.UserHeroName)
                {
                    MessageHelper.ShowShortMessage(new string[] { "名字未改变" });
                }
                else if (Singleton<RandomNameManager>.Instance.IsNameContainForbiddenWord(name_input.value))
                {
                    MessageHelper.ShowShortMessage(new string[] { "名字中包含敏感字符" });
                }
                else
                {
                    // Loads the input label's font settings into NGUIText, so the size measured
                    // next matches how the label prints the name.
                    name_input.label.UpdateNGUIText();
                    NGUIText.Update();

                    Vector2 size = NGUIText.CalculatePrintedSize(name_input.value);
                    // 输入框宽度限制167，当前显示文本宽度超过时进行提示
                    Debug.Log(size.x.ToString());
                    // A name wider than 167 units is refused; the limit is on measured width, not
                    // on character count.
                    if (size.x > 167)
                    {
                        MessageHelper.ShowShortMessage(new string[] { "这个名字太长了" });
                    }
                    else
                    {
                        // Diamonds are checked again before sending, and the request goes out with
                        // CRLF pairs removed.
                        if (User.Me.CurHero.Diamond >= Singleton<CommonData>.Instance.ChangeNamePrice)
                        {
                            string sTemp = name_input.value.Replace("\r\n", string.Empty);
                            Singleton<AccountManager>.Instance.AskForChangeName(sTemp);
                        }
                    }
                }
            }
        }
        void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow(this.gameObject.name);
        }
    }
}
