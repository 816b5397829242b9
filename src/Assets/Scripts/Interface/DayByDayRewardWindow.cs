/*
 * Builds the daily-reward calendar for the current week and decides at check time whether to show
 * it. CheckDayByDayReward compares the last claim date with today as yyyymmdd integers. If today
 * is exactly one day after the claim, it shows the window; after a longer gap it first resets the
 * streak to zero. DoBeforeShow lays out the day buttons from the first day of the current
 * seven-day block, colours each one past, active or future, and swaps in the car button at the
 * unlock day. Toolbar input is blocked while shown, and back presses are ignored.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace CarParkingGame.Interface
{
	public class DayByDayRewardWindow : UisWindowMove
	{
		[SerializeField]
		DayByDayButton[] Days;
		[SerializeField]
		GameObject Space;
		[SerializeField]
		DayByDayButton DayCar;
		[SerializeField]
		private Color _pastColor;
		[SerializeField]
		private Color _activeColor;
		[SerializeField]
		private Color _futureColor;

		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<ToolbarWidget>();
				yield return UisManager.Get<ToolbarCurrencyWidget>();
			}
		}
		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);
			int currentday = GameConfig.Instance.Profile.DayByDay.DaysCountReadOnly;
			// The spacer and extra car slot appear only while the car is locked and fewer than 28
			// days are counted. In that case the last day button is anchored bottom-left;
			// otherwise it is centred at the bottom.
			bool emptySpace = !GameConfig.Instance.Profile.DayByDay.CarUnlocked && currentday < 28;
			Space.SetActive(emptySpace);
			DayCar.gameObject.SetActive(emptySpace);
			if(emptySpace)
			{
				RectTransform rt = Days[Days.Length -1].GetComponent<RectTransform>();
				rt.anchorMin = new Vector2(0f, 0);
				rt.anchorMax = new Vector2(0f, 0);
				rt.pivot = new Vector2(0, 0);
				rt.anchoredPosition = new Vector2(0f, 0);
			}
			else
			{
				RectTransform rt = Days[Days.Length -1].GetComponent<RectTransform>();
				rt.anchorMin = new Vector2(0.5f, 0);
				rt.anchorMax = new Vector2(0.5f, 0);
				rt.pivot = new Vector2(0.5f, 0f);
				rt.anchoredPosition = new Vector2(0f, 0);
			}

			DayCar.Initialize(Configuration.PlayerProfile.CfgDayByDay.DaysToUnlockCar, currentday, _futureColor);
			// Rounds down to the start of the week block: with currentday 9, day starts at
			// (9/7)*7+1 = 8, so the buttons read 8, 9, 10 and so on, with day 10 active as
			// currentday + 1.
			int day = (currentday / 7 ) * 7 + 1;
			Color col = _pastColor;
			for(int i = 0; i < Days.Length; i++)
			{
				if( day == currentday + 1)
				{
					col = _activeColor;
				}
				else if(day <= currentday)
				{
					col = _pastColor;
				}
				else
				{
					col = _futureColor;
				}
				Days[i].Initialize(day, currentday, col);
				Days[i].gameObject.SetActive(true);
				// At the unlock day, if the car is still locked or was unlocked this week, the car
				// button copies this button's layout and colour and replaces it.
				if(day == Configuration.PlayerProfile.CfgDayByDay.DaysToUnlockCar)
				{
					if(!GameConfig.Instance.Profile.DayByDay.CarUnlocked || GameConfig.Instance.Profile.DayByDay.CarUnlockedThisWeek)
					{
						RectTransform rt = Days[i].GetComponent<RectTransform>();
						RectTransform rt2 = DayCar.GetComponent<RectTransform>();
						rt2.anchorMin = rt.anchorMin;
						rt2.anchorMax = rt.anchorMax;
						rt2.pivot = rt.pivot;
						rt2.anchoredPosition = rt.anchoredPosition;
						DayCar.Initialize(day, currentday, col);
						Days[i].gameObject.SetActive(false);
						DayCar.gameObject.SetActive(true);
					}
				}
				day++;
			}
		}

		protected override void DoAfterHide()
		{
			base.DoAfterHide();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);
		}

		public override void OnBack(BackPressType btn)
		{}
		public static void CheckDayByDayReward()
		{
			// Year*10000 + month*100 + day keeps calendar order, so == and < compare whole days
			// and ignore the time of day.
			_lastReward = GameConfig.Instance.Profile.DayByDay.LastClaimedReward.Year * 10000 +
				GameConfig.Instance.Profile.DayByDay.LastClaimedReward.Month * 100 + 
				GameConfig.Instance.Profile.DayByDay.LastClaimedReward.Day;
			// AddDays runs before encoding, so month and year rollover are handled by DateTime.
			DateTime nextDay = GameConfig.Instance.Profile.DayByDay.LastClaimedReward.AddDays(1);
			int nextReward = nextDay.Year * 10000 + nextDay.Month * 100 + nextDay.Day;
			_today = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
			if(nextReward == _today)
			{
				UisManager.Show<DayByDayRewardWindow>();
			}
			else if(nextReward < _today)
			{
				// A missed day restarts the streak: the claim date becomes now and DaysCount is
				// zeroed before the window shows.
				GameConfig.Instance.Profile.DayByDay.LastClaimedReward = (DateTime.Now);
				GameConfig.Instance.Profile.DayByDay.DaysCount = 0;
				UisManager.Show<DayByDayRewardWindow>();
			}
			else if(Debug.isDebugBuild)
			{
				Debug.Log("Dziś już było");
			}
		}
		static int _lastReward;
		static int _today;
	}
}
