/*
 * Forwards PIN-entry callbacks from a PinEntryEditText to a ForgotPasswordBaseActivity; it extends
 * Java.Lang.Object so it can implement the Java listener interface.
 */
using System;
using Android.Runtime;
using Com.Alimuzaffar.Lib.Pin;
using Java.Lang;

namespace Zaldazo.Droid.Core
{
	public class PinEnteredListener : Java.Lang.Object, PinEntryEditText.IOnPinEnteredListener
	{
		public ForgotPasswordBaseActivity Delegate { get; set; }
		public PinEnteredListener (ForgotPasswordBaseActivity Delegate)
		{
			this.Delegate = Delegate;
		}

		public void OnPinEntered(ICharSequence p0)
		{
            if (Delegate != null)
            {
                Delegate.OnPinEntered(p0);
            }
		}
	}
}
