// Stand-in for the VisualNovelSystem package: imported by the game but unused, so the namespace
// only has to exist (an internal type makes `using VisualNovelSystem;` compile elsewhere).
namespace VisualNovelSystem
{
    internal static class NamespaceMarker { }
}
