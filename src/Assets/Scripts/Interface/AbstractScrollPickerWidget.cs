/*
 * Base for a horizontal picker that lays buttons out in a strip, outlines the selected one and
 * scrolls the strip so the selected button is visible when shown. Initialize first asks the
 * subclass for each id's bought state. On the first call it lets the subclass build the buttons,
 * sizes the strip and destroys the template; on later calls it refreshes the lock overlays. Either
 * way the selected button is stored in ActiveButton, which DoShow consumes and then clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
	public abstract class AbstractScrollPickerWidget : UisWidgetMove
	{
		[SerializeField] private RectTransform _gridParent;
		[SerializeField] private RectTransform _grid;
		[SerializeField] private RectTransform _outline;
		[SerializeField] private AbstractScrollPickerButton _buttonPrefab;
		[SerializeField] private Vector2 _outlineOffset;
		[SerializeField] private int _gridSpace;
		[SerializeField] private int _gridElementWidth;
		
		protected bool IsInitialized;
		protected int SelectedId;
		protected int PanelWidth;
		protected AbstractScrollPickerButton ActiveButton;

		private Dictionary<int, bool> _boughtItems;

		protected abstract int ItemsInGridCount { get; }
		protected abstract int InitialSelectedId { get; } //0 is initial value
		protected abstract Action<int> SelectAction { get; }
		protected abstract Dictionary<int, bool> InitializeBoughtItems();
		protected abstract void InitializeFirstTime();

		protected override IEnumerator DoShow()
		{
			if(ActiveButton != null)
			{
				SelectedId = ActiveButton.Id;
				_outline.anchoredPosition = ActiveButton.RectTransform.anchoredPosition + _outlineOffset;
				// Scrolls only when the strip is wider than the panel, centering the button unless
				// that would pass an edge. With a panel of 400 and a strip of 1000 the offset is
				// 200, so x 100 pins to 0, x 900 pins to -600 and x 500 gives -300.
				if(PanelWidth < _grid.rect.width)
				{
					var x = ActiveButton.RectTransform.anchoredPosition.x;
					var offset = (int)(PanelWidth * 0.5f); //offset from center
					if(x < offset)
					{
						_grid.anchoredPosition = Vector2.zero;
					}
					else if(x > _grid.rect.width - offset)
					{
						_grid.anchoredPosition = new Vector2(-_grid.rect.width + PanelWidth, 0);
					}
					else
					{
						_grid.anchoredPosition = new Vector2(-x + offset, 0);
					}
				}
				DoShowWhenActiveButtonNotNull();
				ActiveButton = null;
			}

			yield return base.DoShow();
		}

		protected virtual void DoShowWhenActiveButtonNotNull()
		{}

		public virtual void ButtonClickCallback(int id, Vector2 buttonPosition)
		{
			SelectedId = id;
			_outline.anchoredPosition = buttonPosition + _outlineOffset;
		}

		public void Initialize()
		{
			_boughtItems = InitializeBoughtItems();
			SelectedId = InitialSelectedId;

			if(IsInitialized)
			{
				foreach(var pickerButton in _grid.GetComponentsInChildren<AbstractScrollPickerButton>())
				{
					pickerButton.RefreshBought(_boughtItems[pickerButton.Id]);
					if(ActiveButton == null)
					{
						// A SelectedId of 0 means no preference, so the first button visited
						// becomes active; otherwise only the button with the matching id does.
						if(SelectedId == 0 || SelectedId == pickerButton.Id)
						{
							SelectedId = pickerButton.Id;
							ActiveButton = pickerButton;
						}
					}
				}
			}
			else
			{
				InitializeFirstTime();
				PanelWidth = (int)_gridParent.rect.width;
				// Strip width is n tiles plus n-1 gaps: 5 tiles 100 wide with spacing 10 give
				// 5*110-10 = 540.
				_grid.sizeDelta = new Vector2(ItemsInGridCount * (_gridSpace + _gridElementWidth) - _gridSpace, _grid.sizeDelta.y);
				Destroy(_buttonPrefab.gameObject);
				IsInitialized = true;
			}
			// SelectAction only runs for positive ids, so a selection left at 0 reports nothing.
			if(IsInitialized && SelectedId > 0 && SelectAction != null)
			{
				SelectAction(SelectedId);
			}
		}

		protected virtual AbstractScrollPickerButton InstantiatePrefabButton(int id)
		{
			var button = Instantiate(_buttonPrefab);
			button.name = "PickButton_" + id;
			// Indexes _boughtItems, which Initialize fills before InitializeFirstTime, so every id
			// passed here must be a key in it.
			button.Initialize(id, _grid, _boughtItems[id]);

			if(ActiveButton == null)
			{
				if(SelectedId == 0 || SelectedId == button.Id)
				{
					SelectedId = button.Id;
					ActiveButton = button;
				}
			}
			
			return button;
		}
	}
}
