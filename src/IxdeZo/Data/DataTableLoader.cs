using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// Reads a settings table shipped as a JSON text asset in Resources/Data (the row tables go
    /// through JsonHelper.LoadJson_ListFromAB).
    /// </summary>
    public static class DataTableLoader
    {
        public const string DataFolder = "Data/";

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
