/*
 * Forwards the PIN entry widget's completion event to a MobileVerificationBaseActivity, which then
 * handles the entered code.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Com.Alimuzaffar.Lib.Pin;
using System;

namespace Zaldazo.Droid.Core
{

    /// <summary>
    /// create pin Mobile Validation Signup Listener.
    /// </summary>
    public class PinMobileValidationSignupEnteredListener : Java.Lang.Object, PinEntryEditText.IOnPinEnteredListener
    {   
        public MobileVerificationBaseActivity Delegate { get; set; }
        public PinMobileValidationSignupEnteredListener(MobileVerificationBaseActivity Delegate)
        {
            this.Delegate = Delegate;
        }

        // check pin entered
        public void OnPinEntered(Java.Lang.ICharSequence p0)
        {
            // Delegate is settable and may be null; in that case the entered PIN is dropped.
            if (Delegate != null)
                Delegate.OnPinEntered(p0);
        }
    }
}
