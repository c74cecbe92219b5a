// Stand-in for the CodeStage AntiCheat plug-in: ObscuredPrefs, kept in the engine's PlayerPrefs under keys of their own.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        // The real plug-in stores each entry under an encrypted key, so its entries never meet
        // plain PlayerPrefs entries of the same name; a prefix keeps them apart here.
        const string Prefix = "ObscuredPrefs.";

        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(Prefix + key);
        }

        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(Prefix + key);
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(Prefix + key, value);
        }

        public static string GetString(string key)
        {
            return PlayerPrefs.GetString(Prefix + key, "");
        }
    }
}
