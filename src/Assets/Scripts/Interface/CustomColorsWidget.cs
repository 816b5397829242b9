namespace CarParkingGame.Interface
{
	using System;
	using System.Collections.Generic;
	using Game;
	using Game.GameProgress;
	using UiSolution.Binding;
	using UnityEngine;

	/// <summary>
	/// Scroll picker of body colours, one button per configured colour, each tinted with that
	/// colour. The base picker's bought map comes from the current car's unlocked colours. A click
	/// raises SelectCustomPart, plays the repaint sound and repaints the garage car so the colour
	/// can be previewed.
	/// </summary>
	public class CustomColorsWidget : AbstractScrollPickerWidget
	{
		public static event Action<int> SelectCustomPart;

		protected override int ItemsInGridCount => GameConfig.Instance.Cars.CarColors.Length;
		protected override int InitialSelectedId => GameManager.Car.SelectedColorId;
		protected override Action<int> SelectAction => SelectCustomPart;

		protected override Dictionary<int, bool> InitializeBoughtItems()
		{
			// Every configured colour id starts as not bought. Unlocked ids are then set to true,
			// and an unlocked id that is not configured is added as a new entry.
			var dict = new Dictionary<int, bool>();
			for (var i = 0; i < ItemsInGridCount; i++) { dict.Add(GameConfig.Instance.Cars.CarColors[i].Id, false); }
			foreach (var colorId in GameManager.Car.UnlockedColors) { dict[colorId] = true; }
			return dict;
		}

		protected override void InitializeFirstTime()
		{
			for (var i = 0; i < ItemsInGridCount; i++)
			{
				InstantiatePrefabButton(GameConfig.Instance.Cars.CarColors[i].Id).SetImageColor(GameConfig.Instance.Cars.CarColors[i].Color);
			}
		}

		public override void ButtonClickCallback(int id, Vector2 buttonPosition)
		{
			// The base handler runs first, then the event, the sound and the repaint of the garage
			// preview car.
			base.ButtonClickCallback(id, buttonPosition);
			SelectCustomPart?.Invoke(id);
		    Game.AudioManager.PlaySound(Game.AudioManager.Sounds.CustomRepaint);
			UiSolution.Interface.UisManager.Get<GarageScreen>().Car.SetBodyColor(id);
		}
	}
}
