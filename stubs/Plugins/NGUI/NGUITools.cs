// Stand-in for the NGUI plug-in: helper functions, text measuring, localization and lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>Helpers for making and removing UI objects.</summary>
public static class NGUITools
{
    /// <summary>
    /// Uses System.Random rather than UnityEngine.Random, which NGUI's RandomRange calls, so
    /// seeding Unity's random generator has no effect on the numbers returned here.
    /// </summary>
    static readonly System.Random random = new System.Random();

    /// <summary>A random integer from min to max, both included.</summary>
    public static int RandomRange(int min, int max)
    {
        if (min == max)
            return min;
        return random.Next(min, max + 1);
    }

    /// <summary>A new empty object under parent, with its local transform reset.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject("GameObject");
        if (parent != null)
        {
            Reset(go.transform, parent.transform);
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>A copy of prefab under parent, with its local transform reset.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        if (prefab != null)
            go.name = prefab.name;
        if (parent != null)
        {
            Reset(go.transform, parent.transform);
            go.layer = parent.layer;
        }
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    static void Reset(Transform t, Transform parent)
    {
        t.SetParent(parent, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
            go.SetActive(state);
    }

    /// <summary>Destroys obj; a game object leaves its parent at once, as NGUI does.</summary>
    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj == null)
            return;
        GameObject go = obj as GameObject;
        if (go != null)
            go.transform.SetParent(null);
        // This always calls Object.Destroy, even outside play mode; NGUI's Destroy uses
        // DestroyImmediate when the application is not playing.
        UnityEngine.Object.Destroy(obj);
    }

    public static void DestroyImmediate(UnityEngine.Object obj)
    {
        if (obj != null)
            UnityEngine.Object.DestroyImmediate(obj);
    }

    public static void DestroyChildren(Transform t)
    {
        while (t.childCount > 0)
            Destroy(t.GetChild(0).gameObject);
    }
}

/// <summary>
/// Text measuring with the settings of the last label readied. Plain: each wide character is
/// fontSize across, each narrow one half of it; colour markup takes no room.
/// </summary>
public static class NGUIText
{
    public static int fontSize = 16;
    public static int regionWidth = 1000000;
    public static int regionHeight = 1000000;
    public static float spacingX;
    public static float spacingY;

    public static void Update()
    {
        Update(true);
    }

    /// <summary>
    /// The body is empty in this stub, while NGUI's Update works out the final font size and
    /// readies the font; measuring here never depends on it.
    /// </summary>
    public static void Update(bool request)
    {
    }

    /// <summary>Removes [rrggbb], [-], [b] style markup.</summary>
    public static string StripSymbols(string text)
    {
        if (text == null)
            return null;
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '[')
            {
                int close = text.IndexOf(']', i + 1);
                // Only markup of up to eight characters between the brackets is removed, so a
                // [url=...] opening stays in the text here, while NGUI removes it along with the
                // closing [/url].
                if (close > i && close - i <= 9 && IsMarkup(text.Substring(i + 1, close - i - 1)))
                {
                    i = close;
                    continue;
                }
            }
            sb.Append(text[i]);
        }
        return sb.ToString();
    }

    static bool IsMarkup(string inner)
    {
        switch (inner)
        {
            case "-":
            case "b":
            case "/b":
            case "i":
            case "/i":
            case "u":
            case "/u":
            case "s":
            case "/s":
            case "sub":
            case "/sub":
            case "sup":
            case "/sup":
            case "c":
            case "/c":
            case "/url":
                return true;
        }
        if (inner.Length != 6 && inner.Length != 8)
            return false;
        foreach (char c in inner)
            if (!Uri.IsHexDigit(c))
                return false;
        return true;
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text))
            return Vector2.zero;
        string[] lines = StripSymbols(text).Split('\n');
        float widest = 0f;
        foreach (string line in lines)
        {
            float w = 0f;
            foreach (char c in line)
                w += (c < 0x2E80 ? fontSize * 0.5f : fontSize) + spacingX;
            widest = Mathf.Max(widest, w);
        }
        return new Vector2(widest, lines.Length * (fontSize + spacingY));
    }
}

/// <summary>
/// Texts by key from the text asset Resources/Localization (csv: a "KEY,Language..." header, then
/// key,value lines; a value with commas is quoted). A missing key gives the key itself.
/// </summary>
public static class Localization
{
    static Dictionary<string, string> mDictionary;
    static string mLanguage;

    public static string language
    {
        get
        {
            if (mLanguage == null)
                mLanguage = PlayerPrefs.GetString("Language", "");
            return mLanguage;
        }
        set
        {
            mLanguage = value;
            PlayerPrefs.SetString("Language", value);
            mDictionary = null;
        }
    }

    static void Load()
    {
        mDictionary = new Dictionary<string, string>();
        TextAsset asset = Resources.Load<TextAsset>("Localization");
        if (asset == null)
            return;
        string[] lines = asset.text.Replace("\r\n", "\n").Split('\n');
        int column = 1;
        int first = 0;
        if (lines.Length > 0 && lines[0].StartsWith("KEY,", StringComparison.Ordinal))
        {
            List<string> header = SplitCsv(lines[0]);
            int found = header.IndexOf(language);
            if (found > 0)
                column = found;
            first = 1;
        }
        for (int i = first; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
                continue;
            List<string> cells = SplitCsv(lines[i]);
            if (cells.Count > column && cells[0].Length > 0)
                mDictionary[cells[0]] = cells[column].Replace("\\n", "\n");
        }
    }

    static List<string> SplitCsv(string line)
    {
        List<string> cells = new List<string>();
        StringBuilder sb = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (quoted)
            {
                if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    sb.Append('"');
                    i++;
                }
                else if (c == '"')
                    quoted = false;
                else
                    sb.Append(c);
            }
            else if (c == '"')
                quoted = true;
            else if (c == ',')
            {
                cells.Add(sb.ToString());
                sb.Clear();
            }
            else
                sb.Append(c);
        }
        cells.Add(sb.ToString());
        return cells;
    }

    public static bool Exists(string key)
    {
        if (mDictionary == null)
            Load();
        return key != null && mDictionary.ContainsKey(key);
    }

    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key))
            return null;
        if (mDictionary == null)
            Load();
        string value;
        return mDictionary.TryGetValue(key, out value) ? value : key;
    }
}

/// <summary>A growable list that exposes its buffer, as NGUI's own list does.</summary>
public class BetterList<T> : IEnumerable<T>
{
    /// <summary>
    /// This stub starts with room for eight items, while NGUI's BetterList starts with a null
    /// buffer and allocates it on the first Add.
    /// </summary>
    public T[] buffer = new T[8];
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (size == buffer.Length)
            Array.Resize(ref buffer, buffer.Length * 2);
        buffer[size++] = item;
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    public int IndexOf(T item)
    {
        return Array.IndexOf(buffer, item, 0, size);
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0)
            return false;
        RemoveAt(i);
        return true;
    }

    /// <summary>
    /// There is no range check here: NGUI's BetterList does nothing for an index outside 0 to
    /// size-1, while this one lowers size first and then Array.Copy throws.
    /// </summary>
    public void RemoveAt(int index)
    {
        size--;
        Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    public void Clear()
    {
        Array.Clear(buffer, 0, size);
        size = 0;
    }

    public T[] ToArray()
    {
        T[] copy = new T[size];
        Array.Copy(buffer, copy, size);
        return copy;
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; i++)
            yield return buffer[i];
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
