/*
 * Lazily builds one shared T under a lock. A fresh T is created only to read its key. If a saved
 * preference exists under that key, the instance is replaced by the copy loaded through the
 * DBHelper singleton; otherwise it keeps its defaults.
 */
using UnityEngine;
using FensaVel.Helper;


namespace FensaVel
{
    public class SerializeSingleton<T> where T : class, ISerializeKey, new()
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
                        if (string.IsNullOrEmpty(_instance.key))
                        {
                            Debug.LogError("未指定序列化单例的键名");
                            return null;
                        }

                        if (PlayerPrefsX.HasKey(_instance.key))
                        {
                            _instance = MonoSingleton<DBHelper>.Instance.LoadPlayerPref<T>(_instance.key);
                        }
                    }

                    return _instance;
                }
            }
        }
    }
}
