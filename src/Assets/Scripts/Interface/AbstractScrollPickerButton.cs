/*
 * Base for a selectable tile in a scrollable picker. Initialize places the tile under a parent and
 * shows a lock overlay when the item is not bought, RefreshBought updates that overlay later, and
 * each pointer click is forwarded to the subclass's OnClick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace CarParkingGame.Interface
{
	public abstract class AbstractScrollPickerButton : MonoBehaviour, IPointerClickHandler
	{
		[SerializeField] private Image _image;
		[SerializeField] private GameObject _gameObject;
		[SerializeField] private RectTransform _transform;
		[SerializeField] private GameObject _lock;

		public int Id { get; private set; } //object id
		public Image Image { get { return _image; } }
		public RectTransform RectTransform { get { return _transform; } }

		public virtual void Initialize(int id, RectTransform parent, bool bought)
		{
			Id = id;
			_transform.SetParent(parent);
			_gameObject.SetActive(true);
			_lock.SetActive(!bought);
			// Position and scale are reset after SetParent, so the tile starts at the parent's
			// origin with unit scale whatever its prefab held.
			_transform.localPosition = Vector3.zero;
			_transform.localScale = Vector3.one;
		}

		public virtual void SetImageColor(Color color)
		{
			Image.color = color;
		}

		public virtual void SetImage(Sprite sprite)
		{
			Image.sprite = sprite;
		}

		public void RefreshBought(bool bought)
		{
			_lock.SetActive(!bought);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			OnClick();
		}

		protected abstract void OnClick();
	}
}
