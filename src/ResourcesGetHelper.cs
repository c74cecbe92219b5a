using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads assets from Resources by path (either slash), keeping each one once loaded.
/// </summary>
public static class ResourcesGetHelper
{
    private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

    public static void Init()
    {
        cache.Clear();
    }

    public static Object GetResource(string path)
    {
        string key = path.Replace('\\', '/');
        Object asset;
        if (!cache.TryGetValue(key, out asset) || asset == null)
        {
            asset = Resources.Load(key);
            if (asset == null)
            {
                Debug.LogError("ResourcesGetHelper: no resource " + key);
            }
            cache[key] = asset;
        }
        return asset;
    }
}
