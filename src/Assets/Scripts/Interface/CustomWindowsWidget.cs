/*
 * Scroll picker that lists every window tint from the car config as a button filled with its
 * preview color, and flags owned tints from the car's unlocked list. A click raises
 * SelectCustomPart for CustomPurchaseWidget and recolors the garage car's windows.
 */
using System;
using System.Collections.Generic;
using CarParkingGame.UiSolution.Interface;

namespace CarParkingGame.Interface
{
    public class CustomWindowsWidget : AbstractScrollPickerWidget
    {
        public static event Action<int> SelectCustomPart;

        protected override int ItemsInGridCount { get { return Game.GameConfig.Instance.Cars.CarWindows.Length; } }
        protected override int InitialSelectedId { get { return Game.GameManager.Car.SelectedWindowId; } }
        protected override Action<int> SelectAction { get { return SelectCustomPart; } }

        /// <summary>
        /// Configured ids default to false, then unlocked ids are set to true, as in the rims
        /// picker.
        /// </summary>
        protected override Dictionary<int, bool> InitializeBoughtItems()
        {
            var boughtItems = new Dictionary<int, bool>();

            for (int i = 0; i < ItemsInGridCount; i++)
            {
                boughtItems.Add(Game.GameConfig.Instance.Cars.CarWindows[i].Id, false);
            }

            foreach (var idCar in Game.GameManager.Car.UnlockedWindows)
            {
                boughtItems[idCar] = true;
            }

            return boughtItems;
        }

        protected override void InitializeFirstTime()
        {
            for (int i = 0; i < ItemsInGridCount; i++)
            {
                // Buttons show the tint's PreviewColor instead of a loaded image.
                InstantiatePrefabButton(Game.GameConfig.Instance.Cars.CarWindows[i].Id).SetImageColor(Game.GameConfig.Instance.Cars.CarWindows[i].PreviewColor);
            }
        }

        public override void ButtonClickCallback(int id, UnityEngine.Vector2 buttonPosition)
        {
            base.ButtonClickCallback(id, buttonPosition);

            // Raised only when something is subscribed; the window color preview below runs either
            // way.
            if (SelectCustomPart != null)
            {
                SelectCustomPart.Invoke(id);
            }

            Game.AudioManager.PlaySound(Game.AudioManager.Sounds.CustomRims);
            UisManager.Get<GarageScreen>().Car.SetWindowsColor(id);
        }
    }
}
