/*
 * Abstract base for UI objects, which tracks a four-step state (Hidden, Opening, Visible, Closing)
 * and runs show and hide as coroutines. OnAwake must run before anything else, because it fills
 * Holder and HolderTrans and deactivates the object; UisManager calls it for each child in its own
 * Awake. Show and Hide follow a fixed order: the before hook, the DoShow or DoHide animation, then
 * the after hook. The final state is set only once that whole sequence ends. DoShow and DoHide
 * animate any subclass that implements ISmoothMoveUis or ISmoothColorUis, found by a type test.
 */
using UnityEngine;
using System.Collections;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisBaseObject : CarParkingGame.UiSolution.Binding.BindableModel
	{
		public GameObject Holder { get; private set; }
		public RectTransform HolderTrans { get; private set; }
		public WidgetStateType State { get; protected set; }
		public bool Initialized { get; protected set; }
		/// <summary>
		/// Opening counts as visible and Closing as hidden, so a transition already under way
		/// reports the state it is heading to.
		/// </summary>
		public bool StateVisible { get { return State == WidgetStateType.Visible || State == WidgetStateType.Opening; } }
		public bool StateHidden { get { return State == WidgetStateType.Hidden || State == WidgetStateType.Closing; } }
		
		public virtual void OnAwake()
		{
			State = WidgetStateType.Hidden;
			Holder = gameObject;
			HolderTrans = transform as RectTransform;
			Holder.SetActive(false);
			Initialized = true;
		}

		public virtual IEnumerator Show()
		{
			State = WidgetStateType.Opening;
			DoBeforeShow();
			Holder.SetActive(true);
			// A frame passes between SetActive(true) and DoShow, so the animation starts on the
			// frame after the object becomes active.
			yield return null;
			yield return StartCoroutine(DoShow());
			DoAfterShow();
			State = WidgetStateType.Visible;
		}

		public virtual IEnumerator Hide()
		{
			State = WidgetStateType.Closing;
			DoBeforeHide();
			yield return StartCoroutine(DoHide());
			// Deactivation waits for DoHide, so the hide animation plays while the object is still
			// active.
			Holder.SetActive(false);
			yield return null;
			DoAfterHide();
			State = WidgetStateType.Hidden;
		}

		protected virtual void DoBeforeShow() { }

		protected virtual IEnumerator DoShow()
		{
			// When a subclass implements both interfaces, each animation is awaited in turn, so
			// the slide finishes before the colour fade starts.
			if (this is ISmoothMoveUis)
			{
				yield return StartCoroutine(UisUtils.SmoothMove((ISmoothMoveUis)this, true));
			}
			if (this is ISmoothColorUis)
			{
				yield return StartCoroutine(UisUtils.SmoothColor((ISmoothColorUis)this, true));
			}
			yield return null;
		}

		protected virtual void DoAfterShow() { }

		protected virtual void DoBeforeHide() { }

		protected virtual IEnumerator DoHide()
		{
			if (this is ISmoothMoveUis)
			{
				yield return StartCoroutine(UisUtils.SmoothMove((ISmoothMoveUis)this, false));
			}
			if (this is ISmoothColorUis)
			{
				yield return StartCoroutine(UisUtils.SmoothColor((ISmoothColorUis)this, false));
			}
			yield return null;
		}

		protected virtual void DoAfterHide() { }
	}
}
