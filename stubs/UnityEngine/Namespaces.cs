// Stand-ins for the engine namespaces UnityEngine.Rendering, UnityEngine.Rendering.Universal
// (URP) and UnityEngine.Profiling: the game imports them and uses nothing in them, so they only
// have to exist (an internal type makes the `using` compile in another assembly).
namespace UnityEngine.Rendering
{
    internal static class NamespaceMarker { }
}

namespace UnityEngine.Rendering.Universal
{
    internal static class NamespaceMarker { }
}

namespace UnityEngine.Profiling
{
    internal static class NamespaceMarker { }
}
