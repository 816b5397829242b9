// Stand-in for Unity's UnityEngine.EventSystems: the base of the UI components, the pointer handler
// interfaces and the pointer event the host hands to them.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    /// <summary>
    /// One pointer (mouse button or finger) over the UI.
    /// </summary>
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public InputButton button { get; set; }

        public int pointerId { get; set; }

        public Vector2 position { get; set; }

        /// <summary>
        /// Movement since the last frame.
        /// </summary>
        public Vector2 delta { get; set; }
    }
}
