/*
 * Scroll picker of the garage cars, limited to setups marked active. It counts them, builds one
 * button for each on first use and marks which ones the profile owns. A tap made while no car is
 * loading plays the click and picks the car, which raises SelectCar and makes the garage load it.
 * CleanUp loads the profile's picked car back.
 */
using System;
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
	/// <summary>
	/// Scroll picker of the active cars in the garage
	/// </summary>
	public class CarPickerWidget : AbstractScrollPickerWidget
	{
		public static event Action<int> SelectCar;

		/// <summary>
		/// Recounted on each read by going through every setup.
		/// </summary>
		protected override int ItemsInGridCount
		{
			get
			{
				var count = 0;
				foreach (var setup in GameConfig.Instance.Cars.Setups)
				{
					if (setup.IsActive) count++;
				}
				return count;
			}
		}

		protected override int InitialSelectedId { get { return GameConfig.Instance.Profile.Variables.PickedCarId; } }
		protected override Action<int> SelectAction { get { return PickCar; } }

		protected override Dictionary<int, bool> InitializeBoughtItems()
		{
			var boughtItems = new Dictionary<int, bool>();
			foreach (var setup in GameConfig.Instance.Cars.Setups)
			{
				// Active setup ids must be distinct, since Add throws on a repeated key; a car
				// counts as bought when the profile has an entry for it.
				if (setup.IsActive) boughtItems.Add(setup.Id, GameConfig.Instance.Profile.GetCar(setup.Id) != null);
			}
			return boughtItems;
		}

		protected override void InitializeFirstTime()
		{
			foreach (var setup in GameConfig.Instance.Cars.Setups)
			{
				if (setup.IsActive) InstantiatePrefabButton(setup.Id);
			}
		}

		public override void ButtonClickCallback(int id, Vector2 buttonPosition)
		{
			// The same guard as the menus' Wire: taps during a car load are dropped before the
			// base handling and the sound.
			if (GameManager.LoadingCar)
				return;

			base.ButtonClickCallback(id, buttonPosition);
			AudioManager.PlayButtonClick();
			PickCar(id);
		}

		/// <summary>
		/// Leaving the picker: the garage shows the picked car again
		/// </summary>
		public void CleanUp()
		{
			// Loads the car stored as picked in the profile, whatever car the picker last loaded.
			UisManager.Get<GarageScreen>().LoadCar(GameConfig.Instance.Profile.Variables.PickedCarId);
		}

		private void PickCar(int id)
		{
			if (SelectCar != null)
			{
				SelectCar.Invoke(id);
			}
			UisManager.Get<GarageScreen>().LoadCar(id);
		}
	}
}
