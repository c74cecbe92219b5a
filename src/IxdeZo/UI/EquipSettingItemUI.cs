/*
 * One row in the equipment drop settings, tied to a single EquipColor, shows and toggles that
 * colour's auto-sell flag in GameSetting. SetColor has to run before the row refreshes or is
 * clicked, because both read the stored colour.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class EquipSettingItemUI : MonoBehaviour
    {
        GameObject tick;

        EquipColor thisColor;

        void Awake()
        {
            LoadContent();
        }

        void LoadContent()
        {
            tick = this.transform.FindChild("tick").gameObject;
        }

        public void SetColor(EquipColor color)
        {
            thisColor = color;

            RefreshUI();
        }

        void RefreshUI()
        {
            // The tick is visible when the stored value is false and hidden when it is true.
            bool flag = Singleton<GameSetting>.Instance.EquipAutoSellData[thisColor];
            if (flag) { tick.SetActive(false); } else { tick.SetActive(true); }
        }

        /// <summary>
        /// NGUI sends OnClick to this component; it flips the stored flag through SetDropSetting
        /// and updates the tick to match without reading the setting again.
        /// </summary>
        void OnClick()
        {
            bool flag = Singleton<GameSetting>.Instance.EquipAutoSellData[thisColor];
            if (flag)
            {
                Singleton<GameSetting>.Instance.SetDropSetting(thisColor, false);
                tick.SetActive(true);
            }
            else
            {
                Singleton<GameSetting>.Instance.SetDropSetting(thisColor, true);
                tick.SetActive(false);
            }
        }
    }
}
