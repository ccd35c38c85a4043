// Stand-in for UnityEngine.Gizmos: editor-only drawing, which does nothing here (there is no editor).
namespace UnityEngine
{
    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
