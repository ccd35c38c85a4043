// Stand-in for UnityEngine.ParticleSystem: no particles, only whether it is playing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        [System.NonSerialized] bool m_Playing;

        public bool isPlaying => m_Playing;
        public void Play() => m_Playing = true;
        public void Stop() => m_Playing = false;
    }
}
