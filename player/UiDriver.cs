// What a person's eyes and fingers do: finds objects by path, prints the screen, clicks and types.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Player
{
    public static class UiDriver
    {
        /// <summary>
        /// The active object whose path ends with PATH (segments a/b/c), searched from the roots;
        /// PATH#N is the N-th such object (1 = the first, as without #).
        /// </summary>
        public static GameObject Find(string path)
        {
            int n = 1;
            int hash = path.LastIndexOf('#');
            if (hash > 0 && int.TryParse(path.Substring(hash + 1), out n))
                path = path.Substring(0, hash);
            string[] parts = path.Trim('/').Split('/');
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in Engine.Roots())
                Find(root.transform, parts, found, n);
            return n >= 1 && found.Count >= n ? found[n - 1] : null;
        }

        static void Find(Transform t, string[] parts, List<GameObject> found, int n)
        {
            if (!t.gameObject.activeInHierarchy || found.Count >= n)
                return;
            if (t.name == parts[0])
                Match(t, parts, 1, found);
            foreach (Transform child in t)
                Find(child, parts, found, n);
        }

        /// <summary>Every active object under t along parts[i..] (rows of one list each count).</summary>
        static void Match(Transform t, string[] parts, int i, List<GameObject> found)
        {
            if (i == parts.Length)
            {
                if (!found.Contains(t.gameObject))
                    found.Add(t.gameObject);
                return;
            }
            foreach (Transform child in t)
                if (child.name == parts[i] && child.gameObject.activeInHierarchy)
                    Match(child, parts, i + 1, found);
        }

        /// <summary>A tap on the object, as NGUI's camera delivers it.</summary>
        public static void Click(GameObject go)
        {
            UICamera.Click(go);
        }

        /// <summary>Types the text into the UIInput on (or under) the object and submits it.</summary>
        public static void Type(GameObject go, string text)
        {
            UIInput.Submit(go, text);
        }

        /// <summary>
        /// Every active object under the UI root (or, before there is one, under every root),
        /// then the fight's HUD under its own name, indented two spaces a level, with what it shows.
        /// </summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            List<GameObject> uiRoots = new List<GameObject>();
            foreach (UIRoot uiRoot in UIRoot.list)
                uiRoots.Add(uiRoot.gameObject);
            foreach (GameObject root in uiRoots.Count > 0 ? uiRoots : new List<GameObject>(Engine.Roots()))
                Show(root.transform, 0, sb);
            UHUD.UHUDLifeBar hud = Object.FindObjectOfType<UHUD.UHUDLifeBar>();
            if (uiRoots.Count > 0 && hud != null && hud.gameObject.activeInHierarchy)
                Show(hud.transform, 0, sb);
            return sb.Append('\n').ToString();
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
            UILabel label = go.GetComponent<UILabel>();
            if (label != null)
                yield return "[label \"" + label.text.Replace("\n", "\\n") + "\"]";
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
                yield return "[sprite " + sprite.spriteName + "]";
            UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
            if (text != null)
                yield return "[text \"" + (text.text ?? "").Replace("\n", "\\n") + "\"]";
            UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
            if (image != null)
                yield return "[image alpha=" + image.color.a.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "]";
        }
    }
}
