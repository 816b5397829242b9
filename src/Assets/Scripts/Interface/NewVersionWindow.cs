/*
 * Announces a new version with two choices. OK blocks input, slides the window out, fades to
 * black, then quits and opens the store. Later marks the game ready and shows the main menu.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class NewVersionWindow : UisWindowMove
	{
		[SerializeField]
		private Button _ok;
		[SerializeField]
		private Button _later;

	
		public override void OnAwake()
		{
			_ok.onClick.AddListener(()=>
				{
					AudioManager.PlayButtonClick();
					StartCoroutine(QuitGame());
				});
			_later.onClick.AddListener(()=>
				{
					AudioManager.PlayButtonClick();
					RunGame();
				});
			base.OnAwake();
		}
		void RunGame()
		{
			GameManager.ReadyToGo = true;
			UisManager.Show<MainMenuScreen>();
		}
		IEnumerator QuitGame()
		{
			// Input stays blocked for the whole sequence, so neither button can start it a second
			// time.
			UisManager.BlockInput = true;
			yield return StartCoroutine(UisUtils.SmoothMove(this, false));
			yield return StartCoroutine(UisManager.Get<ScreenBlackoutWidget>().Show());
			Application.Quit();
			GameManager.OpenGameStore(true);
		}
	}
}
