// Stand-ins for UnityEngine.Video.VideoPlayer and VideoClip: no decoding and no picture; a
// playing video's time runs on with real (unscaled) time, as Unity's default clock does, and the
// player stops at the end of a clip.
using System;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        double m_Length;
        public double length => m_Length;

        internal VideoClip() { }

        /// <summary>Host factory: a blank video of this name and length in seconds.</summary>
        internal static VideoClip CreateBlank(string name, double length) => new VideoClip { name = name, m_Length = length };
    }

    public class VideoPlayer : Behaviour
    {
        public VideoClip clip;
        public RenderTexture targetTexture;
        [NonSerialized] bool m_Playing;
        [NonSerialized] float m_StartedAt;

        public bool isPlaying => m_Playing && Elapsed < Length;
        public double time => m_Playing ? Math.Min(Elapsed, Length) : 0;

        double Elapsed => Time.unscaledTime - m_StartedAt;
        double Length => clip != null ? clip.length : 0;

        public void Play()
        {
            if (isPlaying || clip == null) return;
            m_Playing = true;
            m_StartedAt = Time.unscaledTime;
        }

        public void Stop() => m_Playing = false;
    }
}
