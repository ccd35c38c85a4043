// Stand-in for UnityEngine.RenderTexture: the video's target texture, with no pixels to free.
namespace UnityEngine
{
    public class RenderTexture : Object
    {
        internal RenderTexture() { }
        public void Release() { }
    }
}
