/*
 * Drives a page indicator for a horizontally paging list: a row of dots that highlights the
 * current page of ChildRecyclerView or ViewPager. ShowPages attaches a snap helper and a scroll
 * listener to ChildRecyclerView, rebuilds the dots and optionally starts a timer, and HidePages
 * undoes all of that. The scroll listener and the timer both feed positions into UpdateDots. The
 * timer also advances the page itself, wrapping to the first page after the last. The dot views
 * are held in both dotsLayout and the dots list, which UpdateDots clears and refills together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Android.Views;
using Android.App;

namespace Zaldazo.Droid.Core
{
    public class PagesViewHolder : RecyclerView.ViewHolder
    {
        public RecyclerView ChildRecyclerView { get; set; }
        /// <summary>
        /// Container for the indicator dots, found in the item layout. Its visibility is also the
        /// switch the scroll listener checks before updating.
        /// </summary>
        LinearLayout dotsLayout;
        AppTimer autoPagingTimer;
        /// <summary>
        /// Page count from the last ShowPages call; the timer uses it to wrap from the last page to
        /// the first.
        /// </summary>
        private int totalItems;
        /// <summary>
        /// Holds the same views dotsLayout contains, in page order, so a page index maps straight
        /// to its dot.
        /// </summary>
        private List<View> dots = new List<View>();
        protected ViewPager ViewPager { get; set; }

        protected bool AutoScrolled { get; set; }
        private LinearSnapHelper snapHelper;
        private ScrollListener scrollListener;


        public PagesViewHolder(View itemView) : base(itemView)
        {
            ChildRecyclerView = ChildRecyclerView;
            // FindViewById gives null if the layout lacks this view; UpdateDots checks for that,
            // while the other methods rely on their catch blocks.
            dotsLayout = itemView.FindViewById<LinearLayout>(Resource.Id.dots_layout);
        }

        public void ShowPages(int currentSelected, int totalItems, bool autoPageToNext)
        {
            try
            {
                dotsLayout.Visibility = ViewStates.Visible;
                // LinearSnapHelper throws when attached to a RecyclerView that already has a fling
                // listener, so the helper from an earlier call is detached first.
                if(snapHelper != null)
                {
                    snapHelper.AttachToRecyclerView(null);
                }
                this.totalItems = totalItems;
                UpdateDots(currentSelected, totalItems);
                if (ChildRecyclerView != null)
                {
                    snapHelper = new LinearSnapHelper();
                    snapHelper.AttachToRecyclerView(ChildRecyclerView);
                    scrollListener = new ScrollListener(this);
                    ChildRecyclerView.AddOnScrollListener(scrollListener);
                }
                if (autoPageToNext)
                    StartAutoPaging();
                else
                    StopAutoPaging();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Keeps the dots in step with manual swipes by reading the page position once scrolling
        /// has stopped.
        /// </summary>
        class ScrollListener : RecyclerView.OnScrollListener
        {
            private PagesViewHolder browserViewHolder;
            public ScrollListener(PagesViewHolder genericBrowserViewHolder)
            {
                browserViewHolder = genericBrowserViewHolder;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);

                if (browserViewHolder.dotsLayout.Visibility == ViewStates.Visible)
                {
                    if (recyclerView.ScrollState == RecyclerView.ScrollStateIdle)
                    {
                        // The first visible item is taken as the current page, and the count comes
                        // from the adapter rather than the stored totalItems.
                        int currentSelected = (recyclerView.GetLayoutManager() as LinearLayoutManager).FindFirstVisibleItemPosition(); ;
                        browserViewHolder.UpdateDots(currentSelected, recyclerView.GetAdapter().ItemCount);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the timer, detaches the snap helper and scroll listener and hides the dots, so a
        /// recycled holder carries no paging state into its next use.
        /// </summary>
        public void HidePages()
        {
            try
            {
                StopAutoPaging();
                if (snapHelper != null)
                {
                    snapHelper.AttachToRecyclerView(null);
                    snapHelper = null;
                }
                if (scrollListener != null)
                {
                    ChildRecyclerView.RemoveOnScrollListener(scrollListener);
                    scrollListener = null;
                }
                dotsLayout.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void StartAutoPaging()
        {
            try
            {
                // Only one timer exists at a time, so repeated ShowPages calls with auto paging on
                // don't stack Elapsed handlers.
                if (autoPagingTimer == null)
                {
                    autoPagingTimer = new AppTimer();
                    autoPagingTimer.Interval = 8000;
                    autoPagingTimer.Elapsed += AutoPagingTimer_Elapsed; ;
                    autoPagingTimer.Enabled = true;
                    autoPagingTimer.Data = totalItems;
                    autoPagingTimer.Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }
        void StopAutoPaging()
        {
            try
            {
                if (autoPagingTimer != null)
                {
                    autoPagingTimer.Stop();
                    autoPagingTimer.Enabled = false;
                    // Clearing the reference lets the next StartAutoPaging create a fresh timer.
                    autoPagingTimer = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// The work is posted through RunOnUiThread because Android views may only be changed on
        /// the UI thread.
        /// </summary>
        private void AutoPagingTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            (MainActivityBase.context as MainActivityBase).RunOnUiThread(() =>
            {
                try
                {
                    if (ChildRecyclerView != null)
                    {
                        int selectedPosition = (ChildRecyclerView.GetLayoutManager() as LinearLayoutManager).FindFirstVisibleItemPosition(); ;
                        // Wraps around: with totalItems 5, position 4 goes to 0 and position 2
                        // goes to 3.
                        if (selectedPosition == totalItems - 1)
                        {
                            selectedPosition = 0;
                        }
                        else
                        {
                            selectedPosition++;
                        }
                        AutoScrolled = true;
                        ChildRecyclerView.SmoothScrollToPosition(selectedPosition);
                        // Dots move to the target page at once instead of waiting for the scroll
                        // listener to see the smooth scroll settle.
                        UpdateDots(selectedPosition, totalItems);
                    }
                    else if (ViewPager != null)
                    {
                        int selectedPosition = ViewPager.CurrentItem;
                        if (selectedPosition == totalItems - 1)
                        {
                            selectedPosition = 0;
                        }
                        else
                        {
                            selectedPosition++;
                        }
                        AutoScrolled = true;
                        ViewPager.SetCurrentItem(selectedPosition, true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Rebuilds the indicator on each call: it removes every dot, adds totalItems unselected
        /// ones, then restyles the one at selectedPosition. For 3 pages with selectedPosition 1,
        /// the row gets three 8dp dots and the middle one becomes 24dp wide with the selected
        /// drawable.
        /// </summary>
        protected void UpdateDots(int selectedPosition, int totalItems)
        {
            try
            {
                if (dotsLayout == null || dots == null)
                {
                    return;
                }

                dotsLayout.RemoveAllViews();
                dots.Clear();

                var dotCount = totalItems;
                // With zero pages the row stays empty and nothing is highlighted.
                if (dotCount == 0)
                {
                    return;
                }

                // Add dot for each page
                for (int i = 0; i < dotCount; i++)
                {
                    var dot = new View(ItemView.Context);
                    UpdateDotsDimensions(dot, false);
                    dot.SetBackgroundResource(Resource.Drawable.rotator_unselected_dot);
                    dots.Add(dot);
                    dotsLayout.AddView(dot);
                    dot.Tag = i;
                }

                // Highlight the current page dot
                if (selectedPosition >= 0 && selectedPosition < dots.Count)
                {
                    dots[selectedPosition].SetBackgroundResource(Resource.Drawable.rotator_selected_dot);
                    UpdateDotsDimensions(dots[selectedPosition], true);
                }
                else
                {
                    dots[selectedPosition].SetBackgroundResource(Resource.Drawable.rotator_unselected_dot);
                    UpdateDotsDimensions(dots[selectedPosition], true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A selected dot is sized 24 by 8 dp and any other dot 8 by 8 dp. Each dot gets 8dp
        /// margins on the left and right, so neighbouring dots sit 16dp apart. New layout params
        /// replace any the view had.
        /// </summary>
        protected void UpdateDotsDimensions(View dotView, bool isSelected)
        {
            try
            {
                // Width for page selection
                int width = isSelected ? AndroidUtilities.Dp(24) : AndroidUtilities.Dp(8);
                int height = AndroidUtilities.Dp(8);

                // Create layout parameters
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(width, height);
                layoutParams.SetMargins(AndroidUtilities.Dp(8), 0, AndroidUtilities.Dp(8), 0);
                dotView.LayoutParameters = layoutParams;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
