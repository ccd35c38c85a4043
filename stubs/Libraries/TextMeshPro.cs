// Stand-in for the TextMeshPro package (namespace TMPro): TMP_Text and TextMeshProUGUI, the text a
// UI label would show (nothing is drawn).
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        public virtual string text { get; set; }
    }

    public class TextMeshProUGUI : TMP_Text { }
}
