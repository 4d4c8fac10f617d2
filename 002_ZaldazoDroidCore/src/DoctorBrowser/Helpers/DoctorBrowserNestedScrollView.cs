/*
 * A NestedScrollView that does not intercept touches that have moved more sideways than
 * vertically, so its children get horizontal drags while vertical drags still scroll this view.
 * Each Down event resets the running distances, and each Move adds the absolute X and Y steps
 * since the previous event before comparing the totals.
 */
using Android.Content;
using Android.Util;
using AndroidX.Core.Widget;

namespace Zaldazo.Droid.Core.DoctorBrowser.Helpers
{
    public class DoctorBrowserNestedScrollView : NestedScrollView
    {
        int slop;
        private float mInitialMotionX;
        private float mInitialMotionY;

        private float xDistance;
        private float yDistance;
        private float lastX;
        private float lastY;

        public DoctorBrowserNestedScrollView(Context context) : base(context)
        {
            init(context);
        }
        /// <summary>
        /// Shared by all three constructors; it stores the platform's scaled edge slop for this
        /// context.
        /// </summary>
        void init(Context context)
        {
            Android.Views.ViewConfiguration vc = Android.Views.ViewConfiguration.Get(context);
            slop = vc.ScaledEdgeSlop;

        }
        public DoctorBrowserNestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }

        public DoctorBrowserNestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init(context);
        }

        public override bool OnInterceptTouchEvent(Android.Views.MotionEvent ev)
        {
            float x = ev.GetX();
            float y = ev.GetY();

            switch (ev.Action)
            {
                case Android.Views.MotionEventActions.Down:
                    // Each gesture starts again from zero, so earlier gestures cannot tip the
                    // comparison.
                    xDistance = yDistance = 0f;
                    lastX = ev.GetX();
                    lastY = ev.GetY();
                    this.ComputeScroll();

                    break;

                case Android.Views.MotionEventActions.Move:

                    float curX = ev.GetX();
                    float curY = ev.GetY();
                    // Absolute step sizes are summed, so back-and-forth motion counts in full.
                    // Moves of +5 and then -5 in X add 10, even though the finger ends where it
                    // began.
                    xDistance += System.Math.Abs(curX - lastX);
                    yDistance += System.Math.Abs(curY - lastY);
                    lastX = curX;
                    lastY = curY;

                    if (xDistance > yDistance)
                    {
                        // The children get the event and the base class is not asked. For example,
                        // 8 px of X travel against 3 px of Y returns false here.
                        return false;
                    }

                    break;

            }




            // Down events, Moves where Y travel is equal or larger (ties included) and all other
            // actions use normal NestedScrollView interception.
            return base.OnInterceptTouchEvent(ev);
        }
    }
}
