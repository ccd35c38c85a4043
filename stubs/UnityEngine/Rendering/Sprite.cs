// Stand-ins for UnityEngine.Sprite (a named image with no pixels; the host makes placeholders
// with Sprite.CreateBlank) and SpriteMask (which sprite masks the renderers inside it).
namespace UnityEngine
{
    public class Sprite : Object
    {
        internal Sprite() { }

        /// <summary>Host factory: a blank sprite with this name.</summary>
        internal static Sprite CreateBlank(string name) => new Sprite { name = name };
    }

    public class SpriteMask : Behaviour
    {
        public Sprite sprite;

    }
}
