using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// View lookups for the windows opened through TELSAFENManager.
    /// </summary>
    public static class TELSAFENHelper
    {
        /// <summary>
        /// The first object named childName anywhere under go, or null.
        /// </summary>
        public static Transform FindDeepChild(GameObject go, string childName)
        {
            return MMUIHelper.FindDeepChild(go.transform, childName);
        }
    }
}
