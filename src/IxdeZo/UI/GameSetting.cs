using System.Collections.Generic;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The player's settings: which equipment grades are sold as they drop, kept in the player prefs.
    /// </summary>
    public class GameSetting : Singleton<GameSetting>
    {
        private const string AutoSellKey = "GameSetting_AutoSell_";

        public Dictionary<EquipColor, bool> EquipAutoSellData = new Dictionary<EquipColor, bool>();

        public GameSetting()
        {
            foreach (EquipColor color in System.Enum.GetValues(typeof(EquipColor)))
            {
                this.EquipAutoSellData[color] = PlayerPrefs.GetInt(AutoSellKey + color, 0) == 1;
            }
        }

        public void SetDropSetting(EquipColor color, bool autoSell)
        {
            this.EquipAutoSellData[color] = autoSell;
            PlayerPrefs.SetInt(AutoSellKey + color, autoSell ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
}
