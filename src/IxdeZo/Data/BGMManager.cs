/*
 * Plays one background track at a time from Resources/Sound; the normal and boss themes loop, the
 * win tune plays once, and each start replaces the track before.
 */
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The fight's music: the normal theme, the boss theme and the win tune.
    /// </summary>
    public class BGMManager : MonoSingleton<BGMManager>
    {
        public string CurrentBGM;
        private AudioSource m_Source;

        private void Play(string clipName, bool loop)
        {
            // The source is added on first use and then reused, so every later call swaps the clip
            // on it.
            if (m_Source == null)
                m_Source = gameObject.AddComponent<AudioSource>();
            CurrentBGM = clipName;
            m_Source.clip = Resources.Load<AudioClip>("Sound/" + clipName);
            m_Source.loop = loop;
            m_Source.Play();
        }

        public void StartANormalBGM()
        {
            Play("NormalBGM", true);
        }

        public void StartABossBGM()
        {
            Play("BossBGM", true);
        }

        public void StartWinBGM()
        {
            Play("WinBGM", false);
        }
    }
}
