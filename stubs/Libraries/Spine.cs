// Stand-in for the Spine runtime (namespaces Spine and Spine.Unity): imported by the game but
// unused, so the namespaces only have to exist (an internal type makes `using` compile elsewhere).
namespace Spine
{
    internal static class NamespaceMarker { }
}

namespace Spine.Unity
{
    internal static class NamespaceMarker { }
}
