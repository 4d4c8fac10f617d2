/*
 * Forwards the pin-entry widget's completion callback to the payment modal activity, passing the
 * entered characters through; with no activity set, nothing happens.
 */
using System;
using Android.Widget;
using Com.Alimuzaffar.Lib.Pin;

namespace Zaldazo.UserApp.Droid.Activities
{
    public class PinEnteredListener : Java.Lang.Object, PinEntryEditText.IOnPinEnteredListener
    {
        public QitafPaymentModalActivity Delegate { get; set; }

        public PinEnteredListener(QitafPaymentModalActivity Delegate)
        {
            this.Delegate = Delegate;
        }

        public void OnPinEntered(Java.Lang.ICharSequence p0)
        {
            Delegate?.OnPinEntered(p0);
        }
    }
}
