/*
 * Lets one chosen view react to touches that land on its screen area even when other children of
 * this frame would normally receive them. The frame checks each intercepted touch against that
 * view's on-screen rectangle and, on a hit, clicks the view and keeps the touch for itself.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    public class DiscoveryInterceptableFrameLayout : FrameLayout
    {
        /// <summary>
        /// Target set through SetTouchableView; while it is null, interception is off and every
        /// touch goes to the children as usual.
        /// </summary>
        private View toucableView;

        public DiscoveryInterceptableFrameLayout(Context context) : base(context) { }

        public DiscoveryInterceptableFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public DiscoveryInterceptableFrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public void SetTouchableView(View toucableView)
        {
            this.toucableView = toucableView;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            try
            {
                if (toucableView != null)
                {
                    var coords = new int[2];
                    toucableView.GetLocationOnScreen(coords);
                    var x = ev.RawX;
                    var y = ev.RawY;
                    // Raw coordinates and GetLocationOnScreen are both screen-based, so the test
                    // holds whatever the frame's own offset is; edges count as inside, e.g. a view
                    // at (100,200) sized 50x40 accepts x 100..150 and y 200..240.
                    if (x >= coords[0] && x <= coords[0] + toucableView.Width
                        && y >= coords[1] && y <= coords[1] + toucableView.Height)
                    {
                        toucableView.PerformClick();
                        // Returning true hands the rest of the gesture to this frame, so the click
                        // runs as soon as an in-bounds touch is intercepted and the children never
                        // see it.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return false;
        }
    }
}
