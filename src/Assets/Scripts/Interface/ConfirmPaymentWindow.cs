/*
 * Shows a yes/no payment prompt for up to two currency amounts and runs a stored purchase callback
 * only once the window has hidden after a Yes. Callers call Prepare first to set the amounts and
 * the callback. DoBeforeShow then disables Yes when the profile holds less than either amount, and
 * picks the message by which amounts are positive. Both buttons close the window through OnBack
 * after setting BuyOnClose. DoAfterHide invokes the callback if confirmed and clears all per-use
 * state, so the next Prepare starts fresh.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace CarParkingGame.Interface
{
	public class ConfirmPaymentWindow : UisWindowMove
	{
		[SerializeField]
		private Button _yes;
		[SerializeField]
		private Button _no;
		[SerializeField]
		private TextBinder _messageBinder;


		public override IEnumerable<UisWidget> EnabledWidgets
		{
			get
			{
				yield return UisManager.Get<ToolbarWidget>();
				yield return UisManager.Get<ToolbarCurrencyWidget>();
			}
		}

		#region methods


		#region properties


		private ulong OwnedCurrency1
		{
			get
			{
				return GameConfig.Instance.Profile.Inventory.Currency1ReadOnly;
			}
		}
		private ulong OwnedCurrency2
		{
			get
			{
				return GameConfig.Instance.Profile.Inventory.Currency2ReadOnly;
			}
		}

		protected bool BuyOnClose { get; set; }
		protected bool ProperCall { get; set; }

		protected Action BuyAction { get; set; }
		#endregion

		#region public

		[BindableProperty]
		public int Bind_Currency1 { get; set; }

		[BindableProperty]
		public int Bind_Currency2 { get; set; }

		public override void OnAwake()
		{
			_yes.onClick.AddListener(ConfirmPayment);
			_no.onClick.AddListener(RejectPayment);
			_yes.onClick.AddListener(AudioManager.PlayButtonClick);
			_no.onClick.AddListener(AudioManager.PlayButtonClick);

			base.OnAwake();
		}

		public override IEnumerator Show()
		{
			yield return base.Show();
		}

		protected override void DoBeforeShow()
		{
			base.DoBeforeShow();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(true);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(true);

			// Both amounts must be covered: owning 100 of currency 1 against a bound 150 disables
			// Yes even when currency 2 is bound to zero.
			_yes.interactable = OwnedCurrency1 >= (ulong)Bind_Currency1 && OwnedCurrency2 >= (ulong)Bind_Currency2;

			// If neither amount is above zero, no branch runs and the binder keeps whatever
			// translation code it already had.
			if(Bind_Currency1 > 0 && Bind_Currency2 > 0)
			{
				_messageBinder.SetTranslationCode("confpay_message_c1_c2");
			}
			else if(Bind_Currency1 > 0)
			{
				_messageBinder.SetTranslationCode("confpay_message_c1");
			}
			else if(Bind_Currency2 > 0)
			{
				_messageBinder.SetTranslationCode("confpay_message_c2");
			}
		}

		protected override void DoAfterHide()
		{
			base.DoAfterHide();
			UisManager.Get<ToolbarWidget>().BlockToolbarInput(false);
			UisManager.Get<ToolbarCurrencyWidget>().BlockToolbarInput(false);

			if(BuyOnClose && BuyAction != null)
			{
				BuyAction.Invoke();
			}

			// Reset here so that a later show without Prepare starts with zero amounts, no
			// callback and no pending purchase.
			ProperCall = false;
			Bind_Currency1 = 0;
			Bind_Currency2 = 0;
			BuyAction = null;
			BuyOnClose = false;
		}

		public void Prepare(int cur1, int cur2, Action buyAction)
		{
			ProperCall = true;
			Bind_Currency1 = cur1;
			Bind_Currency2 = cur2;
			BuyAction = buyAction;
		}
		#endregion

		#region private


		private void ConfirmPayment()
		{
			// Set before OnBack so the flag is already true when DoAfterHide reads it.
			BuyOnClose = true;
			OnBack(BackPressType.Other);
		}

		private void RejectPayment()
		{
			BuyOnClose = false;
			OnBack(BackPressType.Other);
		}

		#endregion
		#endregion
	}
}
