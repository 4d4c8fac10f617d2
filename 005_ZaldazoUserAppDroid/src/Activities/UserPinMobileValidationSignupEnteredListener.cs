/*
 * Passes a completed PIN from a PinEntryEditText to the activity the listener was built with,
 * either the mobile verification screen or the password reset screen.
 */
using System;
using Com.Alimuzaffar.Lib.Pin;

namespace Zaldazo.UserApp.Droid.Activities {
    public class UserPinMobileValidationSignupEnteredListener : Java.Lang.Object, PinEntryEditText.IOnPinEnteredListener {
        ResetPasswordActivity resetPasswordActivity { get; set; }
        public UserMobileVerificationActivity Delegate { get; set; }
        public UserPinMobileValidationSignupEnteredListener(UserMobileVerificationActivity Delegate) {
            this.Delegate = Delegate;
        }

        public UserPinMobileValidationSignupEnteredListener(ResetPasswordActivity resetPasswordActivity) {
            this.resetPasswordActivity = resetPasswordActivity;
        }
        /// <summary>
        /// Each constructor sets only one target, so one of the two calls below runs and the other
        /// is skipped.
        /// </summary>
        public void OnPinEntered(Java.Lang.ICharSequence p0) {
            if (Delegate != null) {
                Delegate.OnPinEntered(p0);
            }

            if(resetPasswordActivity != null) {
                resetPasswordActivity.OnPinEntered(p0);
            }
        }
    }
}
