// Stand-in for Unity's UnityEngine.UI canvas parts: CanvasScaler, GraphicRaycaster and the layout groups.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Defaults to 1280x720; Unity's CanvasScaler defaults to 800x600.
    /// </summary>
    public class CanvasScaler : UIBehaviour
    {
        /// <summary>
        /// The landscape phone resolution the UI is laid out for.
        /// </summary>
        public Vector2 referenceResolution { get; set; } = new Vector2(1280, 720);

        /// <summary>
        /// 0 scales with the width, 1 with the height.
        /// </summary>
        public float matchWidthOrHeight { get; set; }
    }

    /// <summary>
    /// Lets taps reach the UI under its canvas while enabled.
    /// </summary>
    public class GraphicRaycaster : UIBehaviour
    {
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
