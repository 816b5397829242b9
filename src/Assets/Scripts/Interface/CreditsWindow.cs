/*
 * Displays credits with the toolbar and currency widgets enabled, and exposes the game version
 * from static configuration for binding.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class CreditsWindow : UisWindowMove
	{
		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<ToolbarWidget>();
				yield return UisManager.Get<ToolbarCurrencyWidget>();
			}
		}

		#region Bindable Parameters

		/// <summary>
		/// Getter only, so binding can read but never set the version; each access reads the config
		/// again.
		/// </summary>
		[BindableProperty]
		public string Bind_GameVersion
		{
			get
			{
				return GameConfig.Instance.Static.GameVersion;
			}
		}
		#endregion
	}
}
