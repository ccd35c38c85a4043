// Stand-in for Unity.VisualScripting: only the extension GameObject() (from its
// ComponentHolderProtocol), which gives a GameObject itself or a component's gameObject.
namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static UnityEngine.GameObject GameObject(this UnityEngine.Object uo) =>
            uo is UnityEngine.Component c ? c.gameObject : uo as UnityEngine.GameObject;
    }
}
