/*
 * A RecyclerView that replaces flinging with its own snapping. On a fling, and again whenever
 * scrolling comes to rest, it measures the first and last visible item views against the screen
 * width and smooth-scrolls by a computed offset. The layout manager is read once, in the
 * constructor. It must be a LinearLayoutManager that is already set by the XML attributes at that
 * point.
 */
using System;
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;


namespace Zaldazo.Droid.Core.Common
{
    public class SnapHelper : RecyclerView
    {
        LinearLayoutManager linearLayoutManager;
        public SnapHelper(Context context, IAttributeSet attrs)
        : base(context, attrs)
        {
            this.linearLayoutManager = (LinearLayoutManager)GetLayoutManager();
        }

        public int GetFirstVisibleItemPosition()
        {
            return linearLayoutManager.FindFirstCompletelyVisibleItemPosition();
        }

        public override bool Fling(int velocityX, int velocityY)
        {
            int widthPixels = Resources.DisplayMetrics.WidthPixels;
            int lastVisibleItemPosition = linearLayoutManager.FindLastVisibleItemPosition();
            var lastView = linearLayoutManager.FindViewByPosition(lastVisibleItemPosition);
            int firstVisibleItemPosition = linearLayoutManager.FindFirstVisibleItemPosition();
            var firstView = linearLayoutManager.FindViewByPosition(firstVisibleItemPosition);
            // For example, with a screen 1080 wide and items 800 wide, both centering offsets are
            // 140. If the last view's Left is 900, scrollByRight is 760, which brings that left
            // edge to 140.
            var endOfLastView = (widthPixels - lastView.Width) / 2;
            var startOfFirstView = (widthPixels - firstView.Width) / 2;
            int startOfLastView = lastView.Left;
            int endOfFirstView = firstView.Right;
            // If the first view's Right is 300, scrollByLeft is -160. Scrolling by -scrollByLeft,
            // that is 160, moves that right edge to 140.
            var scrollByRight = startOfLastView - endOfLastView;

            var scrollByLeft = startOfFirstView - endOfFirstView;
            // Below 1000 pixels per second of horizontal velocity, position decides first. If the
            // last view starts past mid-screen, the content moves by -scrollByLeft. If the first
            // view ends before mid-screen, it moves by scrollByRight. Otherwise the sign of the
            // velocity picks the direction.
            if (Math.Abs(velocityX) < 1000)
            {
                if (startOfLastView > widthPixels / 2)
                {
                    SmoothScrollBy(-scrollByLeft, 0);
                }
                else if (endOfFirstView < widthPixels / 2)
                {
                    SmoothScrollBy(scrollByRight, 0);
                }
                else if (velocityX > 0)
                {
                    SmoothScrollBy(-scrollByLeft, 0);
                }
                else
                {
                    SmoothScrollBy(scrollByRight, 0);
                }

            }
            else
            {
                // A fast fling uses only its direction. Positive velocity moves by scrollByRight,
                // and negative moves by -scrollByLeft.
                if (velocityX > 0)
                {
                    SmoothScrollBy(scrollByRight, 0);
                }
                else
                {
                    SmoothScrollBy(-scrollByLeft, 0);
                }
            }

            // The base Fling is never called, so the built-in fling does not run. Returning true
            // reports the gesture as handled.
            return true;
        }

        public override void OnScrollStateChanged(int state)
        {
            base.OnScrollStateChanged(state);
            // When scrolling stops, the same measurements are corrected with the two position
            // rules only. A resting position that matches neither rule stays where it is.
            if (state == ScrollStateIdle)
            {
                int widthPixels = Resources.DisplayMetrics.WidthPixels;
                int lastVisibleItemPosition = linearLayoutManager.FindLastVisibleItemPosition();
                var lastView = linearLayoutManager.FindViewByPosition(lastVisibleItemPosition);
                int firstVisibleItemPosition = linearLayoutManager.FindFirstVisibleItemPosition();
                var firstView = linearLayoutManager.FindViewByPosition(firstVisibleItemPosition);
                var endOfLastView = (widthPixels - lastView.Width) / 2;
                var startOfFirstView = (widthPixels - firstView.Width) / 2;
                int startOfLastView = lastView.Left;
                int endOfFirstView = firstView.Right;
                var scrollByRight = startOfLastView - endOfLastView;

                var scrollByLeft = startOfFirstView - endOfFirstView;
                if (startOfLastView > widthPixels / 2)
                {
                    SmoothScrollBy(-scrollByLeft, 0);
                }
                else if (endOfFirstView < widthPixels / 2)
                {
                    SmoothScrollBy(scrollByRight, 0);
                }
            }
        }
    }
}
