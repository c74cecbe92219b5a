using System.Collections;
using System.Text;
using UnityEngine;

namespace FensaVel.UI
{
    /// <summary>
    /// Small helpers the windows share: deep search by name, hashtables from key/value pairs,
    /// string building and number display.
    /// </summary>
    public static class MMUIHelper
    {
        /// <summary>
        /// The first object named childName under go (go itself excluded), depth first; null when
        /// there is none. Inactive objects are searched too.
        /// </summary>
        public static Transform FindDeepChild(this GameObject go, string childName)
        {
            return FindDeepChild(go.transform, childName);
        }

        public static Transform FindDeepChild(Transform parent, string childName)
        {
            foreach (Transform child in parent)
            {
                if (child.name == childName)
                {
                    return child;
                }
                Transform found = FindDeepChild(child, childName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The T on the object named childName under go; null when the object or the component is
        /// missing.
        /// </summary>
        public static T FindDeepChild<T>(this GameObject go, string childName) where T : Component
        {
            Transform found = FindDeepChild(go.transform, childName);
            return found == null ? null : found.GetComponent<T>();
        }

        /// <summary>
        /// A Hashtable from keys and values in turn: Hash("content", text, "action_yes", action).
        /// </summary>
        public static Hashtable Hash(params object[] args)
        {
            Hashtable hash = new Hashtable();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                hash[args[i]] = args[i + 1];
            }
            return hash;
        }

        public static string BuildString(params object[] args)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object arg in args)
            {
                sb.Append(arg);
            }
            return sb.ToString();
        }

        public static void DestroyAllChildren(this Transform parent)
        {
            for (int i = parent.childCount - 1; i >= 0; i--)
            {
                GameObject child = parent.GetChild(i).gameObject;
                child.transform.SetParent(null);
                Object.Destroy(child);
            }
        }

        /// <summary>
        /// A number shortened for display: below 100000 as it is, then in K (thousands) and M
        /// (millions) with one decimal, e.g. 1234567 -> "1.2M".
        /// </summary>
        public static string GetSNDisplay(float number)
        {
            if (number >= 1000000f)
            {
                return (number / 1000000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "M";
            }
            if (number >= 100000f)
            {
                return (number / 1000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "K";
            }
            return ((long)number).ToString();
        }

        /// <summary>Puts go and everything under it on the layer.</summary>
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform child in go.transform)
            {
                SetLayer(child.gameObject, layer);
            }
        }

        /// <summary>The colour as NGUI's hex colour text, "rrggbb".</summary>
        public static string RGB2Hex(Color color)
        {
            int r = Mathf.RoundToInt(Mathf.Clamp01(color.r) * 255f);
            int g = Mathf.RoundToInt(Mathf.Clamp01(color.g) * 255f);
            int b = Mathf.RoundToInt(Mathf.Clamp01(color.b) * 255f);
            return r.ToString("x2") + g.ToString("x2") + b.ToString("x2");
        }
    }
}
