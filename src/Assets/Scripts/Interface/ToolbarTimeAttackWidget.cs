/*
 * Drives the time-attack toolbar. It formats the running level time and the goal time as mm:ss.xx
 * strings and publishes them through bindable properties, along with the world record time and an
 * accumulated penalty. Penalties arrive through the static AbstractStageManager.PenaltyAdded
 * event, which is subscribed only while the component is enabled. The first penalty starts a
 * coroutine that slides the penalty label in and keeps it visible while a shared countdown runs;
 * later penalties extend that countdown. Hiding the widget stops the coroutine and resets the
 * label and penalty, so the next penalty starts fresh.
 */
using System;
using System.Collections;
using System.Text;
using CarParkingGame.Game.Stages;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;

using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
	public class ToolbarTimeAttackWidget : UisWidgetMove 
	{
		[SerializeField] private Animator _levelTimeAnim;
		[SerializeField] private Image _trophyImage;
		[SerializeField] private Sprite[] _trophyIcons;
		/// <summary>
		/// Seconds of extra visibility added by each penalty after the first; the first penalty
		/// gets twice this.
		/// </summary>
		[SerializeField] private int _penaltyVisibilityPeriod;
		[SerializeField] private GameObject _penaltyObj;
		[SerializeField] private RectTransform _penalty;
		[SerializeField] private Vector2 _penaltyPosTop;
		[SerializeField] private Vector2 _penaltyPosBottom;
		
		private WaitForSeconds _halfSecondWait = new WaitForSeconds(0.5f);
		private string _levelTime;
		private string _goalTime;
		private string _worldRecordTime;
		private int _penaltyTime;
		/// <summary>
		/// Seconds the penalty label stays shown after its slide-in. It is counted down in
		/// half-second steps and extended by each further penalty.
		/// </summary>
		private float _penaltyVisibilityTime;
		private StringBuilder _sb;
		/// <summary>
		/// Scratch values shared by RefreshTime and RefreshGoal and overwritten on every call.
		/// </summary>
		private byte _minutes;
		private byte _seconds;
		private byte _milliseconds;
		
		[BindableProperty]
		public string LevelTime
		{
			get => this._levelTime;
			set 
			{
				this._levelTime = value;
				this.OnBindablePropertyChanged("LevelTime",value);
			}
		}

		[BindableProperty]
		public string GoalTime
		{
			get => this._goalTime;
			set 
			{
				this._goalTime = value;
				this.OnBindablePropertyChanged("GoalTime",value);
			}
		}

		[BindableProperty]
		public string WorldRecordTime
		{
			get => this._worldRecordTime;
			set 
			{
				this._worldRecordTime = value;
				this.OnBindablePropertyChanged("WorldRecordTime",value);
			}
		}

		[BindableProperty]
		public int PenaltyTime
		{
			get => this._penaltyTime;
			set 
			{
				this._penaltyTime = value;
				this.OnBindablePropertyChanged("PenaltyTime",value);
			}
		}

		private void OnEnable()
		{
			AbstractStageManager.PenaltyAdded += AbstractStageManagerOnPenaltyAdded;
		}

		private void OnDisable()
		{
			AbstractStageManager.PenaltyAdded -= AbstractStageManagerOnPenaltyAdded;
		}
		
		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			
			this._penaltyObj.SetActive(false);
		}

		protected override void DoBeforeHide()
		{
			base.DoBeforeHide();

			// Stopping by name works because the penalty handler starts this coroutine by the same
			// string name.
			base.StopCoroutine("ShowPenaltyAnimation");

			this._penalty.anchoredPosition = this._penaltyPosTop;
			this._penaltyObj.SetActive(false);
			this._penaltyVisibilityTime = 0f;
			this.PenaltyTime = 0;
		}

		/// <summary>
		/// id indexes _trophyIcons directly, so it must be within the array's bounds.
		/// </summary>
		public void SetIcon(int id)
		{
			this._trophyImage.sprite = this._trophyIcons[id];
		}

		private void AbstractStageManagerOnPenaltyAdded(int penaltyTime)
		{
			// A zero total means no penalty is on screen, because the coroutine resets PenaltyTime
			// to 0 when it ends. With a period of 2, the first penalty gives 4 seconds of
			// visibility, and a second one arriving meanwhile adds 2 more to whatever remains.
			if(this.PenaltyTime == 0)
			{
				this.PenaltyTime += penaltyTime;
				this._penaltyVisibilityTime = this._penaltyVisibilityPeriod * 2;
				base.StartCoroutine("ShowPenaltyAnimation");
			}
			else
			{
				this.PenaltyTime += penaltyTime;
				this._penaltyVisibilityTime += this._penaltyVisibilityPeriod;    
			}
		}

		private IEnumerator ShowPenaltyAnimation()
		{
			this._penalty.anchoredPosition = this._penaltyPosTop;
			this._penaltyObj.SetActive(true);

			var t = 0f;

			// Slides the label from the top to the bottom position over about one second, shaped
			// by the shared animation curve.
			while (t <= 1f)
			{
				t += Time.deltaTime;
				
				this._penalty.anchoredPosition = Vector2.Lerp(this._penaltyPosTop, this._penaltyPosBottom,
				                                              UisManager.Settings.AnimationCurve.Evaluate(t));
				yield return null;
			}

			// Counts down in half-second steps, so any remaining time is effectively rounded up to
			// the next half second.
			while (this._penaltyVisibilityTime > 0f)
			{
				yield return this._halfSecondWait;
				this._penaltyVisibilityTime -= 0.5f;
			}
			
			this._penaltyObj.SetActive(false);
			// Resetting to 0 lets the next penalty take the first branch and start this coroutine
			// again.
			this.PenaltyTime = 0;
		}
		
		public void RefreshTime(float levelTime)
		{
			// _milliseconds holds the fraction of a second times 100, truncated. For example,
			// 75.437 gives minutes 1, seconds 15 and 43, shown as 01:15.43.
			this._minutes = (byte) Mathf.Floor(levelTime / 60f);
			this._seconds = (byte) Mathf.Floor(levelTime % 60);
			this._milliseconds = (byte) ((levelTime % 60 - this._seconds) * 100);
			this._sb = new StringBuilder();

			if(this._minutes < 10)
			{
				this._sb.Append('0');
			}
			this._sb.Append(this._minutes);
			
			this._sb.Append(':');
			
			if(this._seconds < 10)
			{
				this._sb.Append('0');
			}
			this._sb.Append(this._seconds);
			
			this._sb.Append('.');
			
			if(this._milliseconds < 10)
			{
				this._sb.Append('0');
			}
			this._sb.Append(this._milliseconds);

			this.LevelTime = this._sb.ToString();
		}

		/// <summary>
		/// Goal times are whole seconds, so the fraction is always shown as .00; for example, 95
		/// becomes 01:35.00.
		/// </summary>
		public void RefreshGoal(ushort levelTime)
		{
			this._minutes = (byte) Math.Floor((decimal)levelTime / 60);
			this._seconds = (byte) Math.Floor((decimal)levelTime % 60);
			this._sb = new StringBuilder();

			if(this._minutes < 10)
			{
				this._sb.Append('0');
			}
			this._sb.Append(this._minutes);
			
			this._sb.Append(':');
			
			if(this._seconds < 10)
			{
				this._sb.Append('0');
			}
			this._sb.Append(this._seconds);
			
			this._sb.Append('.');
			this._sb.Append("00");

			this.GoalTime = this._sb.ToString();
		}

		public void AnimateLevelTime(bool zeroTime)
		{
			// Fires the red trigger when zeroTime is true and the yellow one otherwise.
			this._levelTimeAnim.SetTrigger(zeroTime ? "red" : "yellow");
		}
	}
}
