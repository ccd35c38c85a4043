// Stand-in for UnityEngine.AudioClip: a named sound of a given length, with no samples.
// The host makes them with AudioClip.CreateBlank.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        float m_Length;
        public float length => m_Length;

        internal AudioClip() { }

        /// <summary>Host factory: a silent clip of this name and length in seconds.</summary>
        internal static AudioClip CreateBlank(string name, float length) => new AudioClip { name = name, m_Length = length };
    }
}
