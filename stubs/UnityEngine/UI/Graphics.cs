// Stand-ins for UnityEngine.UI's Graphic, MaskableGraphic, Text and Image: what the UI would
// show, kept as plain state (nothing is drawn).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour { }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string m_Text = "";
        /// <summary>Never null: setting null gives "", as in Unity.</summary>
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
    }
}
