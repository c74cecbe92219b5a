using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One equipment slot of the hero detail: the piece worn at its position (or an empty slot).
    /// A click opens the change popup for the position; a click on its jewel sockets opens the
    /// jewels of the position.
    /// </summary>
    public class WearedEquipItemUI : MonoBehaviour
    {
        [SerializeField]
        private EquipPos equipPos;

        private UISprite icon;
        private UISprite frame;
        private UILabel label_level;
        private Transform jewelPanel;

        void Awake()
        {
            icon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "icon");
            frame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame");
            label_level = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_level");
            jewelPanel = MMUIHelper.FindDeepChild(gameObject, "jewelPanel");
            UIEventListener.Get(gameObject).onClick = go =>
            {
                MMUIManager.Instance.OpenWindow("ChangeEquipPopup", MMUIHelper.Hash("EquipPosition", equipPos.ToString()));
            };
            if (jewelPanel != null)
            {
                UIEventListener.Get(jewelPanel.gameObject).onClick = go =>
                {
                    if (User.Me.CurHero.EquipedList[equipPos] != null)
                    {
                        MMUIManager.Instance.OpenWindow("JewelEquipDetailPopup", MMUIHelper.Hash("EquipPos", equipPos));
                    }
                };
            }
        }

        public void SetEquipInfo()
        {
            EquipInfo equip = User.Me.CurHero.EquipedList[equipPos];
            if (equip == null)
            {
                icon.spriteName = string.Empty;
                frame.spriteName = "kuang_0";
                label_level.text = string.Empty;
                return;
            }
            icon.spriteName = EquipUIUtil.GetEquipSpriteName(equip);
            frame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(equip);
            label_level.text = "+" + User.Me.CurHero.PosRefineData[equipPos].CurLevel + " " + equip.Name;
        }
    }
}
