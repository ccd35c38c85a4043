// Stand-in for DOTween (namespace DG.Tweening): the game imports it but calls nothing in it, so
// the namespace only has to exist. An internal type is enough to make `using DG.Tweening;` compile
// in another assembly.
namespace DG.Tweening
{
    internal static class NamespaceMarker { }
}
