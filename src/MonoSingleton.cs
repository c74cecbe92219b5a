/*
 * Provides one component of each type T. Instance first looks for an existing object in the scene,
 * and if none is found it creates a persistent GameObject to host one. Subclasses hook setup
 * through OnInit, which runs from Awake, and teardown through OnDestroyBefore.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T _instance;

    private static object _lock = new object();

    static bool isDestory = false;

    public static T Instance
    {
        get
        {
            // Once the current instance is destroyed, Instance returns null for the rest of the
            // session, because this flag is never reset.
            if (isDestory)
            {
                return null;
            }

            if (_instance == null)
            {
                lock (_lock)
                {
                    _instance = (T)FindObjectOfType(typeof(T));

                    if (_instance == null)
                    {
                        // For example, T = DBHelper yields a GameObject named "_DBHelper".
                        _instance = new GameObject("_" + typeof(T).Name).AddComponent<T>();
                        DontDestroyOnLoad(_instance);
                    }
                }
            }

            return _instance;
        }
    }

    private void Awake()
    {
        OnInit();
    }

    protected virtual void OnInit()
    {
    }

    protected virtual void OnDestroyBefore()
    {
    }

    public void OnDestroy()
    {
        OnDestroyBefore();
        // Only the live instance clears the static fields; destroying a duplicate leaves them
        // alone.
        if (_instance == this)
        {
            isDestory = true;
            _instance = null;
        }
    }
}
