/*
 * A ListView with a public flag. The flag is set when a scroll is started through
 * SmoothScrollToPositionFromTop and cleared by the next finger press, so other code can tell the
 * two kinds of scroll apart.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The doctor browser's category slider. programmaticScroll tells a scroll started from code
    /// (SmoothScrollToPositionFromTop) from one the user started with a touch.
    /// </summary>
    public class SliderList : ListView
    {
        public bool programmaticScroll;

        public SliderList(Context context) : base(context) { }

        public SliderList(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public SliderList(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected SliderList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override void SmoothScrollToPositionFromTop(int position, int offset, int duration)
        {
            // The flag is set before the base scroll starts, so it is already true for any
            // callbacks that scroll raises.
            programmaticScroll = true;
            base.SmoothScrollToPositionFromTop(position, offset, duration);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only the Down action clears the flag, so moves and releases within the same gesture
            // leave it unchanged. Every event is still passed to the base list.
            if (e.Action == MotionEventActions.Down)
                programmaticScroll = false;
            return base.OnTouchEvent(e);
        }
    }
}
