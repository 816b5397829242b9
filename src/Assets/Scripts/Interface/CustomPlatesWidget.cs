namespace CarParkingGame.Interface
{
	using System;
	using Game;
	using TMPro;
	using UiSolution.Interface;
	using UnityEngine;

	/// <summary>
	/// Edits the licence-plate text of the current car. When editing ends, the purchase widget is
	/// shown if the text differs from the saved licence and hidden if it matches. SelectCustomPart
	/// is then raised with the field's text.
	/// </summary>
	public class CustomPlatesWidget : UisWidgetMove
	{
		[SerializeField] TMP_InputField _label;
		public static event Action<string> SelectCustomPart;

		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			// The field is reloaded from the saved licence each time the widget is about to show.
			_label.text = GameManager.Car.SelectedLicense;
		}

		public void OnEndEdit(string value)
		{
			if (GameManager.Car.SelectedLicense.Equals(value))
			{
				var widget = UiSolution.Interface.UisManager.Get<CustomPurchaseWidget>();
				if (widget.StateVisible) UiSolution.Interface.UisManager.Hide<CustomPurchaseWidget>();
			}
			else
			{
				var widget = UiSolution.Interface.UisManager.Get<CustomPurchaseWidget>();
				if (widget.StateHidden) UiSolution.Interface.UisManager.Show<CustomPurchaseWidget>();
			}
			// Passes the field's current text rather than the value argument.
			SelectCustomPart?.Invoke(_label.text);
		}
	}
}
