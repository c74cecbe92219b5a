using UnityEngine;

namespace IxdeZo.Utils
{
    /// <summary>
    /// A library's list of assets: Head is the folder, each of Pathes a name in it.
    /// </summary>
    public class LibPathes : ScriptableObject
    {
        public string Head;
        public string[] Pathes;
    }
}
