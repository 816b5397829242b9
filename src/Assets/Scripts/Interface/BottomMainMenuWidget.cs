/*
 * Bottom menu of the main menu: wires six buttons to the screens and windows they open, each
 * playing the click sound first. Unlike the garage menu's Wire, this Wire adds two separate
 * listeners and has no loading-car check.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;

namespace CarParkingGame.Interface
{
	/// <summary>
	/// Bottom menu of the main menu screen
	/// </summary>
	public class BottomMainMenuWidget : UisWidgetMove
	{
		#region Fields

		[SerializeField] private BottomMenuButton _play;
		[SerializeField] private BottomMenuButton _settings;
		[SerializeField] private BottomMenuButton _achievements;
		[SerializeField] private BottomMenuButton _profile;
		[SerializeField] private BottomMenuButton _credits;
		[SerializeField] private BottomMenuButton _quit;

		#endregion

		#region Lifecycle

		/// <summary>
		/// Wires the menu buttons
		/// </summary>
		public override void OnAwake()
		{
			Wire(_play, UisManager.Show<GarageScreen>);
			Wire(_settings, UisManager.Show<SettingsWindow>);
			Wire(_achievements, CallAchievements);
			Wire(_profile, UisManager.Show<ProfileWindow>);
			Wire(_credits, UisManager.Show<CreditsWindow>);
			Wire(_quit, UisManager.Show<QuitGameWindow>);
			base.OnAwake();
		}

		#endregion

		#region Actions

		private static void Wire(BottomMenuButton button, UnityAction action)
		{
			button.IsInteractable = true;
			// The click listener is added before the action, so the UnityEvent invokes it first.
			button.OnClick.AddListener(AudioManager.PlayButtonClick);
			button.OnClick.AddListener(action);
		}

		private void CallAchievements()
		{
			// The window is initialized before it is shown, on every press.
			UisManager.Get<AchievementsWindow>().Initialize();
			UisManager.Show<AchievementsWindow>();
		}

		#endregion
	}
}
