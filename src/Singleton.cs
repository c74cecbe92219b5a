/*
 * Lazily creates one shared T under a lock, for classes that are not components. The four Init
 * methods are empty virtual hooks, and the getter never calls them.
 */
using UnityEngine;

//非monobehavior的单例类
public class Singleton<T> where T : new()
{
    private static T _instance;
    private static readonly object _lock = new object();

    public static T Instance
    {
        get
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new T();
                }

                return _instance;
            }
        }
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
