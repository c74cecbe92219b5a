// Stand-in for the DOTween plug-in: the object whose Update advances every running tween (DOTween's own manager object).
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        static readonly List<Tween> running = new List<Tween>();

        internal static T Start<T>(T tween) where T : Tween
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenRunner>();
            }
            running.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (Tween tween in running.ToArray())
            {
                bool ended;
                try
                {
                    ended = tween.Step(Time.deltaTime);
                }
                catch (System.Exception e)
                {
                    tween.killed = true;
                    ended = true;
                    Debug.LogException(e);
                }
                if (ended)
                    running.Remove(tween);
            }
        }
    }
}
