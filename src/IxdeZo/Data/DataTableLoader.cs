using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Reads a data table shipped as a JSON text asset in Resources/Data: {"item": [row, ...]},
    /// the shape JsonHelper.LoadJson_ListFromAB reads from the bundle.
    /// </summary>
    public static class DataTableLoader
    {
        public const string DataFolder = "Data/";

        public static void LoadList<T>(string tableName, List<T> list)
        {
            list.Clear();
            TextAsset textAsset = Resources.Load<TextAsset>(DataFolder + tableName);
            if (textAsset == null)
            {
                Debug.LogError("Data table " + tableName + " is missing");
                return;
            }
            JsonData table = JsonMapper.ToObject(textAsset.text);
            if (!table.IsObject || !table.ContainsKey("item"))
            {
                return;
            }
            JsonData rows = table["item"];
            for (int i = 0; i < rows.Count; i++)
            {
                list.Add(JsonMapper.ToObject<T>(rows[i].ToJson()));
            }
        }

        public static JsonData LoadObject(string tableName)
        {
            TextAsset textAsset = Resources.Load<TextAsset>(DataFolder + tableName);
            if (textAsset == null)
            {
                Debug.LogError("Data table " + tableName + " is missing");
                return null;
            }
            return JsonMapper.ToObject(textAsset.text);
        }
    }
}
