// Stand-ins for UnityEngine.Renderer and SpriteRenderer: what is drawn and in which order, kept
// as plain state (nothing is drawn). Reading `material` gives this renderer its own copy, as in
// Unity, so a flash set on one fighter does not show on another.
using System;

namespace UnityEngine
{
    public enum SpriteMaskInteraction { None = 0, VisibleInsideMask = 1, VisibleOutsideMask = 2 }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        Material m_Material;
        [NonSerialized] Material m_Instance;

        public Material material
        {
            get
            {
                if (m_Instance == null || m_Material != m_Instance)
                {
                    m_Instance = m_Material == null ? new Material() : new Material(m_Material);
                    m_Instance.name = (m_Material == null ? "Default-Material" : m_Material.name) + " (Instance)";
                    m_Material = m_Instance;
                }
                return m_Instance;
            }
            set { m_Material = value; m_Instance = null; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        public SpriteMaskInteraction maskInteraction = SpriteMaskInteraction.None;

    }
}
