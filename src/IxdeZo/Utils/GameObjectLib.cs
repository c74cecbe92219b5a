using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Utils
{
    /// <summary>
    /// A pool of objects loaded by name from the Resources folder LibPath. Apply hands out an
    /// active copy; Recycle hides it and keeps it for the next Apply of that name.
    /// </summary>
    public abstract class GameObjectLib<T> : MonoSingleton<T> where T : GameObjectLib<T>
    {
        protected abstract string LibPath { get; }

        private readonly Dictionary<string, List<GameObject>> _unused = new Dictionary<string, List<GameObject>>();

        public GameObject Apply(string name)
        {
            List<GameObject> list;
            if (!_unused.TryGetValue(name, out list))
            {
                list = new List<GameObject>();
                _unused[name] = list;
            }
            GameObject go;
            if (list.Count > 0)
            {
                go = list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
            }
            else
            {
                GameObject res = Resources.Load<GameObject>(LibPath + "/" + name);
                go = res != null ? Object.Instantiate(res) as GameObject : new GameObject();
            }
            go.name = name;
            go.SetActive(true);
            return go;
        }

        public void Recycle(string name, GameObject go)
        {
            go.SetActive(false);
            List<GameObject> list;
            if (!_unused.TryGetValue(name, out list))
            {
                list = new List<GameObject>();
                _unused[name] = list;
            }
            if (!list.Contains(go))
                list.Add(go);
        }
    }
}
