// Stand-in for TextMeshPro (TMPro): the text labels and the input field.
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        /// <summary>
        /// Average glyph width at the default font size (36), in UI units.
        /// </summary>
        private const float CharWidth = 18f;

        public string text { get; set; } = string.Empty;

        /// <summary>
        /// The width the text needs on one line: an estimate from its length.
        /// </summary>
        public float preferredWidth
        {
            // Length times 18; TextMeshPro measures the real glyphs.
            get { return (text ?? string.Empty).Length * CharWidth; }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
    {
        [System.Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        public string text { get; set; } = string.Empty;

        /// <summary>Raised with the text when the user ends editing (the scene wires it).</summary>
        public SubmitEvent onEndEdit = new SubmitEvent();
    }
}
