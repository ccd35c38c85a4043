// Stand-in for UnityEngine.Material: a named set of shader properties, stored and read back
// (there is no shader). Unset properties read as 0 and clear.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

        internal Material() { }
        public Material(Material source)
        {
            name = source.name;
            foreach (var kv in source.m_Floats) m_Floats[kv.Key] = kv.Value;
            foreach (var kv in source.m_Colors) m_Colors[kv.Key] = kv.Value;
        }
        internal Material(string name) { this.name = name; }

        public void SetFloat(string name, float value) => m_Floats[name] = value;
        public float GetFloat(string name) => m_Floats.TryGetValue(name, out var v) ? v : 0f;
        public void SetColor(string name, Color value) => m_Colors[name] = value;
        public Color GetColor(string name) => m_Colors.TryGetValue(name, out var v) ? v : default;
    }
}
