namespace IxdeZo.Utils
{
    /// <summary>
    /// Managers that name Singleton through IxdeZo.Utils share the one instance of the global
    /// Singleton&lt;T&gt;, so both spellings reach the same object.
    /// </summary>
    public class Singleton<T> where T : new()
    {
        public static T Instance
        {
            get { return global::Singleton<T>.Instance; }
        }

        public virtual void InitLocalData()
        {
        }

        public virtual void InitNewHeroData()
        {
        }

        public virtual void InitClassData()
        {
        }

        public virtual void InitEventListener()
        {
        }
    }
}
