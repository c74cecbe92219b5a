// Stand-in for the engine (Unity): rendering, screen and movie parts, blank but keeping state.
namespace UnityEngine
{
    /// <summary>
    /// Nothing here draws, plays or sizes a real screen. Random.Range(float) never returns max,
    /// since NextDouble stays below 1, unlike Unity, whose float range includes max.
    /// </summary>
    public enum FullScreenMovieControlMode
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden
    }

    public static class Handheld
    {
        /// <summary>The last movie asked for; the movie itself ends at once.</summary>
        public static string LastMovie { get; private set; }

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            LastMovie = path;
            return true;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        public static float value
        {
            get { return (float)random.NextDouble(); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        [SerializeField]
        Color m_Color = Color.white;

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;

        public Sprite sprite;
    }
}
