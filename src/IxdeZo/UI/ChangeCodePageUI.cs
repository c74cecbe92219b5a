/*
 * Second page where the player types a code and presses btn_get: Change sends the field's text to
 * EDActivityManager.SendChangeCode, then clears the field. RefreshUI, Start and Update do nothing.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class ChangeCodePageUI : FensaVel.UI.BaseSecondPage
    {

        private GameObject btn_get;
        private UIInput input_changeCode;

        public void LoadContent()
        {
            btn_get = MMUIHelper.FindDeepChild(gameObject, "btn_get").gameObject;
            input_changeCode = MMUIHelper.FindDeepChild<UIInput>(gameObject, "input_changeCode");
            label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        }
        
        void Awake()
        {
            LoadContent();
            UIEventListener.Get(btn_get).onClick = Change;
            ActivityTips = "输入兑换码可以领取相应奖励";
        }

        void Start()
        {

        }

        void Update()
        {

        }

        public override void RefreshUI()
        {

        }

        /// <summary>
        /// Sends the input value as it stands, empty text included, then clears it so the next
        /// entry starts blank.
        /// </summary>
        public void Change(GameObject btn)
        {
            EDActivityManager.Instance.SendChangeCode(input_changeCode.value);
            input_changeCode.value = string.Empty;
        }
    }
}
