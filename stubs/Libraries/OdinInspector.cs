// Stand-in for Sirenix Odin Inspector's LabelText attribute: it only renames a field in the
// editor's inspector, so it has no behaviour here.
using System;

namespace Sirenix.OdinInspector
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class LabelTextAttribute : Attribute
    {
        public string Text;
        public LabelTextAttribute(string text) { Text = text; }
    }
}
