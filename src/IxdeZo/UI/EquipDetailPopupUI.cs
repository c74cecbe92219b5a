using System.Collections;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    /// <summary>
    /// One piece of equipment: icon, frame, coloured name, slot and description. From the bag it
    /// leads on to change, refine and the gems of its slot; from the store it only shows.
    /// </summary>
    public class EquipDetailPopupUI : MMUIBaseWindow
    {
        private GameObject btn_close;
        private GameObject btn_change;
        private GameObject btn_refine;
        private GameObject btn_jewel;
        private UISprite equipIcon;
        private UISprite equipFrame;
        private UILabel label_equipName;
        private UILabel label_equipPos;
        private UILabel label_equipDes;
        private EquipInfo thisEquipInfo;

        public override void LoadContent()
        {
            base.LoadContent();
            btn_close = this.gameObject.FindDeepChild("btn_close").gameObject;
            btn_change = this.gameObject.FindDeepChild("btn_change").gameObject;
            btn_refine = this.gameObject.FindDeepChild("btn_refine").gameObject;
            btn_jewel = this.gameObject.FindDeepChild("btn_jewel").gameObject;
            equipIcon = this.gameObject.FindDeepChild<UISprite>("equipIcon");
            equipFrame = equipIcon.gameObject.FindDeepChild<UISprite>("frame");
            label_equipName = this.gameObject.FindDeepChild<UILabel>("equipName");
            label_equipPos = this.gameObject.FindDeepChild<UILabel>("label_ePos");
            label_equipDes = this.gameObject.FindDeepChild<UILabel>("label_des");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();

            UIEventListener.Get(btn_close).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.CloseWindow("EquipDetailPopup");
            };
            // ChangeEquipItemUI closes this popup once a piece is put on.
            UIEventListener.Get(btn_change).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.OpenWindow("ChangeEquipPopup", MMUIHelper.Hash("EquipPosition", thisEquipInfo.EquipPosition.ToString()));
            };
            UIEventListener.Get(btn_refine).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.OpenWindow("RefinePopup", MMUIHelper.Hash("EquipInfo", thisEquipInfo));
            };
            UIEventListener.Get(btn_jewel).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.OpenWindow("JewelEquipDetailPopup", MMUIHelper.Hash("EquipPos", thisEquipInfo.EquipPosition));
            };
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            thisEquipInfo = hash["EquipInfo"] as EquipInfo;
            string fromWindow = hash["FromWindow"] as string;
            // Only a "Bag" origin leads on; the store's goods only show. The gems are those of the
            // slot's worn piece, so they need one worn there.
            btn_change.SetActive(fromWindow == "Bag");
            btn_refine.SetActive(fromWindow == "Bag");
            btn_jewel.SetActive(fromWindow == "Bag" && User.Me.CurHero.EquipedList[thisEquipInfo.EquipPosition] != null);
            RefreshUI();
        }

        private void RefreshUI()
        {
            equipIcon.spriteName = EquipUIUtil.GetEquipSpriteName(thisEquipInfo);
            equipFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisEquipInfo);
            label_equipName.text = MMUIHelper.BuildString("[", EquipUIUtil.GetColorString(thisEquipInfo.EquipColor), "]", thisEquipInfo.Name, "[-]");
            label_equipPos.text = EquipUIUtil.GetEquipPosString(thisEquipInfo);
            label_equipDes.text = thisEquipInfo.Description;
        }
    }
}
