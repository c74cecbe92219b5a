using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// Marks a manager method that SingletonDataInitializer runs in the named phase ("Init",
    /// "LoadData", "NewHeroData" or "InitEventListener"). Each dependency names another marked
    /// method as "Namespace.Type.Method"; it runs first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class SingletonDataAttribute : Attribute
    {
        public string Phase { get; private set; }

        public string[] Dependencies { get; private set; }

        public SingletonDataAttribute(string phase, params string[] dependencies)
        {
            this.Phase = phase;
            this.Dependencies = dependencies ?? new string[0];
        }
    }
}
