/*
 * Abstract screen base: UisManager calls OnGetFocus as windows cover or uncover it, OnBack when no
 * window is open, and reads EnabledWidgets.
 */
using CarParkingGame.UiSolution.Components;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.UiSolution.Interface
{
	public abstract class UisScreen : UisBaseObject, IRequiresWidgets
	{
		protected UisScreen()
		{
			
		}

		public virtual void OnGetFocus(bool focus) { }

		public abstract void OnBack(BackPressType btn);

		public virtual IEnumerable<UisWidget> EnabledWidgets { get { yield break; } }
	}
}
