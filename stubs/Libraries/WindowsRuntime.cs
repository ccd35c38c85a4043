// Stand-in for System.Runtime.InteropServices.WindowsRuntime, which exists in Unity's .NET
// Framework profile but not on .NET 5+. The game imports it and uses nothing, so the namespace
// only has to exist (an internal type makes the `using` compile elsewhere).
namespace System.Runtime.InteropServices.WindowsRuntime
{
    internal static class NamespaceMarker { }
}
