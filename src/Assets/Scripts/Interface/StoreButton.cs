/*
 * Store button that slides in from a hidden position and raises its own OnClick event. Clicks
 * count only for the left button, while it is interactable and active. Setting IsInteractable
 * shows the disable overlays whenever the button is not interactable. Through ISmoothMoveUis it
 * supplies the move data, transform and duration that a smooth move uses.
 */
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class StoreButton : MonoBehaviour, ISmoothMoveUis, IPointerClickHandler
    {
        [SerializeField] private SmoothMoveData _smoothMoveData;
        [SerializeField] private GameObject[] _disableOverlays;

        private RectTransform _rectTrans;
        /// <summary>
        /// Defaults to false, so clicks are ignored until IsInteractable is set to true.
        /// </summary>
        private bool _isInteractable;


        [HideInInspector] public Button.ButtonClickedEvent OnClick = new Button.ButtonClickedEvent();


        private RectTransform RectTrans
        {
            get
            {
                // The RectTransform is fetched on first use and cached.
                return _rectTrans ?? (_rectTrans = GetComponent<RectTransform>());
            }
        }

        public bool IsInteractable
        {
            get
            {
                return _isInteractable;
            }
            set
            {
                _isInteractable = value;

                foreach (GameObject obj in _disableOverlays)
                {
                    obj.SetActive(!_isInteractable);
                }
            }
        }

        private bool IsActive
        {
            get
            {
                return enabled && isActiveAndEnabled && gameObject.activeInHierarchy;
            }
        }

        public SmoothMoveData SmoothMoveData
        {
            get { return _smoothMoveData; }
        }

        public RectTransform SmoothMoveTrans
        {
            get
            {
                return RectTrans;
            }
        }

        public float SmoothMoveDuration
        {
            get
            {
                // The move duration is fixed at 0.75 and is not read from the inspector.
                return 0.75f;
            }
        }


        public virtual void SmoothMoveInitialize()
        {
            // Positions are computed with a 50-unit horizontal offset, then the button is placed
            // at HiddenFrom so it starts out of view.
            SmoothMoveData.CalculatePositions(this.SmoothMoveTrans, new Vector2(50.0f, 0.0f));
            SmoothMoveTrans.anchoredPosition = SmoothMoveData.HiddenFrom;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsInteractable || !IsActive)
            {
                return;
            }

            OnClick.Invoke();
        }
    }
}
