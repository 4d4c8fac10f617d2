/*
 * Builds a bottom sheet inside the chat activity that hosts a WebView under a handle bar with
 * close, popup menu, back, forward and expand controls. AddWebViewBottomSheetToDoctorsChat is the
 * entry point and the other members rely on the views it creates. In order, it inflates the
 * handle, adds a body frame holding a loading overlay and the WebView, and then attaches a
 * BottomSheetBehavior whose custom callback receives this helper. The fields keep those views and
 * the behavior so that later clicks, sheet state changes and keyboard layout passes can reach
 * them. When SSO is required, auth cookies or a token are prepared before the first page load.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Transitions;
using Com.Appsflyer;
using Google.Android.Material.BottomSheet;
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Webkit;
using Uri = Android.Net.Uri;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Implements IBottomSheetHeaderAdjustment and passes itself to BottomSheetCallBackCustom,
    /// which gives the callback a way to toggle the header controls.
    /// </summary>
    public sealed class BottomSheetHelper : IBottomSheetHeaderAdjustment
    {
        private Activity ctx;
        private Typeface fontAwesomeFont = null;
        private WebView bottomSheetWebView;
        private FrameLayout bottomSheetBodyFrameLayout;
        private BottomSheetBehavior sheetBehavior;
        /// <summary>
        /// Set true once the behavior is set up and false when the close icon tears the sheet down;
        /// exposed read-only through IsBottomSheetVisible.
        /// </summary>
        private bool isBottomSheetVisible = false;
        /// <summary>
        /// Stored on each AddWebViewBottomSheetToDoctorsChat call. It is later read when the
        /// WebView client is built and when deciding whether to run the cookie step.
        /// </summary>
        private bool RequireSSO;
        private ImageButton closeIcon;
        private ImageButton dotsMenuIcon;
        private TextView fwdIcon;
        private TextView backIcon;
        private ViewGroup webViewNacIcons;
        private TextView expandBsIcon;
        private View expandBsView;
        private ViewGroup BottomSheetContainer;
        /// <summary>
        /// A 100 ms Fade created per sheet setup. Each header control is added as a target, so only
        /// those controls animate when HandleBottomSheetHeaderOnStateChanged runs.
        /// </summary>
        private Transition transition;
        private View handleView;

        //loading indicator
        private View loadingIndicatorLayout;
        private ProgressBar progressBar;
        private View progressOverlay;
        BottomSheetCallBackCustom sheetCallBackCustom;

        /// <summary>
        /// Remembers the last detected keyboard state so the WebView is resized only when that
        /// state changes, not on every global layout pass.
        /// </summary>
        private bool IsKeyboardVisible = false;

        public BottomSheetHelper(Activity _ctx)
        {
            ctx = _ctx;
            try
            {
                if (fontAwesomeFont == null)
                {
                    // If the asset cannot be loaded the exception is logged and the font stays
                    // null for the icon TextViews.
                    fontAwesomeFont = Typeface.CreateFromAsset(ctx.ApplicationContext.Assets, "FontAwesome.ttf");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public bool IsBottomSheetVisible { get { return isBottomSheetVisible; } }

        /// <summary>
        /// The order matters: the transition must exist before the handle controls register as its
        /// targets, and the body frame must exist before the overlay and WebView are added to it.
        /// The WebView must exist before the behavior attaches its touch listener.
        /// </summary>
        public void AddWebViewBottomSheetToDoctorsChat(string url, bool requireSSO = false)
        {
            try
            {
                RequireSSO = requireSSO;
                transition = new Fade();
                transition.SetDuration(100);

                var chatMainLayout = ctx.FindViewById<RelativeLayout>(Resource.Id.chat_layout);

                // Bottom Sheet
                BottomSheetContainer = ctx.FindViewById<LinearLayout>(Resource.Id.bottom_sheet_container);

                //set background corner drawable to bottom sheet container
                BottomSheetContainer.Background = ctx.Resources.GetDrawable(Resource.Drawable.bottomsheet_rounded_corner_layout);

                // The handle is added to the container before the body, so it sits ahead of the
                // WebView in the layout. Its back and forward icons are handed on to the WebView
                // client.
                var (backIcon, fwdIcon) = AddHandleToBottomSheet(BottomSheetContainer, url);

                PrepareBottomSheetBodyForWebview(BottomSheetContainer);

                // The overlay goes into the frame before the WebView, so it is drawn beneath the
                // WebView until SetAuthCookiesToWebView calls BringToFront.
                AddLoadingIndicatorToWebView(bottomSheetBodyFrameLayout);

                // When handle setup throws, both icons come back null and no WebView is created.
                if (backIcon != null || fwdIcon != null)
                {
                    // This async void call is not awaited. The WebView is created and added
                    // synchronously before its first await, so it already exists when
                    // SetUpBottomSheetBehaviour runs, although the page load may finish later.
                    AddWebViewToBottomSheet(bottomSheetBodyFrameLayout, url, backIcon, fwdIcon);
                }

                SetUpBottomSheetBehaviour(BottomSheetContainer);

                chatMainLayout.ViewTreeObserver.GlobalLayout -= (sender, args) => HandleKeyBoardConflictWithWebView(sender, args, chatMainLayout); ;
                // On every global layout pass the keyboard check runs against the chat layout's
                // visible frame.
                chatMainLayout.ViewTreeObserver.GlobalLayout += (sender, args) => HandleKeyBoardConflictWithWebView(sender, args, chatMainLayout);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void PrepareBottomSheetBodyForWebview(ViewGroup mainLayout)
        {
            try
            {
                // The body frame fills the container and layers the loading overlay and the
                // WebView on top of each other.
                bottomSheetBodyFrameLayout = new FrameLayout(ctx);
                bottomSheetBodyFrameLayout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                mainLayout?.AddView(bottomSheetBodyFrameLayout);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void AddLoadingIndicatorToWebView(ViewGroup bodyLayout)
        {
            try
            {
                loadingIndicatorLayout = ctx.LayoutInflater.Inflate(Resource.Layout.layout_loading_indicator, null);
                bodyLayout?.AddView(loadingIndicatorLayout);

                progressBar = loadingIndicatorLayout.FindViewById<ProgressBar>(Resource.Id.loading_progressbar);
                progressOverlay = loadingIndicatorLayout.FindViewById<View>(Resource.Id.loading_overlay);
                // The overlay is also handed to the chrome client. It is made visible in
                // SetAuthCookiesToWebView.
                progressOverlay.Visibility = ViewStates.Gone; //hide progress indicator initially
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void SetUpBottomSheetBehaviour(ViewGroup bottomSheetContainer)
        {
            try
            {
                sheetBehavior = BottomSheetBehavior.From(bottomSheetContainer);

                // The callback receives the helper, behavior, WebView and handle. It also serves
                // as the touch listener for both the handle and the WebView.
                sheetCallBackCustom = new BottomSheetCallBackCustom(ctx,this, sheetBehavior, bottomSheetWebView, handleView);
                sheetBehavior.SetBottomSheetCallback(sheetCallBackCustom);

                // Converts 35 dip to pixels for the current screen. For example, at density 2.0
                // this gives 70 px.
                var peekHeight = Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, 35, ctx.Resources.DisplayMetrics));
                sheetBehavior.PeekHeight = (int)peekHeight;

                // The sheet opens expanded and cannot be swiped away. Only the close icon sets
                // Hideable back to true.
                sheetBehavior.State = BottomSheetBehavior.StateExpanded;
                sheetBehavior.Hideable = false;
                isBottomSheetVisible = true;

                //adjust bottom toolbar height when bottom sheet is expanded
                AdjustBottomToolbarHeightWithBottomSheet(true);

                handleView.SetOnTouchListener(sheetCallBackCustom);
                bottomSheetWebView.SetOnTouchListener(sheetCallBackCustom);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private async void AddWebViewToBottomSheet(ViewGroup bottomSheetContainer, string url, View backIcon, View fwdIcon)
        {
            try
            {
                bottomSheetWebView = new WebView(ctx);
                bottomSheetWebView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                bottomSheetContainer?.AddView(bottomSheetWebView);

                bottomSheetWebView.Settings.JavaScriptEnabled = true;
                bottomSheetWebView.Settings.DomStorageEnabled = true;
                
                // Lets page script open windows. Multiple-window support hands those requests to
                // the chrome client.
                bottomSheetWebView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                bottomSheetWebView.Settings.SetSupportMultipleWindows(true);
                                
                // The client receives the back and forward icons and the SSO flag.
                bottomSheetWebView.SetWebViewClient(new BottomSheetWebViewClient(ctx, backIcon, fwdIcon, RequireSSO));
                bottomSheetWebView.SetWebChromeClient(new BottomSheetWebChromeClient(ctx, progressOverlay));

                if (RequireSSO)
                {
                    // Cookies are set before LoadUrl so that the first request already carries
                    // them.
                    await SetAuthCookiesToWebView(url);
                }

                bottomSheetWebView.LoadUrl(url);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Does nothing for a null or empty url. Otherwise it shows the overlay and then takes
        /// either the doctor path (cookies) or the user app path (token), with every failure only
        /// logged.
        /// </summary>
        public async Task SetAuthCookiesToWebView(string url)
        {
            //set authcookies if any to web view
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    if (progressOverlay != null)
                    {
                        progressOverlay.BringToFront();
                        // The overlay was added to the frame before the WebView, so BringToFront
                        // is needed to draw it above the page.
                        progressOverlay.Visibility = ViewStates.Visible;
                    }
                    if (!BLL.isUserApp)
                    {
                        var authCookies = await BLL.GetDoctorLoginAuthCookies();
                        if (authCookies != null && authCookies.Any())
                        {
                            // All existing cookies are cleared first, so afterwards only the
                            // fetched set is present. A cookie a=1 with host h becomes the string
                            // a=1; path=/; domain=h;.
                            CookieManager.Instance.RemoveAllCookies(null);

                            // The cookie domain comes from the dashboard URI's host, not from the
                            // url being loaded.
                            var host = new System.Uri(BLL.DoctorAdminDashboardUri).Host;
                            foreach (var cookie in authCookies)
                            {
                                var cookieString = $"{cookie.Key}={cookie.Value}; path=/; domain={host};";
                                CookieManager.Instance.SetCookie(url, cookieString);
                            }
                            // If no cookies are returned, the method falls through without
                            // clearing or setting any.
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            // A session is converted to a token only when neither jwtToken nor
                            // tempJwtToken is stored.
                            if (string.IsNullOrEmpty(AppPreferencesHelper.Get("jwtToken")) && (string.IsNullOrEmpty(AppPreferencesHelper.Get("tempJwtToken"))))
                            {
                                await BLL.ConvertSessionToToken();
                            }
                            else
                            {
                                await Task.CompletedTask;
                            }
                        }

                        catch (Exception Ex)
                        {
                            Logger.LogException(Ex);
                            await Task.CompletedTask;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Inflates the handle into the container and wires its controls. It returns the back and
        /// forward views, or (null, null) if any step throws.
        /// </summary>
        private (View, View) AddHandleToBottomSheet(ViewGroup mainLayout, string url)
        {
            try
            {
                // Bottom Sheet Handle
                handleView = ctx.LayoutInflater.Inflate(Resource.Layout.bottomsheet_handle_layout, null);
                mainLayout.AddView(handleView);

                AddCloseIcontoHandleView(mainLayout, handleView);
                AddExpandableMenuToHandle(handleView, url);
                AddExpandBottomSheetIcon(handleView);
                return AddNavigationButtonsForWebViewToHandle(handleView);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return (null, null);
            }
        }

        private void AddCloseIcontoHandleView(ViewGroup rootView, View handleView)
        {
            try
            {
                // Searched from the container, which already includes the inflated handle.
                closeIcon = rootView.FindViewById<ImageButton>(Resource.Id.bottom_sheet_close_icon);
                if (transition != null)
                {
                    transition.AddTarget(closeIcon);
                }
                closeIcon.Click -= (sender, e) => HandleCloseIconClick(sender, e, rootView);
                closeIcon.Click += (sender, e) => HandleCloseIconClick(sender, e, rootView);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hideable, a peek height of 0 and the collapsed state together shrink the sheet to
        /// nothing. All container children are then removed, so showing the sheet again requires
        /// rebuilding it through AddWebViewBottomSheetToDoctorsChat.
        /// </summary>
        private void HandleCloseIconClick(object sender, EventArgs e, ViewGroup rootView)
        {
            try
            {
                sheetBehavior.Hideable = true;

                sheetBehavior.PeekHeight = 0;

                sheetBehavior.State = BottomSheetBehavior.StateCollapsed;

                //restore bottom toolnar height
                AdjustBottomToolbarHeightWithBottomSheet(false);

                rootView.RemoveAllViews();

                isBottomSheetVisible = false;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void AddExpandableMenuToHandle(View rootView, string url)
        {
            try
            {
                dotsMenuIcon = rootView.FindViewById<ImageButton>(Resource.Id.bottom_sheet_dots_menu_icon);
                if (transition != null)
                {
                    transition.AddTarget(dotsMenuIcon);
                }
                dotsMenuIcon.Click -= (sender, e) => HandleDotsMenuIconClicked(sender, e, url);
                dotsMenuIcon.Click += (sender, e) => HandleDotsMenuIconClicked(sender, e, url);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A new popup menu is built and anchored to the dots icon on every click.
        /// </summary>
        private void HandleDotsMenuIconClicked(object sender, EventArgs e, string url)
        {
            try
            {
                PopupMenu popupMenu = new PopupMenu(ctx, dotsMenuIcon);
                popupMenu.MenuInflater.Inflate(Resource.Menu.bottom_sheet_popup_menu, popupMenu.Menu);

                popupMenu.MenuItemClick -= (s, a) => HandleDotsMenuOptionClicked(s, a, url);
                popupMenu.MenuItemClick += (s, a) => HandleDotsMenuOptionClicked(s, a, url);

                popupMenu.Show();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Only the open-in-browser item acts. It opens the url captured at setup, not the page the
        /// WebView is currently showing.
        /// </summary>
        private void HandleDotsMenuOptionClicked(object sender, PopupMenu.MenuItemClickEventArgs e, string url)
        {
            try
            {
                //open webview link in new system browser
                if (e.Item.ItemId == Resource.Id.bottom_sheet_webview_open_in_browser_menuitem)
                {
                    Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
                    ctx.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private (View, View) AddNavigationButtonsForWebViewToHandle(View rootView)
        {
            try
            {
                webViewNacIcons = rootView.FindViewById<ViewGroup>(Resource.Id.bottom_sheet_lin_backfwd_icons);
                fwdIcon = rootView.FindViewById<TextView>(Resource.Id.bottom_sheet_fwd_icon);
                backIcon = rootView.FindViewById<TextView>(Resource.Id.bottom_sheet_back_icon);

                fwdIcon.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                backIcon.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);

                if (transition != null)
                {
                    transition.AddTarget(webViewNacIcons);
                }

                string right_arrow = "\uf105";
                string left_arrow = "\uf104";
                // In Arabic the two glyphs are swapped between the back and forward icons.
                if (Globalization.isArabic)
                {
                    backIcon.Text = right_arrow;
                    fwdIcon.Text = left_arrow;
                }
                else
                {
                    backIcon.Text = left_arrow;
                    fwdIcon.Text = right_arrow;
                }

                backIcon.Click -= (s, e) => HandleWebviewNavigationButtonClicked(s, e, true);
                backIcon.Click += (s, e) => HandleWebviewNavigationButtonClicked(s, e, true);

                fwdIcon.Click -= (s, e) => HandleWebviewNavigationButtonClicked(s, e, false);
                fwdIcon.Click += (s, e) => HandleWebviewNavigationButtonClicked(s, e, false);

                return (backIcon, fwdIcon);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return (null, null);
            }
        }

        /// <summary>
        /// A click does nothing when the WebView has no history in the requested direction.
        /// </summary>
        private void HandleWebviewNavigationButtonClicked(object sender, EventArgs e, bool isBackClicked)
        {
            try
            {
                if (bottomSheetWebView != null)
                {
                    if (isBackClicked && bottomSheetWebView.CanGoBack())
                    {
                        bottomSheetWebView.GoBack();
                    }
                    else if (!isBackClicked && bottomSheetWebView.CanGoForward())
                    {
                        bottomSheetWebView.GoForward();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void AddExpandBottomSheetIcon(View rootView)
        {
            try
            {
                expandBsIcon = rootView.FindViewById<TextView>(Resource.Id.bottom_sheet_expand_icon);
                expandBsView = rootView.FindViewById<View>(Resource.Id.bottom_sheet_expand_view);

                expandBsIcon.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                expandBsIcon.Text = "\uf102";

                if (transition != null)
                {
                    transition.AddTarget(expandBsIcon);
                }

                // Method group delegates compare equal, so removing before adding keeps repeated
                // calls from stacking handlers.
                expandBsIcon.Click -= new EventHandler(HandleExpandBSIconClicked);
                expandBsIcon.Click += new EventHandler(HandleExpandBSIconClicked);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void HandleExpandBSIconClicked(object sender, EventArgs e)
        {
            try
            {
                if (sheetBehavior != null)
                {
                    sheetBehavior.State = BottomSheetBehavior.StateExpanded;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void HandleBottomSheetHeaderOnStateChanged(bool isExpanded)
        {
            // This must run before the visibility changes so that the fade animates them.
            TransitionManager.BeginDelayedTransition(BottomSheetContainer, transition);

            // When expanded, the expand icon hides and the navigation, menu and close controls
            // show. When collapsed, the reverse happens.
            if (expandBsIcon != null) { expandBsIcon.Visibility = isExpanded ? ViewStates.Gone : ViewStates.Visible; }

            if (webViewNacIcons != null) { webViewNacIcons.Visibility = isExpanded ? ViewStates.Visible : ViewStates.Gone; }

            if (dotsMenuIcon != null) { dotsMenuIcon.Visibility = isExpanded ? ViewStates.Visible : ViewStates.Gone; }

            if (closeIcon != null) { closeIcon.Visibility = isExpanded ? ViewStates.Visible : ViewStates.Gone; }
        }

        private void AdjustBottomToolbarHeightWithBottomSheet(bool bottomSheetExpanded)
        {
            try
            {
                var layout = ctx.FindViewById<ViewGroup>(Resource.Id.bottom_toolbar);
                // When expanded, 25 dip is converted to pixels (50 px at density 2.0). Otherwise
                // the padding is 0. The method is called with true on setup and false on close.
                var paddingBottom = bottomSheetExpanded ? (int)Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, 25, ctx.Resources.DisplayMetrics)) : 0;
                layout.SetPadding(0, 0, 0, paddingBottom);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Loads the url directly without the cookie step. It has no effect before the WebView
        /// exists.
        /// </summary>
        public void UpdateWebViewWithUrl(string url)
        {
            if (bottomSheetWebView != null)
            {
                bottomSheetWebView.LoadUrl(url);
            }
        }

        /// <summary>
        /// Needs sheetBehavior, which only exists after AddWebViewBottomSheetToDoctorsChat. It
        /// moves the sheet from collapsed to expanded and leaves any other state unchanged.
        /// </summary>
        public void OpenSheetIfMinimized()
        {
            if (sheetBehavior.State == BottomSheetBehavior.StateCollapsed)
            {
                sheetBehavior.State = BottomSheetBehavior.StateExpanded;
            }
        }

        /// <summary>
        /// The keyboard is treated as open when the visible frame is more than 200 px shorter than
        /// the root view.
        /// </summary>
        void HandleKeyBoardConflictWithWebView(object sender, EventArgs e, ViewGroup mainLayout)
        {
            try
            {
                Rect r = new Rect();
                mainLayout?.GetWindowVisibleDisplayFrame(r);
                // For example, a root of 2000 px and a visible frame spanning 1200 px give a
                // difference of 800, which counts as the keyboard opening.
                int heightDifference = BottomSheetContainer.RootView.Height - (r.Bottom - r.Top);

                if (heightDifference > 200) //adjust this threshold as needed
                {
                    // Keyboard is opening
                    if (!IsKeyboardVisible)
                    {
                        IsKeyboardVisible = true;

                        // This equals the visible frame's height. In the example above, 2000 − 800
                        // gives 1200, which keeps the WebView above the keyboard.
                        int newHeight = BottomSheetContainer.RootView.Height - heightDifference;
                        //Resize WebView
                        ViewGroup.LayoutParams layoutParams = bottomSheetWebView.LayoutParameters;
                        layoutParams.Height = newHeight;
                        if (bottomSheetWebView != null)
                        {
                            bottomSheetWebView.LayoutParameters = layoutParams;
                        }
                    }
                }
                else
                {
                    //Keyboard is closing
                    if (IsKeyboardVisible)
                    {
                        IsKeyboardVisible = false;

                        //Resize webview to original size
                        ViewGroup.LayoutParams layoutParams = bottomSheetWebView.LayoutParameters;
                        // Once the keyboard closes, the WebView goes back to filling its parent.
                        layoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                        if (bottomSheetWebView != null)
                        {
                            bottomSheetWebView.LayoutParameters = layoutParams;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

    }
}
