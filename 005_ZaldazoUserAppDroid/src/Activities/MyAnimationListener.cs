/*
 * Wraps a callback so it can serve as an Android animator listener, running the supplied action
 * when an animation ends. Cancel, repeat and start events are ignored.
 */
using Android.Animation;
using Java.Lang;
using System;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// Deriving from Java.Lang.Object lets Android hold this as a listener. A null action makes the
    /// end callback do nothing instead of throwing.
    /// </summary>
    public class MyAnimationListener : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener
    {
        private Action onAnimationEndAction;
        public MyAnimationListener(Action onAnimationEnd)
        {
            onAnimationEndAction = onAnimationEnd;
        }
        public void OnAnimationCancel(Android.Animation.Animator animation)
        {
        }

        public void OnAnimationEnd(Android.Animation.Animator animation)
        {
            onAnimationEndAction?.Invoke();
        }

        public void OnAnimationRepeat(Android.Animation.Animator animation)
        {
        }

        public void OnAnimationStart(Android.Animation.Animator animation)
        {
        }
    }
}
