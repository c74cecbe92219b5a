// Stand-in for the engine (Unity): asset bundles. A bundle is a folder under the Resources root;
// its assets load as Resources.Load does.
namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly string folder;

        AssetBundle(string folder)
        {
            this.folder = folder.Replace('\\', '/').TrimEnd('/');
            name = this.folder;
        }

        /// <summary>The path is the bundle's folder, relative to the Resources root.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            return new AssetBundle(path);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return Resources.Load<T>(folder.Length == 0 ? name : folder + "/" + name);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }
}
