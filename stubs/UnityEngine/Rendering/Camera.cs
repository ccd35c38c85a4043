// Stand-in for UnityEngine.Camera: an orthographic camera looking down +z at a fixed virtual
// screen of 1920x1080 pixels (Screen), with Camera.main and ScreenToWorldPoint. Nothing is drawn.
namespace UnityEngine
{
    /// <summary>The virtual screen that screen coordinates refer to (not Unity's public Screen API).</summary>
    internal static class Screen
    {
        internal const int width = 1920, height = 1080;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The first enabled camera on an active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (var c in FindObjectsOfType<Camera>())
                    if (c.enabled && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        /// <summary>Pixels to world units: centre of the screen is the camera's position; z is the distance in front of it.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            Vector3 cam = transform.position;
            return new Vector3(cam.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                               cam.y + (position.y - Screen.height / 2f) * unitsPerPixel,
                               cam.z + position.z);
        }
    }
}
