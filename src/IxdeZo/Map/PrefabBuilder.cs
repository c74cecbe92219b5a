/*
 * Instantiates prefabs from Resources, naming each after its resource and parenting it under the
 * Transform set by Begin, optionally hidden from the hierarchy. The Begin settings stay in static
 * fields for every build until End. End clears only the parent, so the hide flag carries over
 * until the next Begin.
 */
using com.alriro.lib.core;
using UnityEngine;
using System;
using System.IO;
using Object = UnityEngine.Object;

namespace IxdeZo.Map
{
    public static class PrefabBuilder
    {
        private static Transform _parent;
        private static bool _hideHierarchy;

        public static void Begin(Transform parent=null,bool hideHierarchy=false)
        {
            _hideHierarchy = hideHierarchy;
            _parent = parent;
        }

        public static void End()
        {
            _parent = null;
        }

        public static GameObject Builder(string path, string name)
        {
            var res = Resources.Load<GameObject>(Path.Combine(path, name));
            var goObj = Object.Instantiate(res) as GameObject;
            goObj.name = name;
            goObj.transform.SetParent(_parent);
            if (_hideHierarchy)
                goObj.hideFlags = HideFlags.HideInHierarchy;
            return goObj;
        }

        public static T Builder<T>()
        {
            // The generic form reads the path and name from the type's PrefabAttribute. It returns
            // default when the type lacks that attribute, and otherwise returns the T component of
            // the new instance.
            var att = Attribute.GetCustomAttribute(typeof (T), typeof (PrefabAttribute)) as PrefabAttribute;
            if (att == null)
                return default (T);
            string p = Path.Combine(att.Path, att.Name);
            var res = Resources.Load<GameObject>(p);
            var goObj = Object.Instantiate(res) as GameObject;
            goObj.name = att.Name;
            goObj.transform.SetParent(_parent);
            if (_hideHierarchy)
                goObj.hideFlags = HideFlags.HideInHierarchy;
            return goObj.GetComponent<T>();
        }
    }
}
