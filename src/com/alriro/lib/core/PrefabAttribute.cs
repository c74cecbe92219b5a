using System;

namespace com.alriro.lib.core
{
    /// <summary>
    /// Names the prefab a component class is built from: Resources/Path/Name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrefabAttribute : Attribute
    {
        public string Name;
        public string Path;

        public PrefabAttribute(string name, string path)
        {
            Name = name;
            Path = path;
        }
    }
}
