// Stand-ins for UnityEngine.RectTransform, RectTransformUtility and Canvas. There is no layout:
// a RectTransform's anchoredPosition is its local position in x and y (anchors and pivot at the
// parent's centre), and screen points are pixels of the virtual 1920x1080 screen.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        internal RectTransform() { }

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// The screen point in the rect's local units. Without a camera (an overlay canvas, whose
        /// world units are pixels) that is the offset from the rect's position; with one, the
        /// point is taken into the world through the camera first. Rotation is ignored.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint);
            Vector3 at = rect.position, scale = rect.lossyScale;
            localPoint = new Vector2(Div(world.x - at.x, scale.x), Div(world.y - at.y, scale.y));
            return true;
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }
}
