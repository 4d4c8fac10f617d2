/*
 * Passes Android animation callbacks to a C# delegate: when an animation ends, the onAnimationEnd
 * action runs, and start and repeat events are ignored.
 */
using System;
using Android.Views.Animations;
using Java.Lang;

namespace Zaldazo.Droid.Core
{
    public class FabAnimationListener : Java.Lang.Object, Animation.IAnimationListener
    {
        public Action onAnimationEnd;
        public void OnAnimationEnd(Animation animation)
        {
            onAnimationEnd();
        }

        public void OnAnimationRepeat(Animation animation)
        {
            
        }

        public void OnAnimationStart(Animation animation)
        {
            
        }
    }
}
