/*
 * Runs the tabbed home screen, with a TabLayout driving a ViewPager whose pages and tab views come
 * from subclasses through SetupViewPager, SetupTabIcons and ConfigureTab. OnCreate wires the tab
 * events. It attaches one deep link handler per application, and that handler acts on whichever
 * home instance the static deepLinkHost holds. OnCreate also starts the user's realtime channel,
 * requests runtime permissions and checks background restriction. On each resume the screen
 * refreshes the call banner and in-app messaging, may restart itself after a language change, and
 * forwards files shared into the app to the consultation activity. The static host reference is
 * cleared in OnDestroy only by the instance it points to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Zaldazo.Droid.Core.Helpers;
using Zaldazo.Mobile.Foundation;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Tabs;
using Java.Lang;
using Java.Util;
using ServiceStack;
using Environment = System.Environment;
using Exception = Java.Lang.Exception;
using Permission = Android.Content.PM.Permission;
using Settings = Android.Provider.Settings;
using Uri = Android.Net.Uri;
using Fragment = AndroidX.Fragment.App.Fragment;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Manifest = Android.Manifest;
using Android.App;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Base home activity that also listens to its own pager's page changes, registered with
    /// AddOnPageChangeListener in OnCreate.
    /// </summary>
    public class HomeTabBarActivityBase : BaseActivity, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Tab slots for subclasses to fill, usually from ConfigureTab; OnPageSelected hides the
        /// badge of tab4 when page 3 is shown.
        /// </summary>
        public TabLayout.Tab tab1;
        protected TabLayout.Tab tab2;
        protected TabLayout.Tab tab3;
        protected TabLayout.Tab tab4;
        protected TabLayout.Tab tab5;
        /// <summary>
        /// Stays null if the lookup in OnCreate throws, which is why OnResume checks it before use.
        /// </summary>
        protected Com.Syrelin.Widgets.NudgeView nudgeView;
        /// <summary>
        /// Container handed to VideoCallManager on every resume to show or hide the active call
        /// banner.
        /// </summary>
        private Android.Widget.FrameLayout activeCallContainer;
        protected Toolbar toolbar;
        protected TabLayout tabLayout;
        public ZaldazoViewPager viewPager;
        protected ViewPagerAdapter<Fragment> adapter;
        /// <summary>
        /// True from OnCreate until the first OnResume after it, so the language restart check is
        /// skipped exactly once, on the resume that directly follows creation.
        /// </summary>
        private bool isCreated;
        /// <summary>
        /// Most recently created home instance; the shared deep link handler reads it on each
        /// broadcast and does nothing while it is null.
        /// </summary>
        private static HomeTabBarActivityBase deepLinkHost;
        /// <summary>
        /// Application instance the deep link handler was attached to; the handler is attached
        /// again only when MainApplicationBase.App is a different object.
        /// </summary>
        private static MainApplicationBase deepLinkApp;
        /// <summary>
        /// Set by subclasses; while it is null, UpdateSharedFiles does nothing and leaves
        /// IsAppLaunchedIntent unchanged.
        /// </summary>
        protected Class RecipientConsultationActivityClass;
        public bool frombackground = false;
        /// <summary>
        /// Request code used when starting the consultation activity for a result from
        /// UpdateSharedFiles.
        /// </summary>
        public static readonly int RecipientConsultationId = 3000;
        /// <summary>
        /// Request code sent with the startup permission request and matched again in
        /// OnRequestPermissionsResult.
        /// </summary>
        public const int REQUEST_ID_MULTIPLE_PERMISSIONS = 2;
        protected override void OnResume()
        {
            base.OnResume();
            // Refreshed on every resume so the banner reflects a call that started or ended while
            // this screen was in the background.
            VideoCallManager.ShowActiveCallBanner(this, activeCallContainer);
            // In-app messaging and nudge failures are only logged, so the rest of OnResume still
            // runs.
            try
            {
                SyreLinDelegate.SetInAppContext(InAppContextEnum.Home.ToString());
                SyreLinDelegate.ShowInAppMessage(this);
                if (nudgeView != null)
                {
                    nudgeView.InitialiseNudgeView(this);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            // Outside the try block, so an exception from this call leaves OnResume before the
            // language check and the shared file handling.
            MainApplicationBase.App.OnDeepLinkBroadcastReceived(null);

            // On API 23+ a restart needs both a mismatch between the configuration language and
            // the JVM default locale and a resume that is not the one right after OnCreate; below
            // 23 only the preference flag decides.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (Resources.Configuration.Locale.Language != Java.Util.Locale.Default.Language && !isCreated)
                {
                    // The flag is reset before restarting, so the new instance's resumes do not
                    // restart again.
                    if (AppPreferencesHelper.Get("LanguageHasChanged") == "true")
                    {
                        AppPreferencesHelper.Put("LanguageHasChanged", "false");
                        // The activity's own intent is reused, so Finish followed by StartActivity
                        // re-creates this same screen, with ClearTop removing activities above it
                        // and NoAnimation hiding the switch.
                        var intentDashboard = Intent;
                        intentDashboard.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop | ActivityFlags.NoAnimation);
                        Finish();
                        StartActivity(intentDashboard);
                    }
                    else
                    {
                        // Without the flag, the mismatch is settled by moving the JVM default
                        // locale to the configuration's language, so the next comparison matches
                        // and no restart happens.
                        Java.Util.Locale.Default = new Java.Util.Locale(Resources.Configuration.Locale.Language);
                    }
                }
                else
                {
                    // Clears the one-shot marker on the resume after creation, so later resumes
                    // run the language check.
                    if (isCreated)
                        isCreated = false;
                }

            }
            else
            {
                // Below API 23 there is no locale comparison, only the LanguageHasChanged flag,
                // again skipped on the resume right after OnCreate.
                if (!isCreated)
                {
                    if (AppPreferencesHelper.Get("LanguageHasChanged") == "true")
                    {
                        AppPreferencesHelper.Put("LanguageHasChanged", "false");
                        // Before restarting, the adapter's fragments are cleared and the pager is
                        // notified that its data changed.
                        if (viewPager != null && adapter != null)
                        {
                            adapter.ClearFragments();
                            viewPager?.Adapter.NotifyDataSetChanged();
                        }
                        var intentDashboard = Intent;
                        intentDashboard.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop | ActivityFlags.NoAnimation);
                        Finish();
                        StartActivity(intentDashboard);
                    }
                }
                else
                {
                    if (isCreated)
                        isCreated = false;
                }
            }
            // On a fresh launch this is reached right after the call in OnCreate. That first call
            // already reset IsAppLaunchedIntent, so this one does nothing unless a granted
            // permission request set the flag again.
            UpdateSharedFiles();
        }
        /// <summary>
        /// Warns with an alert when the system reports the app as background-restricted; the check
        /// exists only on API 28+, and any failure is only logged.
        /// </summary>
        private void CheckBackgroundRestriction()
        {
            try
            {
                var activityManager = (ActivityManager)GetSystemService(ActivityService);
                if (activityManager != null && Build.VERSION.SdkInt >= BuildVersionCodes.P) // API 28+
                {
                    if (activityManager.IsBackgroundRestricted)
                    {
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("ZaldazoTabTitle"), Globalization.LocalizedString("BackgroundRestrictionMessage"), null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Tells the first OnResume to skip the language restart check.
            isCreated = true;
            SetContentView(Resource.Layout.hometabbar_activity);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            activeCallContainer = FindViewById<FrameLayout>(Resource.Id.active_call_container);
            // A failed nudge lookup is logged and leaves nudgeView null rather than aborting
            // creation.
            try
            {
                nudgeView = FindViewById<Com.Syrelin.Widgets.NudgeView>(Resource.Id.nudge);
            }
            catch (System.Exception ex)
            {
                Core.Logger.LogException(ex);
            }
            // A null bundle means a fresh start rather than re-creation from saved state, so these
            // flags are cleared only on a real launch.
            if (bundle == null)
            {
                MainApplicationBase.ClearForcedManualLoginConcurrencyPreventionFlags();
            }
            if (SupportActionBar != null)
            {
                SupportActionBar.HideOnContentScrollEnabled = false;
            }
            viewPager = FindViewById<ZaldazoViewPager>(Resource.Id.viewpager);
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            // The pager gets its adapter first so SetupWithViewPager can build tabs from its
            // pages. SetupTabIcons runs after both, because ConfigureTab needs GetTabAt to return
            // existing tabs.
            SetupViewPager(viewPager);
            tabLayout.SetupWithViewPager(viewPager);
            // Each handler is removed before being added, so it cannot end up attached twice.
            tabLayout.TabSelected -= new EventHandler<TabLayout.TabSelectedEventArgs>(OnTabSelected);
            tabLayout.TabSelected += new EventHandler<TabLayout.TabSelectedEventArgs>(OnTabSelected);
            tabLayout.TabReselected -= new EventHandler<TabLayout.TabReselectedEventArgs>(OnTabReSelected);
            tabLayout.TabReselected += new EventHandler<TabLayout.TabReselectedEventArgs>(OnTabReSelected);
            SetupTabIcons();            
            viewPager.AddOnPageChangeListener(this);
            // Keeps up to five pages on each side of the current one alive instead of destroying
            // them when swiped away.
            viewPager.OffscreenPageLimit = 5;
            // Needs at least one tab; its title sets the initial action bar title font.
            FontHelper.ApplyFontForActionBarTitle(tabLayout.GetTabAt(0).Text,this);
            // The newest home instance takes over as deep link target, even when the handler below
            // is already attached.
            deepLinkHost = this;
            if (deepLinkApp != MainApplicationBase.App)
            {
                // Subscribed once per application, to avoid stacking handlers across instances.
                // The handler acts on the current home screen and does nothing while none exists.
                deepLinkApp = MainApplicationBase.App;
                MainApplicationBase.App.DeepLinkBroadcastReceived += (sender, e) =>
                {
                    // Reads the static once so the whole dispatch works on a single host, even if
                    // another instance replaces it meanwhile.
                    var host = deepLinkHost;
                    if (host == null)
                        return;
                    // A pending file limit error is shown and cleared instead of the deep link.
                    // Because this returns before the end, oDeepLinkItem is left in place for a
                    // later broadcast.
                    if (MainActivityBase.IsFileLimitError)
                    {
                        DialogHelper.ShowAlert(host, Globalization.LocalizedString("ZaldazoTabTitle"), Globalization.LocalizedString("FileSelectionRestriction"), null);
                        MainActivityBase.IsFileLimitError = false;
                        return;
                    }
                    if (MainApplicationBase.App.oDeepLinkItem != null )
                    {
                        // Both entity and id must be present, even for entities such as
                        // instantconsult and membership whose handlers do not use the id.
                        // Returning here also leaves the item set.
                        if(string.IsNullOrEmpty(MainApplicationBase.App.oDeepLinkItem.ItemEntity) || string.IsNullOrEmpty(MainApplicationBase.App.oDeepLinkItem.ItemId))
                        {
                            return;
                        }
                        // The entity is lowercased before each comparison, so matching ignores
                        // case. "chat" and "voipcall" take the same path with the flag false.
                        if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "chat")
                        {
                            MainApplicationBase.App.ProcessConsultationChatNotificationItem(
                                host,
                                MainApplicationBase.App.oDeepLinkItem.ItemId,
                                false
                            );
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "voipcall")
                        {
                            MainApplicationBase.App.ProcessConsultationChatNotificationItem(
                                host,
                                MainApplicationBase.App.oDeepLinkItem.ItemId,
                                false
                            );
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == VideoCallManager.Video_Call)
                        {
                            MainApplicationBase.App.ProcessConsultationChatNotificationItem(
                                host,
                                MainApplicationBase.App.oDeepLinkItem.ItemId,
                                isVideoCall: true,
                                isVoiceCall: false,
                                null,
                               isFromBackground: MainApplicationBase.App.oDeepLinkItem.frombackgroundORterminatedState
                            );
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == VideoCallManager.Voice_Call)
                        {
                            MainApplicationBase.App.ProcessConsultationChatNotificationItem(
                                host,
                                MainApplicationBase.App.oDeepLinkItem.ItemId,
                                isVideoCall: false,
                                 isVoiceCall: true,
                                 null,
                                isFromBackground: MainApplicationBase.App.oDeepLinkItem.frombackgroundORterminatedState
                            );
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "doctorprofile")
                        {
                            // The remaining entities each open one screen on the host, passing the
                            // item id where the screen takes one.
                            MainApplicationBase.App.PushDoctorProfileCustomerView(host, MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "browsercategory")
                        {
                            MainApplicationBase.App.PushDoctorBrowserCategory(host, MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "instantconsult")
                        {
                            MainApplicationBase.App.PushInstantConsultationScreen(host);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "membership")
                        {
                            MainApplicationBase.App.PushMembershipBenefitsScreen(host);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "browsersearch")
                        {
                            MainApplicationBase.App.PushDoctorBrowserSearch(host, MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "wellnessprograms")
                        {
                            MainApplicationBase.App.PushWellnessProgramsScreen(host,MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "bundles")
                        {
                            MainApplicationBase.App.PushBundlesScreen(host, MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                        else if (MainApplicationBase.App.oDeepLinkItem.ItemEntity?.ToLowerSafe() == "homelabs")
                        {
                            MainApplicationBase.App.PushHomeLabsScreen(host, MainApplicationBase.App.oDeepLinkItem.ItemId);
                        }
                    }
                    // Reached after any dispatch, including an entity that matches no branch, so
                    // each item that gets this far is handled at most once.
                    MainApplicationBase.App.oDeepLinkItem = null;
                };
              
            }
            // IsFileLimitError is shared with the deep link handler; whichever runs first shows
            // the alert and resets the flag, so the user sees it once.
            if (!MainActivityBase.IsFileLimitError)
            {
                UpdateSharedFiles();
            }
            else
            {
                MainActivityBase.IsFileLimitError = false;
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("ZaldazoTabTitle"), Globalization.LocalizedString("FileSelectionRestriction"), null);
            }
			if (bundle == null)
			{
                // Not a Config change
                try
                {
                    // The channel name joins a fixed prefix with the current user's id. Failures
                    // here are shown to the user as an error alert rather than only logged.
                    var zaldazoConnectChannel = "realtime_events_" + CurrentUser.UserId.ToString();

                    Zaldazo.Mobile.Foundation.RealTimeDispatcher.StartListening(new string[] { zaldazoConnectChannel });
                }
                catch (System.Exception ex)
                {
                    DialogHelper.ShowErrorAlert(this, ex.Message, null);
                }
            }
            // Runs on every OnCreate, including re-creation from saved state, since the permission
            // request is not guarded by the bundle check.
            RequestPermissions(this);
            CheckBackgroundRestriction();
        }

        protected virtual void OnTabReSelected(object sender, TabLayout.TabReselectedEventArgs e)
        {
        }
        /// <summary>
        /// Requests all startup permissions as one batch with REQUEST_ID_MULTIPLE_PERMISSIONS.
        /// Internet is always listed. Camera, audio and, on API 33+, notification and media
        /// permissions are added only when not yet granted. Storage permissions are added
        /// unconditionally on API 32 and below. For example, on API 31 with camera and location
        /// granted and audio not, the request is [Internet, RecordAudio, ReadExternalStorage].
        /// </summary>
        private static void RequestPermissions(Activity context)
        {
            try
            {
                string[] permissions = {
                    Manifest.Permission.Internet
                };
                if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.Camera) !=
                    Permission.Granted)
                    permissions = permissions.Append(Manifest.Permission.Camera).ToArray();
                if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.RecordAudio) !=
                    Permission.Granted)
                    permissions = permissions.Append(Manifest.Permission.RecordAudio).ToArray();

                if ((int)Build.VERSION.SdkInt >= 33)
                {
                    if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.PostNotifications) !=
                   Permission.Granted)
                        permissions = permissions.Append(Manifest.Permission.PostNotifications).ToArray();
                    
                    if (ContextCompat.CheckSelfPermission(context, "android.permission.READ_MEDIA_IMAGES") !=
                   Permission.Granted)
                        permissions = permissions.Append("android.permission.READ_MEDIA_IMAGES").ToArray();

                    if (ContextCompat.CheckSelfPermission(context, "android.permission.READ_MEDIA_VIDEO") !=
                   Permission.Granted)
                        permissions = permissions.Append("android.permission.READ_MEDIA_VIDEO").ToArray();
                }
                else if (Build.VERSION.SdkInt <= (BuildVersionCodes)29)
                {
                    permissions = permissions.Append(Manifest.Permission.ReadExternalStorage).ToArray();
                    permissions = permissions.Append(Manifest.Permission.WriteExternalStorage).ToArray();
                }
                else
                {
                    permissions = permissions.Append(Manifest.Permission.ReadExternalStorage).ToArray();
                }
                if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.AccessFineLocation) == Permission.Denied)
                    permissions = permissions.Append(Manifest.Permission.AccessFineLocation).ToArray();

                ActivityCompat.RequestPermissions(context, permissions, REQUEST_ID_MULTIPLE_PERMISSIONS);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex); ;
            }
        }

        /// <summary>
        /// Every result is first passed to base and to Plugin.Permissions, whatever its request
        /// code. This class then shows a long toast for each denied permission it knows about.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            try
            {
                // Holds the results as ints only to check that the array is non-empty; a null or
                // empty grantResults leaves it empty.
                List<int> res = new List<int>();
                if (grantResults != null && grantResults.Count() > 0) {
                    res = grantResults.Cast<int>().ToList();
                }
                Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                // Result of the startup batch: toasts appear only when at least one permission was
                // denied, and then once per denied entry.
                if (requestCode == REQUEST_ID_MULTIPLE_PERMISSIONS && permissions.Length > 0 && grantResults.Length > 0)
                {
                    if (res.Count() > 0)
                    {
                        if (grantResults.Cast<int>().Any(res => res == ((int)Permission.Denied)))
                        {
                            // permissions and grantResults are parallel arrays, so index i pairs a
                            // name with its result. All three storage entries share one message.
                            for (int i = 0; i < permissions.Length; i++)
                            {
                                if (permissions[i] == Manifest.Permission.RecordAudio && grantResults[i] == Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("MicrophonePermissionsNeeded"), ToastLength.Long).Show();
                                }
                                else if (permissions[i] == Manifest.Permission.Camera && grantResults[i] == Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"), ToastLength.Long).Show();
                                }
                                else if (permissions[i] == Manifest.Permission.ReadExternalStorage)
                                {
                                    if (grantResults[i] == Permission.Denied)
                                    {
                                        Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    }
                                }
                                else if (permissions[i] == "android.permission.READ_MEDIA_IMAGES")
                                {
                                    if (grantResults[i] == Permission.Denied)
                                    {
                                        Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    }
                                }
                                else if (permissions[i] == "android.permission.READ_MEDIA_VIDEO")
                                {
                                    if (grantResults[i] == Permission.Denied)
                                    {
                                        Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    }
                                }
                                else if (permissions[i] == Manifest.Permission.PostNotifications && grantResults[i] == Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("NotificationsPermissionsNeeded"), ToastLength.Long).Show();
                                }
                            }
                        }
                    }
                }
                else if (requestCode == RecipientConsultationBaseActivity.Camera_Storage_PERMISSION_REQUEST_CODE && grantResults.Length > 0)
                {
                    if (grantResults.Cast<int>().Any(res => res == ((int)Permission.Denied)))
                    {
                        for (int i = 0; i < permissions.Length; i++)
                        {
                            string permission = permissions[i];

                            if (permission == Manifest.Permission.Camera)
                            {
                                if (grantResults[i] == Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"), ToastLength.Long).Show();
                                }

                            }
                            else if (permission == Manifest.Permission.WriteExternalStorage || permission == Manifest.Permission.ReadExternalStorage)
                            {
                                if (grantResults[i] == Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                }

                            }


                        }
                    }
                    else
                    {
                        MainActivityBase.IsAppLaunchedIntent = true;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hides the keyboard, jumps the pager to the tab's page without smooth scrolling, and
        /// updates the action bar title font from the tab text.
        /// </summary>
        public virtual void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            UIHelpers.HideSoftKeyboard(this);
            viewPager.SetCurrentItem(e.Tab.Position, false);
            FontHelper.ApplyFontForActionBarTitle(e.Tab.Text,this);
        }

        public virtual void OnTabUnselected(object sender, TabLayout.TabUnselectedEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the tab at position, which must already exist, with an inflated custom_tab
        /// view. The icon is drawn above the title, and the badge shows badgeNumber or is hidden
        /// when it is 0. The returned tab can be stored in a tab field for later badge updates.
        /// </summary>
        protected TabLayout.Tab ConfigureTab(int position, string title, int iconResId, int badgeNumber = 0)
        {
            var customView = (FrameLayout)LayoutInflater.From(this).Inflate(Resource.Layout.custom_tab, null);
            customView.LayoutParameters = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);
            var textView = customView.FindViewById<TextView>(Resource.Id.tab_title);
            textView.SetText(title, TextView.BufferType.Normal);
            textView.SetCompoundDrawablesWithIntrinsicBounds(0, iconResId, 0, 0);
            FontHelper.SetCustomFont(textView, "TextView");
            TabHelper.UpdateTabBadge(customView.FindViewById<TextView>(Resource.Id.tab_badge), badgeNumber);
            var tab = tabLayout.GetTabAt(position);
            tab.SetCustomView(customView);
            return tab;
        }

        protected virtual void SetupTabIcons()
        {
        }

        protected virtual void SetupViewPager(ViewPager viewPager)
        {
        }

        /// <summary>
        /// An older instance destroyed after a newer one was created must not clear the newer host,
        /// hence the identity check. Pending analytics are flushed before the base teardown.
        /// </summary>
        protected override void OnDestroy()
        {
            if (deepLinkHost == this)
                deepLinkHost = null;
            Analytics.Flush();
            base.OnDestroy();
        }
        public void OnPageScrollStateChanged(int state)
        {
           
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        /// <summary>
        /// The Intercom launcher is visible only on pages 0 and 1. Reaching page 3 hides the badge
        /// on tab4.
        /// </summary>
        public void OnPageSelected(int position)
        {
            if (position == 0 || position == 1)
            {
                IntercomDelegate.ShowIntercomLauncher(true);
            }
            else
            {
                IntercomDelegate.ShowIntercomLauncher(false);
            }
            if (position == 3)
            {
                TabHelper.UpdateTabBadge(tab4, 0);
            }
        }

        /// <summary>
        /// Runs only while IsAppLaunchedIntent is set and a consultation class is known. Without
        /// storage and camera permission it requests them instead. In both cases it then resets the
        /// flag, and a later grant sets it again.
        /// </summary>
        private void UpdateSharedFiles()
        {
            try
            {
                if (MainActivityBase.IsAppLaunchedIntent && RecipientConsultationActivityClass !=null)
                {
                    if (!RecipientConsultationBaseActivity.CheckPermissionForStorageAndCamera(this))
                    {
                        RecipientConsultationBaseActivity.RequestPermissionForStorageAndCamera(this);
                    }
                    else
                    {
                        var unSupportedFiles = "";                        
                        if (MainActivityBase.SharedErrorList != null && MainActivityBase.SharedErrorList.Count > 0)
                        {
                            var index = 0;
                            // Joins the unsupported names with ", " between items and none after
                            // the last; for example ["a.exe", "b.bin"] gives "a.exe, b.bin".
                            foreach (var item in MainActivityBase.SharedErrorList)
                            {
                                unSupportedFiles += item;
                                if (MainActivityBase.SharedErrorList.Count > 1 && (index + 1) != MainActivityBase.SharedErrorList.Count)
                                {
                                    unSupportedFiles += ", ";
                                }
                                index++;
                            }


                        }
                        if (MainActivityBase.SharedErrorList != null && MainActivityBase.SharedErrorList.Count > 0)
                        {
                            // With unsupported files, the consultation screen opens only after the
                            // alert's callback runs and only if any supported files remain.
                            // Without errors it opens at once, without checking SharedFileList.
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("UnsupportdFilesShared"), unSupportedFiles, () =>
                            {
                                if (MainActivityBase.SharedFileList.Count > 0)
                                {
                                    // SwitchTab does nothing in this class; the tab switch happens
                                    // only if a subclass overrides it.
                                    SwitchTab(2);
                                    RunOnUiThread(() =>
                                    {
                                        var intent = new Intent(this, RecipientConsultationActivityClass);
                                        // Chat data is cleared before starting, so the
                                        // consultation screen does not reuse data from a previous
                                        // chat.
                                        RecipientConsultationBaseActivity.chatData = null;
                                        StartActivityForResult(intent, RecipientConsultationId);
                                    });
                                }
                            });
                        }
                        else
                        {
                            SwitchTab(2);
                            RunOnUiThread(() =>
                            {
                                var intent = new Intent(this, RecipientConsultationActivityClass);
                                RecipientConsultationBaseActivity.chatData = null;
                                StartActivityForResult(intent, RecipientConsultationId);
                            });
                        }

                    }
                    MainActivityBase.IsAppLaunchedIntent = false;
                }
            }
            catch (System.Exception ex)
            {
                Core.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it to move to the given tab, as UpdateSharedFiles
        /// does with index 2 before opening a consultation.
        /// </summary>
        public virtual void SwitchTab(int tabNumber)
        {
           
        }
    }
}
