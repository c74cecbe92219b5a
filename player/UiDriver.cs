// What a person's eyes and fingers do: finds objects by path, prints the screen, clicks and types.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Player
{
    public static class UiDriver
    {
        /// <summary>The active object whose path ends with PATH (segments a/b/c), searched from the roots.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in Engine.Roots())
            {
                GameObject found = Find(root.transform, parts);
                if (found != null)
                    return found;
            }
            return null;
        }

        static GameObject Find(Transform t, string[] parts)
        {
            if (!t.gameObject.activeInHierarchy)
                return null;
            if (t.name == parts[0])
            {
                Transform hit = parts.Length == 1 ? t : t.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (hit != null && hit.gameObject.activeInHierarchy)
                    return hit.gameObject;
            }
            foreach (Transform child in t)
            {
                GameObject found = Find(child, parts);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void Click(GameObject go)
        {
            go.SendMessage("OnClick");
        }

        public static void Type(GameObject go, string text)
        {
            go.SendMessage("OnSubmit", text);
        }

        /// <summary>Every active object, indented two spaces a level, with what it shows.</summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in Engine.Roots())
                Show(root.transform, 0, sb);
            return sb.ToString();
        }

        static void Show(Transform t, int depth, StringBuilder sb)
        {
            if (!t.gameObject.activeSelf || (t.gameObject.hideFlags & HideFlags.HideInHierarchy) != 0)
                return;
            sb.Append(' ', depth * 2).Append(t.name);
            foreach (string part in Describe(t.gameObject))
                sb.Append(' ').Append(part);
            sb.Append('\n');
            foreach (Transform child in t)
                Show(child, depth + 1, sb);
        }

        static IEnumerable<string> Describe(GameObject go)
        {
            UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
            if (image != null)
                yield return "[image alpha=" + image.color.a.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "]";
        }
    }
}
