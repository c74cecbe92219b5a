/*
 * Opens the asset bundle at the path "Data" the first time AssetBundleData is read, and keeps it
 * on one shared instance, so every later caller gets that same bundle.
 */
using UnityEngine;

namespace IxdeZo.AB
{
    /// <summary>
    /// Holds the data bundle (the data tables) once it is opened.
    /// </summary>
    public class AssetBundleManager
    {
        public const string DataBundlePath = "Data";

        private static AssetBundleManager instance;

        public static AssetBundleManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AssetBundleManager();
                }
                return instance;
            }
        }

        private AssetBundle assetBundleData;

        public AssetBundle AssetBundleData
        {
            get
            {
                if (this.assetBundleData == null)
                {
                    // A failed load leaves the field null, so the next read tries to open the file
                    // again.
                    this.assetBundleData = AssetBundle.LoadFromFile(DataBundlePath);
                }
                return this.assetBundleData;
            }
        }
    }
}
