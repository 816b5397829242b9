// Stand-in for Unity's UnityEngine.UI graphics: Graphic and Image (no drawing, only their state).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        /// <summary>
        /// The filled part, 0..1.
        /// </summary>
        public float fillAmount { get; set; } = 1f;
    }
}
