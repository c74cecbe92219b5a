// Stand-in for the engine (Unity): audio. Silent, but a source remembers whether it plays.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds; 0 (a blank clip) when not known, and then it plays until stopped.</summary>
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        [SerializeField]
        AudioClip m_Clip;

        [SerializeField]
        float m_Volume = 1f;

        [SerializeField]
        bool m_Loop;

        public AudioClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = value; }
        }

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        /// <summary>True from Play until Stop, or until a clip of known length has played through.</summary>
        public bool isPlaying
        {
            get { return playing && clip != null && (loop || clip.length <= 0f || Time.time - startedAt < clip.length); }
        }

        public void Play()
        {
            playing = clip != null;
            startedAt = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }
}
