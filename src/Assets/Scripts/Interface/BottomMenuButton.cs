/*
 * Bottom menu tab that swaps between on and off visual groups as the pointer presses, leaves and
 * re-enters it, and fires OnClick on a left click. While IsSelected is true, press, release and
 * exit are ignored, enter does nothing and clicks are rejected, so a selected tab keeps its look
 * and cannot fire again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace CarParkingGame.Interface
{
	public class BottomMenuButton : MonoBehaviour,
		IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, 
		IPointerDownHandler, IPointerUpHandler
	{
		[SerializeField] private GameObject _onGroup;
		[SerializeField] private GameObject _offGroup;

		[HideInInspector] public Button.ButtonClickedEvent OnClick = new Button.ButtonClickedEvent();

		private bool _isPointerDown;

		public bool IsInteractable { get; set; }
		public bool IsSelected { get; set; }
		private bool IsActive 
		{
			get
			{
				return enabled && isActiveAndEnabled && gameObject.activeInHierarchy;
			}
		}

		public void Refresh(bool isOn)
		{
			_onGroup.SetActive(isOn);
			_offGroup.SetActive(!isOn);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if(eventData.button != PointerEventData.InputButton.Left ||
				!IsInteractable || !IsActive || IsSelected)
			{
				return;
			}

			OnClick.Invoke();
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			// Re-lights the tab only if a press recorded on it has not been released yet, so
			// dragging back in while still pressing restores the pressed look.
			if(_isPointerDown && !IsSelected)
			{
				Refresh(true);
			}
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			if(IsSelected)
			{
				return;
			}
			Refresh(false);
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			if(IsSelected)
			{
				return;
			}
			_isPointerDown = true;
			Refresh(true);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if(IsSelected)
			{
				return;
			}
			_isPointerDown = false;
			Refresh(false);
		}
	}
}
