/*
 * Keeps the main toolbar's fuel bar, low-fuel animation and player experience bar in step with
 * game state. Handlers for the static GameConfig and GameManager events are attached in OnEnable
 * and removed in OnDisable, so DoBeforeShow re-reads fuel and experience from the current profile.
 * Fuel changes animate the ten-segment bar one point at a time, with a particle per segment.
 * Experience changes fill the level bar at a constant rate, wrapping through full on a level-up.
 * The fuel button toggles the refuel window unless input is blocked.
 */
using System;
using System.Collections;

using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;

using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
	public class ToolbarWidget : UisWidgetMove
	{
		[SerializeField] private Button _fuel;
		[SerializeField] private Animator _lowFuelAnim;
		[SerializeField] private Image _playerLevelBar;
		[SerializeField] private float _playerLevelBarSpeed = 0.8f;
		[SerializeField] private ParticleSystem _playerLevelSystem;
		[SerializeField] private Image _fuelBar;
		[SerializeField] public ParticleSystem _fuelPlusSystem;
		[SerializeField] public ParticleSystem _fuelMinusSystem;
		/// <summary>
		/// X positions for fuel particles, indexed by the zero-based segment gained or lost. It
		/// needs one entry for every fuel point the bar can show.
		/// </summary>
		[SerializeField] public float[] _fuelParticlePosition;
		[SerializeField] private RectTransform _premiumLevelRect;
		[SerializeField] private GameObject _premiumFuelObject;
		[SerializeField] private GameObject _fuelBarHolder;
		[SerializeField] private GameObject _fuelUnlimitedLabel;
		
		/// <summary>
		/// Last fuel value shown; it is the starting point of the next fuel animation.
		/// </summary>
		private int _currentFuelPoints;
		/// <summary>
		/// Handle of the running fuel animation, kept so that a new fuel change can stop it before
		/// starting another.
		/// </summary>
		private Coroutine _updateFuel;
		
		private bool _blockInput;
		
		private readonly WaitForSeconds _addFuelWait = new WaitForSeconds(0.2f);
		private readonly WaitForSeconds _remFuelWait = new WaitForSeconds(0.1f);

		private void OnEnable()
		{
			GameConfig.FuelChanged += GameConfigOnFuelChanged;
			GameConfig.ExperienceChanged += GameConfigOnExperienceChanged;
			GameConfig.PlayerLevelChanged += GameConfigOnPlayerLevelChanged;

			GameManager.UnlimitedFuelChanged += this.GameManagerOnUnlimitedFuelChanged;
		}

		private void OnDisable()
		{
			GameConfig.FuelChanged -= GameConfigOnFuelChanged;
			GameConfig.ExperienceChanged -= GameConfigOnExperienceChanged;
			GameConfig.PlayerLevelChanged -= GameConfigOnPlayerLevelChanged;
			
			GameManager.UnlimitedFuelChanged -= this.GameManagerOnUnlimitedFuelChanged;
		}

		public override void OnAwake()
		{
			this._premiumLevelRect.anchoredPosition = Vector2.zero;
			this._premiumFuelObject.SetActive(false);
			
			this._fuel.onClick.AddListener(this.CallOpenRefuel);
			this._fuel.onClick.AddListener(Game.AudioManager.PlayButtonClick);
			base.OnAwake();
		}

		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			
			this._currentFuelPoints = Game.GameConfig.Instance.Profile.Inventory.FuelReadOnly;
			this._playerLevelBar.fillAmount = GameConfig.Instance.ExperiencePercent;
			// Each fuel point fills a tenth of the bar, so 7 points give 0.7 and 10 points fill
			// it.
			this._fuelBar.fillAmount = this._currentFuelPoints * 0.1f;

			// Applies the unlimited-fuel state at once, since its event may have fired while the
			// handlers were detached.
			this.GameManagerOnUnlimitedFuelChanged(this, new EventArgs());
		}

		protected override void DoAfterShow()
		{
			base.DoAfterShow();
			
			this._lowFuelAnim.SetInteger("fuel", this._currentFuelPoints);
		}

		public void BlockToolbarInput(bool block)
		{
			this._blockInput = block;
		}

		private void GameManagerOnUnlimitedFuelChanged(object sender, EventArgs eventArgs)
		{
			// While the unlimited-fuel end time is still in the future, the bar is swapped for the
			// unlimited label. Otherwise the bar returns and the low-fuel animator gets the stored
			// points.
			if(Game.GameConfig.Instance.Profile.Variables.UnlimitedFuelUntil > DateTime.Now)
			{
				this._fuelBarHolder.SetActive(false);
				this._fuelUnlimitedLabel.SetActive(true);
			}
			else
			{
				this._fuelBarHolder.SetActive(true);
				this._fuelUnlimitedLabel.SetActive(false);
				this._lowFuelAnim.SetInteger("fuel", this._currentFuelPoints);
			}
		}

		private void GameConfigOnFuelChanged(int fuelPoints)
		{
			if (this._updateFuel != null) base.StopCoroutine(this._updateFuel);
			// The coroutine captures the old and new values before _currentFuelPoints is
			// overwritten on the next line.
			this._updateFuel = base.StartCoroutine(this.UpdateFuel(this._currentFuelPoints, fuelPoints));
			this._currentFuelPoints = fuelPoints;
			this._lowFuelAnim.SetInteger("fuel", this._currentFuelPoints);
		}
		
		private void GameConfigOnExperienceChanged(float xpPercent)
		{
			// The string-based stop and start pair up, so a new experience value cancels the bar
			// animation in progress.
			base.StopCoroutine("UpdateExperience");
			base.StartCoroutine("UpdateExperience", xpPercent);
		}
		
		private void GameConfigOnPlayerLevelChanged(int prev, int current)
		{
			this._playerLevelSystem.Emit(new ParticleSystem.EmitParams {position = Vector3.zero}, 1);
		}

		private IEnumerator UpdateExperience(float endAmount)
		{
			// Exits when the fill is already at the target, which also keeps k below from dividing
			// by zero.
			if(this._playerLevelBar.fillAmount.Equals(endAmount)) yield break;

			var startAmount = this._playerLevelBar.fillAmount;
			var t = 0f;

			// A target below the current fill means the player levelled up, so the bar first fills
			// to full and then restarts from empty. At speed 0.8, going from 0.6 to 0.2 takes 0.5
			// s to reach 1 and then 0.25 s to reach 0.2.
			if(endAmount < startAmount)
			{
				// Scaling t by speed over distance makes the fill move at _playerLevelBarSpeed per
				// second, whatever the distance.
				var m = this._playerLevelBarSpeed / (1f - startAmount);
				while (t <= 1f)
				{
					t += Time.deltaTime * m;
					this._playerLevelBar.fillAmount = Mathf.Lerp(startAmount, 1f, t);
					yield return null;
				}

				startAmount = 0f;
				t = 0f;
			}
			
			var k = this._playerLevelBarSpeed / (endAmount - startAmount);
			while (t <= 1f)
			{
				t += Time.deltaTime * k;
				this._playerLevelBar.fillAmount = Mathf.Lerp(startAmount, endAmount, t);
				yield return null;
			}
		}
		
		private IEnumerator UpdateFuel(int prevFuel, int curFuel)
		{
			if(prevFuel < curFuel)
			{
				// Adds one segment every 0.2 s. Going from 3 to 5 sets fill 0.4 with a particle at
				// position 3, then 0.5 with a particle at position 4.
				for (int i = prevFuel; i < curFuel; i++)
				{
					this._fuelBar.fillAmount = (i + 1) * 0.1f;
					this._fuelPlusSystem.Emit(new ParticleSystem.EmitParams {position = new Vector3(this._fuelParticlePosition[i], 0f, 0f)}, 1);
					yield return this._addFuelWait;
				}
			}
			else if(prevFuel > curFuel)
			{
				// Removes one segment every 0.1 s. Going from 5 to 3 sets fill 0.4 at position 4,
				// then 0.3 at position 3.
				for (int i = prevFuel; i > curFuel; i--)
				{
					this._fuelBar.fillAmount = (i - 1) * 0.1f;
					this._fuelMinusSystem.Emit(new ParticleSystem.EmitParams {position = new Vector3(this._fuelParticlePosition[i - 1], 0f, 0f)}, 1);
					yield return this._remFuelWait;
				}
			}
			else
			{
				this._fuelBar.fillAmount = this._currentFuelPoints * 0.1f;
			}
			
			yield return null;
		}

		private void CallOpenRefuel()
		{
			if(this._blockInput) return;
			
			// Shows the refuel window when it is hidden and closes it through back handling when
			// it is visible; any other state is ignored.
			switch (UisManager.Get<RefuelWindow>().State)
			{
				case WidgetStateType.Hidden:
					UisManager.Show<RefuelWindow>();
					break;
				case WidgetStateType.Visible:
					UisManager.OnBack(BackPressType.CloseButton);
					break;
			}
		}
	}
}
