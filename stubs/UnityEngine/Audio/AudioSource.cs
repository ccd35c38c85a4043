// Stand-in for UnityEngine.AudioSource: no sound is output (there is no device); it keeps the
// play state as Unity does (Play restarts the clip, a non-looping clip stops at its end, one-shots
// overlap and count as playing, a disabled or deactivated source stops).
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        float m_Volume = 1f;
        [NonSerialized] bool m_Playing;
        [NonSerialized] float m_Time;            // seconds into clip
        [NonSerialized] float m_OneShotLeft;     // seconds until the last one-shot ends
        [NonSerialized] int m_LastTick;
        static int s_Ticks;

        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public bool isPlaying => m_Playing || m_OneShotLeft > 0;

        public void Play()
        {
            if (!CanPlay()) return;
            m_Time = 0;
            m_Playing = clip != null;
        }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) { Debug.LogError("PlayOneShot was called with a null AudioClip."); return; }
            if (!CanPlay()) return;
            m_OneShotLeft = Math.Max(m_OneShotLeft, clip.length);
        }

        public void Stop() { m_Playing = false; m_Time = 0; m_OneShotLeft = 0; }

        bool CanPlay()
        {
            if (isActiveAndEnabled) { if (m_LastTick < s_Ticks) m_LastTick = s_Ticks; return true; }
            Debug.LogWarning("Can not play a disabled audio source");
            return false;
        }

        /// <summary>Called by the engine once a frame: moves the sounds on and stops the finished ones.</summary>
        internal static void EngineTick(float deltaTime)
        {
            int tick = ++s_Ticks;
            foreach (var s in Object.FindObjectsOfType<AudioSource>())
            {
                if (!s.isActiveAndEnabled) continue;
                if (s.m_LastTick != 0 && s.m_LastTick < tick - 1) s.Stop();   // was disabled or inactive
                s.m_LastTick = tick;
                s.m_OneShotLeft = Math.Max(0, s.m_OneShotLeft - deltaTime);
                if (!s.m_Playing) continue;
                float length = s.clip != null ? s.clip.length : 0;
                s.m_Time += deltaTime;
                if (s.m_Time < length) continue;
                if (s.loop && length > 0) s.m_Time %= length;
                else s.Stop();
            }
        }
    }
}
