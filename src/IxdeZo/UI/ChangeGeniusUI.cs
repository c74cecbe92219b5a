/*
 * Shows a single genius with icon, name and level, description and a choose button.
 * SetThisGeniusInfo stores the genius and redraws it. RefreshUI picks the button label and click
 * handler according to whether the genius is equipped.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.UI
{
    public class ChangeGeniusUI : MonoBehaviour
    {
        /// <summary>
        /// Loop-list payload wrapping one genius for a scroll-view row.
        /// </summary>
        public class ChooseGeniusData : LoopItemData
        {
            public GeniusInfo theGenius;
            public ChooseGeniusData(GeniusInfo gData)
            {
                theGenius = gData;
            }
        }

        private UISprite GeniusIcon;
        private UILabel name;
        private UILabel label_des;
        private GameObject btn_choose;
        private UILabel label_choose;

        private GeniusInfo ThisGeniusInfo;

        private void Awake()
        {
            LoadContent();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        private void LoadContent()
        {
            GeniusIcon = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "GeniusIcon");
            name = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "name");
            label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
            btn_choose = MMUIHelper.FindDeepChild(gameObject, "btn_choose").gameObject;
            label_choose = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_choose");
        }

        /// <summary>
        /// The genius must not be null, since RefreshUI reads its fields directly.
        /// </summary>
        public void SetThisGeniusInfo(GeniusInfo genius)
        {
            ThisGeniusInfo = genius;
            RefreshUI();
        }

        private void RefreshUI()
        {
            GeniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(this.ThisGeniusInfo);
            // Unlike the other genius views, the level suffix here is a fixed literal rather than
            // a localized string.
            name.text = MMUIHelper.BuildString(this.ThisGeniusInfo.Name, "  ", ThisGeniusInfo.CurrentLevel, "阶");
            label_des.text = ThisGeniusInfo.GeniusDisplayDes;
            // The click handler is reassigned on every refresh, so a change in equipped state
            // swaps the handler instead of stacking a second one.
            if (this.ThisGeniusInfo.IsEquiped)
            {
                UIEventListener.Get(btn_choose).onClick = UnloadGenius;
                label_choose.text = Localization.Get("unload");
            }
            else
            {
                UIEventListener.Get(btn_choose).onClick = ChooseGenius;
                label_choose.text = Localization.Get("change");
            }
        }

        private void ChooseGenius(GameObject btn)
        {
            
        }
        private void UnloadGenius(GameObject btn)
        {
        }
    }
}
