/*
 * Snaps items in a RecyclerView that uses a LinearLayoutManager so that one item lines up with the
 * start, end, top or bottom edge. The snap machinery calls FindSnapView to choose a target child
 * and CalculateDistanceToFinalSnap to get how far to scroll. The start and end distance helpers
 * swap sides when the horizontal axis is treated as right-to-left. FindSnapView records whether it
 * found a target in a shared flag. The nested scroll listener reads that flag when scrolling turns
 * idle and reports the first or last fully visible position to an optional snap listener.
 */
using System;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class GravitySnapHelper : LinearSnapHelper
    {
        ///<summary>
        ///Simplified OrientationHelper for LayoutManager
        ///</summary>
        private OrientationHelper mVerticalHelper;
        private OrientationHelper mHorizontalHelper;

        /// <summary>
        /// Holds one of Start, End, Top or Bottom; the constructor rejects every other value.
        /// </summary>
        private GravityFlags mGravity;
        /// <summary>
        /// Set only on attach, and only for Start or End gravity, so it stays false for Top and
        /// Bottom.
        /// </summary>
        private bool mIsRtlHorizontal;
        private bool mSnapLastItemEnabled;
        private ISnapListener mSnapListener;
        /// <summary>
        /// Shared with the nested listener. FindSnapView sets it when it finds a target, and it is
        /// cleared when scrolling starts settling or after the snap listener has been called.
        /// </summary>
        private bool mSnapping;
        private RecyclerView.OnScrollListener mScrollListener;

        /// <summary>
        /// Turns the scroll state changes that follow a snap into an OnSnap call carrying the
        /// snapped adapter position.
        /// </summary>
        public class ZaldazoOnScrollListener : RecyclerView.OnScrollListener
        {
            GravitySnapHelper zaldazoSnapHelper2;

            public ZaldazoOnScrollListener(GravitySnapHelper zaldazoSnapHelper2)
            {
                this.zaldazoSnapHelper2 = zaldazoSnapHelper2;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);
                // Settling starts a new scroll movement, so any target found before it no longer
                // counts.
                if (newState == RecyclerView.ScrollStateSettling)
                {
                    zaldazoSnapHelper2.mSnapping = false;
                }

                if (newState == RecyclerView.ScrollStateIdle && zaldazoSnapHelper2.mSnapping)
                {
                    if (zaldazoSnapHelper2.mSnapListener != null)
                    {
                        // Nothing is reported when no item is fully visible or the layout manager
                        // is not linear, but the flag is still cleared.
                        int position = zaldazoSnapHelper2.GetSnappedPosition(recyclerView);
                        if (position != RecyclerView.NoPosition)
                        {
                            zaldazoSnapHelper2.mSnapListener.OnSnap(position);
                        }
                        zaldazoSnapHelper2.mSnapping = false;
                    }
                }
            }
        }

        public GravitySnapHelper(GravityFlags gravity) : this(gravity, false, null)
        {

        }

        public GravitySnapHelper(GravityFlags gravity, bool enableSnapLastItem) : this(gravity, enableSnapLastItem, null)
        {
        }

        public GravitySnapHelper(GravityFlags gravity, bool enableSnapLastItem, ISnapListener snapListener) : base()
        {

            // Only the four plain values pass. Left, Right, Center and combined flags such as
            // Start|Top throw.
            if (gravity != GravityFlags.Start && gravity != GravityFlags.End &&
                    gravity != GravityFlags.Bottom && gravity != GravityFlags.Top)
            {
                throw new ArgumentException("Invalid gravity value. Use START | END | BOTTOM | TOP constants");
            }

            this.mSnapListener = snapListener;
            this.mGravity = gravity;
            this.mSnapLastItemEnabled = enableSnapLastItem;
            this.mScrollListener = new ZaldazoOnScrollListener(this);
        }

        public override void AttachToRecyclerView(RecyclerView recyclerView)
        {
            if (recyclerView != null)
            {
                // The right-to-left setting is captured at attach time and is not read again
                // afterwards.
                if (this.mGravity == GravityFlags.Start || this.mGravity == GravityFlags.End)
                {
                    this.mIsRtlHorizontal = Globalization.isArabic;
                }

                // Added before the base attach, and only when a snap listener exists, because this
                // scroll listener does nothing except call it.
                if (this.mSnapListener != null)
                {
                    recyclerView.AddOnScrollListener(mScrollListener);
                }
            }
            base.AttachToRecyclerView(recyclerView);
        }

        /// <summary>
        /// Returns {dx, dy}. An axis gets a distance only when the layout scrolls along it and the
        /// gravity belongs to that axis, so a vertical list with Start gravity gets {0, 0}.
        /// </summary>
        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
        {
            int[] ret = new int[2];
            if (layoutManager.CanScrollHorizontally())
            {
                if (this.mGravity == GravityFlags.Start)
                {
                    ret[0] = this.DistanceToStart(targetView, this.GetHorizontalHelper(layoutManager), false);
                }
                else if (this.mGravity == GravityFlags.End)
                {
                    ret[0] = this.DistanceToEnd(targetView, this.GetHorizontalHelper(layoutManager), false);
                }
                else
                {
                    ret[0] = 0;
                }
            }
            else
            {
                ret[0] = 0;
            }

            if (layoutManager.CanScrollVertically())
            {
                if (this.mGravity == GravityFlags.Top)
                {
                    ret[1] = this.DistanceToStart(targetView, this.GetVerticalHelper(layoutManager), false);
                }
                else if (this.mGravity == GravityFlags.Bottom)
                {
                    ret[1] = this.DistanceToEnd(targetView, this.GetVerticalHelper(layoutManager), false);
                }
                else
                {
                    ret[1] = 0;
                }
            }
            else
            {
                ret[1] = 0;
            }

            return ret;
        }

        /// <summary>
        /// Other layout managers get null, which means no snap. The flag is overwritten on every
        /// call.
        /// </summary>
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            View snapView = null;
            if (layoutManager is LinearLayoutManager)
            {
                switch (this.mGravity)
                {
                    case GravityFlags.Start:
                        snapView = this.FindStartView(layoutManager, this.GetHorizontalHelper(layoutManager));
                        break;
                    case GravityFlags.End:
                        snapView = this.FindEndView(layoutManager, this.GetHorizontalHelper(layoutManager));
                        break;
                    case GravityFlags.Top:
                        snapView = this.FindStartView(layoutManager, this.GetVerticalHelper(layoutManager));
                        break;
                    case GravityFlags.Bottom:
                        snapView = this.FindEndView(layoutManager, this.GetVerticalHelper(layoutManager));
                        break;
                }
            }
            this.mSnapping = snapView != null;
            return snapView;
        }

        /// <summary>
        /// Read on the next FindSnapView call, so it can be changed while the helper is attached.
        /// </summary>
        public void EnableLastItemSnap(bool snap)
        {
            this.mSnapLastItemEnabled = snap;
        }

        /// <summary>
        /// Calculates the distance from the start of the view to the start of the RecyclerView
        /// <para>If fromEnd is true, then distance will be calculated from the end of the View to the</para> 
        /// <para>start of the RecyclerView</para>
        /// </summary>
        /// <returns>The calculated distance from the end/start of the View to the start of the RecyclerView</returns>
        private int DistanceToStart(View targetView, OrientationHelper helper, bool fromEnd)
        {
            // In right-to-left the visual start is the helper's end. The flag passed as true keeps
            // the two distance methods from calling each other endlessly.
            if (mIsRtlHorizontal && !fromEnd)
            {
                return DistanceToEnd(targetView, helper, true);
            }
            else
            {
                // A child whose decorated start is 40 px, with 16 px of start padding, gives 24;
                // scrolling by 24 puts its edge on the padded start.
                return helper.GetDecoratedStart(targetView) - helper.StartAfterPadding;
            }
        }

        /// <summary>
        /// Calculates the distance from the end of the view to the end of the RecyclerView
        /// <para>If fromStart is true, then distance will be calculated from the start of the 
        /// View to the end of the RecyclerView</para>
        /// </summary>
        /// <returns>The calculated distance from the end/start of the View to the end of the
        /// RecyclerView</returns>
        private int DistanceToEnd(View targetView, OrientationHelper helper, bool fromStart)
        {
            if (mIsRtlHorizontal && !fromStart)
            {
                return DistanceToStart(targetView, helper, true);
            }
            else
            {
                // A child ending at 300 px against a padded end of 320 px gives -20, which scrolls
                // it 20 px toward the end edge.
                return helper.GetDecoratedEnd(targetView) - helper.EndAfterPadding;
            }
        }

        /// <summary>
        /// Picks the first visible item when more than half of it is on screen, otherwise the next
        /// item, and returns no target once the last item is fully shown.
        /// </summary>
        private View FindStartView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
        {
            if (layoutManager is LinearLayoutManager)
            {
                var linearManager = (LinearLayoutManager)layoutManager;
                int firstChild = linearManager.FindFirstVisibleItemPosition();
                if (firstChild == RecyclerView.NoPosition)
                {
                    return null;
                }
                View child = layoutManager.FindViewByPosition(firstChild);

                float visibleChildFraction;

                if (mIsRtlHorizontal)
                {
                    // In right-to-left the first item sits at the far edge, so its visible part
                    // runs from its start to the total space.
                    visibleChildFraction = (helper.TotalSpace - helper.GetDecoratedStart(child)) / (float)helper.GetDecoratedMeasurement(child);
                }
                else
                {
                    // A 200 px child ending at 120 px gives 0.6 and is chosen; ending at 80 px it
                    // gives 0.4, and the next item is chosen instead.
                    visibleChildFraction = helper.GetDecoratedEnd(child) / (float)helper.GetDecoratedMeasurement(child);
                }
                // True once the last item is fully visible. From then on the result is null unless
                // last-item snapping is on, in which case the first visible child is returned.
                bool reachedEnd = linearManager.FindLastCompletelyVisibleItemPosition() == layoutManager.ItemCount - 1;

                if (visibleChildFraction > 0.5f && !reachedEnd)
                {
                    return child;
                }
                else
                {

                    if (mSnapLastItemEnabled && reachedEnd)
                    {
                        return child;
                    }

                    if (reachedEnd)
                    {
                        return null;
                    }
                    else
                    {
                        return layoutManager.FindViewByPosition(firstChild + 1);
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors FindStartView for the end edge. It uses the last visible item and steps back one
        /// position instead of forward, and reaching the first item takes the place of reaching the
        /// last.
        /// </summary>
        private View FindEndView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
        {

            if (layoutManager is LinearLayoutManager)
            {
                var linearManager = (LinearLayoutManager)layoutManager;

                int lastChild = linearManager.FindLastVisibleItemPosition();
                if (lastChild == RecyclerView.NoPosition)
                {
                    return null;
                }
                View child = layoutManager.FindViewByPosition(lastChild);

                float visibleChildFraction;

                if (mIsRtlHorizontal)
                {
                    visibleChildFraction = helper.GetDecoratedEnd(child) / (float)helper.GetDecoratedMeasurement(child);
                }
                else
                {
                    // With no padding, a total space of 1000 px and a 200 px child starting at 880
                    // px gives 120 / 200 = 0.6, so that child is chosen.
                    visibleChildFraction = (helper.TotalSpace - helper.GetDecoratedStart(child)) / (float)helper.GetDecoratedMeasurement(child);
                }
                bool reachedStart = linearManager.FindFirstCompletelyVisibleItemPosition() == 0;

                if (visibleChildFraction > 0.5f && !reachedStart)
                {
                    return child;
                }
                else
                {
                    if (mSnapLastItemEnabled && reachedStart)
                    {
                        return child;
                    }

                    if (reachedStart)
                    {
                        return null;
                    }
                    else
                    {
                        return layoutManager.FindViewByPosition(lastChild - 1);
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Start and Top report the first fully visible position, and End and Bottom report the
        /// last. Any other layout manager gives NoPosition, as does a list where no item is fully
        /// visible.
        /// </summary>
        private int GetSnappedPosition(RecyclerView recyclerView)
        {
            var layoutManager = recyclerView.GetLayoutManager();
            if (layoutManager is LinearLayoutManager)
            {
                if (this.mGravity == GravityFlags.Start || this.mGravity == GravityFlags.Top)
                {

                    return ((LinearLayoutManager)layoutManager).FindFirstCompletelyVisibleItemPosition();
                }
                else if (this.mGravity == GravityFlags.End || this.mGravity == GravityFlags.Bottom)
                {
                    return ((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition();
                }
            }

            return RecyclerView.NoPosition;
        }

        /// <summary>
        /// Built from the first layout manager passed in and then reused for every later call.
        /// </summary>
        private OrientationHelper GetVerticalHelper(RecyclerView.LayoutManager layoutManager)
        {
            if (mVerticalHelper == null)
            {
                mVerticalHelper = OrientationHelper.CreateVerticalHelper(layoutManager);
            }
            return mVerticalHelper;
        }

        /// <summary>
        /// Cached on first use, in the same way as the vertical helper.
        /// </summary>
        private OrientationHelper GetHorizontalHelper(RecyclerView.LayoutManager layoutManager)
        {
            if (mHorizontalHelper == null)
            {
                mHorizontalHelper = OrientationHelper.CreateHorizontalHelper(layoutManager);
            }
            return mHorizontalHelper;
        }

        /// <summary>
        /// Implemented by callers that want the adapter position an item snapped to.
        /// </summary>
        public interface ISnapListener
        {
            void OnSnap(int position);
        }
    }
}
