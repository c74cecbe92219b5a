/*
 * Shows the battle settings popup, which lists five equipment-colour rows (white through gold) for
 * auto-sell. Each opening calls SetColor on every row, and that makes the row redraw its tick from
 * GameSetting. The rows write their own changes when clicked, so the window only binds colours and
 * closes.
 */
using UnityEngine;
using System.Collections;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class FightSettingPopupUI : MMUIBaseWindow
    {
        GameObject btn_close;
        GameObject btn_confirm;

        EquipSettingItemUI white;
        EquipSettingItemUI green;
        EquipSettingItemUI blue;
        EquipSettingItemUI purple;
        EquipSettingItemUI gold;

        public FightSettingPopupUI()
            : base()
        {
        }

        public override void LoadContent()
        {
            base.LoadContent();

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_confirm = MMUIHelper.FindDeepChild(gameObject, "btn_confirm").gameObject;
            white = MMUIHelper.FindDeepChild<EquipSettingItemUI>(gameObject, "white");
            green = MMUIHelper.FindDeepChild<EquipSettingItemUI>(gameObject, "green");
            blue = MMUIHelper.FindDeepChild<EquipSettingItemUI>(gameObject, "blue");
            purple = MMUIHelper.FindDeepChild<EquipSettingItemUI>(gameObject, "purple");
            gold = MMUIHelper.FindDeepChild<EquipSettingItemUI>(gameObject, "gold");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            // Confirm and close share ClosePage; changes were already written by each row's click.
            UIEventListener.Get(btn_confirm).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            RefreshUI();
        }

        /// <summary>
        /// 刷新UI
        /// </summary>
        public void RefreshUI()
        {
            // Each row must find its child in the scene under the matching name in LoadContent, or
            // SetColor here is called on a missing component.
            white.SetColor(EquipColor.White);
            green.SetColor(EquipColor.Green);
            blue.SetColor(EquipColor.Blue);
            purple.SetColor(EquipColor.Purple);
            gold.SetColor(EquipColor.Gold);
        }

        void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("FightSettingPopup");
        }
    }
}
