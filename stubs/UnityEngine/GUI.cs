// Stand-in for the engine (Unity): the immediate-mode GUI and gizmos. Nothing is drawn. The frame
// loop sends OnGUI once a frame, as a repaint event.
namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        Repaint = 7,
        Layout = 8
    }

    public class Event
    {
        static readonly Event repaint = new Event { type = EventType.Repaint };

        public EventType type { get; set; }

        /// <summary>The event being handled: the frame's repaint.</summary>
        public static Event current
        {
            get { return repaint; }
        }
    }

    public class GUIContent
    {
        public string text { get; set; }

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; } = 13;

        /// <summary>A plain measure: half the font size a character wide, 1.2 font sizes high.</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            int length = content == null || content.text == null ? 0 : content.text.Length;
            return new Vector2(length * fontSize * 0.5f, fontSize * 1.2f);
        }
    }

    public class GUISkin
    {
        public GUIStyle label { get; set; } = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static Color color { get; set; } = Color.white;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawIcon(Vector3 center, string name)
        {
        }
    }
}
