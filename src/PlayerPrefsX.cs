using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.Data;

/// <summary>
/// Thin wrapper over PlayerPrefs. Only HasKey and the string getters and setters switch to
/// ObscuredPrefs when UniData.Instance.UseNewLoading is set, and DeleteKey then deletes from both;
/// every other method always reads and writes plain PlayerPrefs.
/// </summary>
public static class PlayerPrefsX
{
    /// <summary>
    /// 立即存档
    /// </summary>
    public static void Save()
    {
        // Writes pending values to disk now rather than waiting for Unity to do it on quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 清除所有存档数据
    /// </summary>
    public static void ResetAllData()
    {
        // Removes every plain PlayerPrefs entry, not only keys written through this class.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// 是否存在Key
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static bool HasKey(string key)
    {
        // With the flag on, only ObscuredPrefs is checked. That covers keys written by SetString,
        // but values from the other setters live in plain PlayerPrefs.
        if (UniData.Instance.UseNewLoading)
        {
            return ObscuredPrefs.HasKey(key);
        }

        return PlayerPrefs.HasKey(key);
    }

    /// <summary>
    /// 删除指定key
    /// </summary>
    /// <param name="key"></param>
    public static void DeleteKey(string key)
    {
        // Deletes from plain PlayerPrefs, and also from ObscuredPrefs when the flag is on.
        if (UniData.Instance.UseNewLoading)
        {
            ObscuredPrefs.DeleteKey(key);
        }

        PlayerPrefs.DeleteKey(key);
    }

    /// <summary>
    /// 设置bool值
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool SetBool(string key, bool value)
    {
        // Stored as int 1 or 0; both paths return true, so the result never signals failure.
        if (value)
        {
            PlayerPrefs.SetInt(key, 1);
            return true;
        }

        PlayerPrefs.SetInt(key, 0);
        return true;
    }

    /// <summary>
    /// 获取bool值
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static bool GetBool(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            int value = PlayerPrefs.GetInt(key);
            // Only exactly 1 reads as true; any other stored int, and a missing key, read as
            // false.
            var newValue = value == 1 ? true : false;
            return newValue;
        }

        return false;
    }

    /// <summary>
    /// 设置int
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// 获取int
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static int GetInt(string key)
    {
        // A missing key yields 0, the same as a stored 0.
        return PlayerPrefs.GetInt(key);
    }

    public static int GetInt(string key, int defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// 设置float
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }

    /// <summary>
    /// 获取float
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static float GetFloat(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }

    /// <summary>
    /// 设置string
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetString(string key, string value)
    {
        // With the flag on, the value exists only in ObscuredPrefs, so the array getters and other
        // plain PlayerPrefs reads will not see it.
        if (UniData.Instance.UseNewLoading)
        {
            ObscuredPrefs.SetString(key, value);
        }
        else
        {
            PlayerPrefs.SetString(key, value);
        }
    }

    /// <summary>
    /// 获取string
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetString(string key)
    {
        if (UniData.Instance.UseNewLoading)
        {
            return ObscuredPrefs.GetString(key);
        }
        else
        {
            return PlayerPrefs.GetString(key);
        }
    }

    /// <summary>
    /// 获取string
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue">默认值</param>
    /// <returns></returns>
    public static string GetString(string key, string defaultValue)
    {
        if (UniData.Instance.UseNewLoading)
        {
            // HasKey is checked in the same store the value is read from, so the default is used
            // only when that store lacks the key.
            return ObscuredPrefs.HasKey(key) ? ObscuredPrefs.GetString(key) : defaultValue;
        }

        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultValue;
    }



    /// <summary>
    /// 设置double
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetDouble(string key, double value)
    {
        // Stored as text in the current culture and read back with double.Parse under whatever
        // culture is current then. The two must match.
        string a = value.ToString();
        PlayerPrefs.SetString(key, a);
    }

    /// <summary>
    /// 获取double
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static double GetDouble(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string stringDouble = PlayerPrefs.GetString(key);
            // Throws FormatException if the stored text is not a number.
            var value = double.Parse(stringDouble);
            return value;
        }
        else
        {
            Debug.Log("key: " + key + "not found when get double");
            // double.MinValue marks a missing key, so callers must test for it rather than for 0.
            return double.MinValue;
        }
    }

    /// <summary>
    /// 获取double
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue">默认值</param>
    /// <returns></returns>
    public static double GetDouble(string key, double defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string stringDouble = PlayerPrefs.GetString(key);
            var value = double.Parse(stringDouble);
            return value;
        }

        Debug.Log("key: " + key + "not found when get double, return default value :" + defaultValue);
        return defaultValue;
    }
    
    /// <summary>
    /// 设置 Vector3
    /// </summary>
    /// <param name="key"></param>
    /// <param name="vector"></param>
    /// <returns></returns>
    public static bool SetVector3(string key, Vector3 vector)
    {
        // Saved as "x|y|z" through SetFloatArray, e.g. (1, 2.5, 0) becomes "1|2.5|0".
        return SetFloatArray(key, new float[] {vector.x, vector.y, vector.z});
    }

    /// <summary>
    /// 获取 Vector3
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static Vector3 GetVector3(string key)
    {
        float[] floatArray = GetFloatArray(key);

        // A missing key gives an empty array, so this returns Vector3.zero. Elements beyond the
        // third are ignored.
        if (floatArray.Length < 3)
        {
            return Vector3.zero;
        }

        return new Vector3(floatArray[0], floatArray[1], floatArray[2]);
    }

    /// <summary>
    /// 设置bool数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="boolArray"></param>
    public static bool SetBoolArray(string key, params bool[] boolArray)
    {
        // An empty array is refused and nothing is written, so the key keeps its old value or
        // stays missing.
        if (boolArray.Length == 0) return false;

        System.Text.StringBuilder writer = new System.Text.StringBuilder();
        for (int i = 0; i < boolArray.Length - 1; i++)
        {
            // Values are joined with '|' and no trailing separator, e.g. {true, false} becomes
            // "True|False".
            writer.Append(boolArray[i]).Append("|");
        }

        writer.Append(boolArray[boolArray.Length - 1]);


        try
        {
            PlayerPrefs.SetString(key, writer.ToString());
        }
        catch (System.Exception e)
        {
            // The exception is swallowed; false is the only signal.
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取bool数组
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static bool[] GetBoolArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string values = PlayerPrefs.GetString(key);
            string[] valueSplit = values.Split('|');

            bool[] result = new bool[valueSplit.Length];

            for (int i = 0; i < valueSplit.Length; i++)
            {
                // Convert.ToBoolean accepts "True" or "False" in any case and throws
                // FormatException on other text.
                result[i] = System.Convert.ToBoolean(valueSplit[i]);
            }

            return result;
        }

        // A missing key returns an empty array, never null.
        return new bool[0];
    }

    /// <summary>
    /// 获取bool数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <param name="defaultSize"></param>
    /// <returns></returns>
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetBoolArray(key);
        }

        // Defaults are built only when the key is missing. A stored array comes back with its own
        // length, which can differ from defaultSize.
        bool[] valueArr = new bool[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            valueArr[i] = defaultValue;
        }

        return valueArr;
    }

    /// <summary>
    /// 设置 int 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="intArray"></param>
    public static bool SetIntArray(string key, params int[] intArray)
    {
        if (intArray.Length == 0) return false;

        System.Text.StringBuilder writer = new System.Text.StringBuilder();

        for (int i = 0; i < intArray.Length - 1; i++)
        {
            // Example: {3, 10, 7} is stored as "3|10|7".
            writer.Append(intArray[i]).Append("|");
        }

        writer.Append(intArray[intArray.Length - 1]);

        try
        {
            PlayerPrefs.SetString(key, writer.ToString());
        }
        catch (System.Exception e)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获得 int 数组
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static int[] GetIntArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string values = PlayerPrefs.GetString(key);
            //按|分割
            string[] valueSplit = values.Split('|');
            //生成一个string同样大小的int数组
            int[] result = new int[valueSplit.Length];
            //转换成int

            for (int i = 0; i < valueSplit.Length; i++)
            {
                // Throws on any element that is not an int, including an empty piece.
                result[i] = System.Convert.ToInt32(valueSplit[i]);
            }

            return result;
        }

        Debug.Log("key not found when get int array");
        return new int[0];
    }

    /// <summary>
    /// 获得 int 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <param name="defaultSize"></param>
    /// <returns></returns>
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetIntArray(key);
        }

        int[] intArr = new int[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            intArr[i] = defaultValue;
        }

        return intArr;
    }

    /// <summary>
    /// 设置 float 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="floatArray"></param>
    public static bool SetFloatArray(string key, params float[] floatArray)
    {
        if (floatArray.Length == 0) return false;

        System.Text.StringBuilder writer = new System.Text.StringBuilder();
        for (int i = 0; i < floatArray.Length - 1; i++)
        {
            // float text uses the current culture, so it must be parsed back under the same
            // culture.
            writer.Append(floatArray[i]).Append("|");
        }

        writer.Append(floatArray[floatArray.Length - 1]);

        try
        {
            PlayerPrefs.SetString(key, writer.ToString());
        }
        catch (System.Exception e)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获得 float 数组
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static float[] GetFloatArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string values = PlayerPrefs.GetString(key);
            string[] valueSplit = values.Split('|');

            float[] result = new float[valueSplit.Length];

            for (int i = 0; i < valueSplit.Length; i++)
            {
                // Convert.ToSingle parses with the current culture.
                result[i] = System.Convert.ToSingle(valueSplit[i]);
            }

            return result;
        }

        return new float[0];
    }

    /// <summary>
    /// 获取 float 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <param name="defaultSize"></param>
    /// <returns></returns>
    public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetFloatArray(key);
        }

        float[] floatArr = new float[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            floatArr[i] = defaultValue;
        }

        return floatArr;
    }

    /// <summary>
    /// 设置 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="separator"></param>
    /// <param name="stringArray"></param>
    public static bool SetStringArray(string key, char separator, params string[] stringArray)
    {
        if (stringArray.Length == 0) return false;

        try
        {
            // An element containing the separator comes back as several elements. With '|',
            // {"a|b", "c"} reads back as {"a", "b", "c"}.
            PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));
        }
        catch (System.Exception e)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 设置 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="stringArray"></param>
    public static bool SetStringArray(string key, params string[] stringArray)
    {
        // Newline is the separator for every overload that does not take one.
        if (!SetStringArray(key, '\n', stringArray)) return false;

        return true;
    }

    /// <summary>
    /// 获得 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string[] GetStringArray(string key, char separator)
    {
        if (PlayerPrefs.HasKey(key))
        {
            // Must be read with the same separator it was written with.
            return PlayerPrefs.GetString(key).Split(separator);
        }

        return new string[0];
    }

    /// <summary>
    /// 获得 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string[] GetStringArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key).Split('\n');
        }

        return new string[0];
    }

    /// <summary>
    /// 获取 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="separator"></param>
    /// <param name="defaultValue"></param>
    /// <param name="defaultSize"></param>
    /// <returns></returns>
    public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key).Split(separator);
        }

        string[] stringArr = new string[defaultSize];
        for (int i = 0; i < defaultSize; i++)
        {
            stringArr[i] = defaultValue;
        }

        return stringArr;
    }

    /// <summary>
    /// 获取 string 数组
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <param name="defaultSize"></param>
    /// <returns></returns>
    public static string[] GetStringArray(string key, string defaultValue, int defaultSize)
    {
        return GetStringArray(key, '\n', defaultValue, defaultSize);
    }

    /// <summary>
    /// 设置 DateTime
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetDateTime(string key, System.DateTime value)
    {
        // Default ToString keeps only whole seconds and uses the current culture's format.
        // DateTimeKind is not kept.
        string d = value.ToString();
        PlayerPrefs.SetString(key, d);
    }

    /// <summary>
    /// 获取 DateTime
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static System.DateTime GetDateTime(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string strDateTime = PlayerPrefs.GetString(key);
            System.DateTime dateTime = System.DateTime.MinValue;
            
            // Unparsable text and a missing key both yield DateTime.MinValue, each with a
            // different log message.
            if (System.DateTime.TryParse(strDateTime,out dateTime))
                return dateTime;

            Debug.Log("Fail to get datetime by key : " + key);
            return System.DateTime.MinValue;
        }
        
        Debug.Log("key:" + key + " not found when get datetime");
        return System.DateTime.MinValue;
    }
}
