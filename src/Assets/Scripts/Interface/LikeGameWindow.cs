/*
 * Asks whether the player likes the game. Yes marks it liked and opens the rating window; No
 * stores new prompt thresholds and moves on to the time-attack start window.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
	public class LikeGameWindow : UisWindowMove
	{
		[SerializeField]
		private Button _yes;
		[SerializeField]
		private Button _no;
		public override void OnAwake()
		{
			_yes.onClick.AddListener(RateGame);
			_no.onClick.AddListener(DontLike);
			base.OnAwake();
		}
		void DontLike()
		{
			// Stores thresholds 3 runs and 15 time-attack parks above the current counts.
			GameConfig.Instance.Profile.Progress.Rate.Run = GameConfig.Instance.Profile.Progress.Other.Run + 3;
			GameConfig.Instance.Profile.Progress.Rate.Parked = GameConfig.Instance.Profile.Progress.TimeAttack.Parked + 15;
			UisManager.HideCurrentWindowAndOpenAnother<TimeAttackStartWindow>();
		}
		void RateGame()
		{
			GameConfig.Instance.Profile.Progress.Rate.Liked = true;
			UisManager.HideCurrentWindowAndOpenAnother<RateWindow>();
		}
	}
}
