using System;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Google.Android.Material.BottomSheet;

namespace Zaldazo.Droid.Core
{

    internal sealed class BottomSheetCallBackCustom : BottomSheetBehavior.BottomSheetCallback, View.IOnTouchListener
    {
        private BottomSheetBehavior bottomSheetBehavior;
        private WebView mWebView;
        private IBottomSheetHeaderAdjustment sheetHeaderAdjustment;
        private View handleView;
        private int state = BottomSheetBehavior.StateHidden;
        private bool isDraggedByHandle;
        private Context ctx;

        public BottomSheetCallBackCustom(Context _ctx, IBottomSheetHeaderAdjustment _sheetHeaderAdjustment, BottomSheetBehavior _bottomSheetBehavior, WebView webView, View _handleView)
        {
            sheetHeaderAdjustment = _sheetHeaderAdjustment;
            bottomSheetBehavior = _bottomSheetBehavior;
            mWebView = webView;
            handleView = _handleView;
            ctx = _ctx;
        }
        public override void OnSlide(View bottomSheet, float slideOffset)
        {
        }

        /// <summary>
        /// Handles state changes for a sheet that hosts a web view. Only settled states (collapsed,
        /// expanded, half-expanded) are stored in state, so a drag never overwrites the last
        /// resting position.
        /// </summary>
        public override void OnStateChanged(View bottomSheet, int newState)
        {
            try
            {
                // Large and xlarge screen layouts both count as tablet, because the masked size
                // value is compared with >= SizeLarge.
                bool isTabletMode = (((int)ctx.ApplicationContext.Resources.Configuration.ScreenLayout) & (int)Android.Content.Res.ScreenLayout.SizeMask) >= (int)Android.Content.Res.ScreenLayout.SizeLarge;
                //If a child view is scrolling to its top, we want the scroll to take precedence
                //over collapsing the sheet. If the child view is not at the top, then collapse.
                if (newState == BottomSheetBehavior.StateDragging &&
                    !isDraggedByHandle &&
                    mWebView != null &&
                    mWebView.CanScrollVertically(-1))
                {
                    // The web view can still scroll up, so the sheet snaps back to expanded and
                    // the gesture scrolls the page. A drag that started on the handle skips this
                    // and moves the sheet.
                    bottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
                    return;
                }

                if (newState == BottomSheetBehavior.StateDragging)
                {
                    // On phones a drag lands the sheet at half-expanded, unless it is already
                    // resting there. Tablets let the drag continue to whatever state the behavior
                    // settles on.
                    if (state != BottomSheetBehavior.StateHalfExpanded && !isTabletMode)
                        bottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
                }
                else if (newState == BottomSheetBehavior.StateCollapsed)
                {
                    state = BottomSheetBehavior.StateCollapsed;
                    // The header gets false only for collapsed; expanded and half-expanded both
                    // pass true.
                    sheetHeaderAdjustment.HandleBottomSheetHeaderOnStateChanged(false);
                }
                else if (newState == BottomSheetBehavior.StateExpanded)
                {
                    state = BottomSheetBehavior.StateExpanded;
                    sheetHeaderAdjustment.HandleBottomSheetHeaderOnStateChanged(true);
                }
                else if (newState == BottomSheetBehavior.StateHalfExpanded)
                {
                    state = BottomSheetBehavior.StateHalfExpanded;
                    sheetHeaderAdjustment.HandleBottomSheetHeaderOnStateChanged(true);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        // This is a workaround for the case where dragging a handle causes the web
        // view to scroll, causing the bottom sheet state to change to DRAGGING and it gets stuck.
        // To fix, we check if the drag was caused by draggin the handle itself (and not the contents
        // of the sheet) so we don't need to check if the web view has scrolled
        public bool OnTouch(View v, MotionEvent e)
        {
            // Only touches on the handle or the web view change the flag; touches on other views
            // leave the last value in place.
            if (v == handleView)
                isDraggedByHandle = true;
            else if (v == mWebView)
                isDraggedByHandle = false;

            // Returning false leaves the touch unconsumed, so the view and the sheet behavior
            // still receive it.
            return false;
        }
    }
}
