using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Reads lists of save rows out of the server's answers.
    /// </summary>
    public static class ServerDataHelper
    {
        /// <summary>
        /// The rows under the key (an array, or its text), or null when the key is absent or empty.
        /// </summary>
        public static List<T> LoadServerDataList<T>(JsonData data, string key) where T : class
        {
            if (data == null || !data.IsObject || !data.ContainsKey(key) || data[key] == null)
            {
                return null;
            }
            JsonData list = data[key];
            string text = list.IsString ? list.ToString() : list.ToJson();
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return JsonHelper.JsonToClasses<T>(text);
        }
    }

    public static class Extensions
    {
        public static bool ContainsKey(JsonData data, string key)
        {
            return data != null && data.IsObject && data.ContainsKey(key);
        }
    }
}
