using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// Caption text for the boss challenge button states.
    /// </summary>
    public static class UILabelConfig
    {
        /// <summary>
        /// 准备挑战
        /// </summary>
        public static string READY_TO_CHALLENGE = "挑战BOSS";

        /// <summary>
        /// 正在挑战
        /// </summary>
        public static string CHALLENGING = "挑战中";
    }
}
