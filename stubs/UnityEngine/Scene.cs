// Stand-in for the engine (Unity): scenes are builders that the player registers by name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<string, AsyncOperation>> pending = new List<KeyValuePair<string, AsyncOperation>>();
        static string active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Registers what the scene holds: a builder that creates its objects.</summary>
        public static void Register(string sceneName, Action builder)
        {
            builders[sceneName] = builder;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        public static void LoadScene(string sceneName)
        {
            LoadSceneAsync(sceneName);
        }

        /// <summary>
        /// Takes no mode, so each queued load replaces the previous scene, while Unity's overloads
        /// also accept LoadSceneMode.Additive.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!builders.ContainsKey(sceneName))
                throw new ArgumentException("Scene '" + sceneName + "' is not registered");
            AsyncOperation op = new AsyncOperation();
            pending.Add(new KeyValuePair<string, AsyncOperation>(sceneName, op));
            return op;
        }

        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                KeyValuePair<string, AsyncOperation> next = pending[0];
                pending.RemoveAt(0);
                Engine.UnloadScene();
                active = next.Key;
                builders[next.Key]();
                next.Value.Complete();
                sceneLoaded?.Invoke(new Scene { name = next.Key }, LoadSceneMode.Single);
            }
        }

        internal static void Reset()
        {
            pending.Clear();
            active = null;
        }
    }
}
