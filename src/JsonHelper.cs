/*
 * Wraps the JsonFx JsonReader and JsonWriter and adds helpers that turn JSON arrays into lists.
 * LoadJson_ListFromAB reads a TextAsset from the asset bundle data and refills a list owned by the
 * caller from the objects under the "item" key. Each of those objects is converted to T on its
 * own.
 */
using System.Collections.Generic;
using IxdeZo.AB;
using FensaVel;
using Pathfinding.Serialization.JsonFx;
using UnityEngine;

public class JsonHelper
{

    public static void LoadJson_ListFromAB<T>(string assetName, List<T> list) where T : class
    {
        TextAsset textAsset = AssetBundleManager.Instance.AssetBundleData.LoadAsset<TextAsset>(assetName);
        // A missing asset returns before clearing, so the caller's list keeps its old contents.
        if (textAsset == null)
            return;

        if (list.Count != 0)
            list.Clear();

        var dict = Deserialize<Dictionary<string, object>>(textAsset.text);
        // Without an "item" key, the method returns with the list already cleared.
        if (!dict.ContainsKey("item"))
            return;

        // The "item" value must deserialize to an array of dictionaries; otherwise the as cast
        // gives null.
        Dictionary<string, object>[] source = dict["item"] as Dictionary<string, object>[];

        foreach (var i in source)
        {
            // Each entry has its own try, so one bad entry is logged and skipped while the rest
            // still load.
            try
            {
                list.Add(CoerceType<T>(i));
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);
            }
        }
    }

    public static List<T> JsonToClasses<T>(string json) where T : class
    {
        // The JSON must be an array; JsonToClass returns that same array without copying it into a
        // list.
        var result = Deserialize<T[]>(json);
        List<T> list = new List<T>();
        for (int i = 0; i < result.Length; i++)
        {
            list.Add(result[i]);
        }
        return list;
    }

    public static T[] JsonToClass<T>(string json) where T : class
    {
        return Deserialize<T[]>(json);
    }

    public static T CoerceType<T>(object value)
        where T : class
    {
        return JsonReader.CoerceType<T>(value);
    }

    public static string Serialize(object value)
    {
        return JsonWriter.Serialize(value);
    }

    public static T Deserialize<T>(string value)
        where T : class
    {
        return JsonReader.Deserialize<T>(value);
    }

    public static object Deserialize(string value)
    {
        return JsonReader.Deserialize(value);
    }


    public static object Deserialize(string value, System.Type type)
    {
        return JsonReader.Deserialize(value, type);
    }


    public static Dictionary<string, string> Json2Dictionary(string json)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // A parse failure logs the error and returns the empty dictionary created before the try.
        try
        {
            dic = Deserialize<Dictionary<string, string>>(json);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
        return dic;
    }
}
