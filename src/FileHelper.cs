/*
 * Parses text assets and delimited strings into line arrays, int arrays and vectors, and joins int
 * arrays back into strings.
 */
using UnityEngine;
using System.Text;

public static class FileHelper
{

    /// <summary>
    /// 从text文件获取每行是一个元素的string[],第一行可能为注释行，根据需求裁掉
    /// </summary>
    /// <param name="resourceAsset">api：Resources.load<TextAsset>("文件名");</param>
    /// <returns></returns>
    public static string[] ReadTextByRow(TextAsset resourceAsset)
    {
        TextAsset textAsset = resourceAsset;
        if (textAsset != null)
        {
            // Removing carriage returns lets Windows line endings split like plain newlines. A
            // trailing newline still leaves an empty last element.
            string content = textAsset.text.Replace("\r", string.Empty);
            string[] lines = content.Split('\n');
            return lines;
        }
        return null;
    }

    //从数组得到字符串
    public static string GetStringFromIntArray(int[] array, string separator)
    {
        if (array.Length == 0)
        {
            Debug.Log("Empty array when builded to string");
            return string.Empty;
        }

        StringBuilder sb = new StringBuilder();

        // The loop stops before the last element, which is appended after it without a separator.
        // For example, [1,2,3] with ", " gives "1, 2, 3".
        for (int i = 0; i < array.Length - 1; i++)
        {
            sb.Append(array[i]);
            sb.Append(separator);
        }

        sb.Append(array[array.Length - 1]);
        return sb.ToString();
    }

    //从字符串中获取数组
    public static int[] GetIntArrayFromString(string text, string separator)
    {
        if (text == string.Empty)
        {
            Debug.Log("empty string when converting to int array");
            return new int[0];
        }

        // Only the first character of separator is used to split.
        var texts = text.Split(separator[0]);
        var data = new int[texts.Length];
        for (int i = 0; i < texts.Length; i++)
        {
            data[i] = System.Convert.ToInt32(texts[i]);
        }
        return data;
    }

    public static Vector3 GetVectorFromString(string key)
    {
        Vector3 vector = Vector3.zero;

        // Expects "x#y#z" with '.' decimals in any locale, so "1.5#0#-2" gives (1.5, 0, -2). Fewer
        // than three parts gives Vector3.zero, and extra parts are ignored.
        string[] vecs = key.Split('#');
        if (vecs.Length >= 3)
        {
            float x = float.Parse(vecs[0], System.Globalization.CultureInfo.InvariantCulture);
            float y = float.Parse(vecs[1], System.Globalization.CultureInfo.InvariantCulture);
            float z = float.Parse(vecs[2], System.Globalization.CultureInfo.InvariantCulture);
            vector = new Vector3(x, y, z);
        }

        return vector;
    }
}
