// Stand-in for the engine (Unity): keyboard input, set by the player. Press(key) presses a key
// for the next frame; Hold(key, down) holds it down or lets it go.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> pressedAt = new Dictionary<KeyCode, int>();

        /// <summary>Presses the key for one frame: the next frame sees it down (and pressed).</summary>
        public static void Press(KeyCode key)
        {
            pressedAt[key] = Time.frameCount + 1;
        }

        /// <summary>Holds the key down from the next frame on, or lets it go.</summary>
        public static void Hold(KeyCode key, bool down)
        {
            if (down && held.Add(key))
                Press(key);
            else if (!down)
                held.Remove(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return pressedAt.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key) || GetKeyDown(key);
        }
    }
}
