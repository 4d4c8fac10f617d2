/*
 * Base launcher activity for the app. It applies the active locale, checks Play Services, starts
 * Firebase and records launch analytics. It also reads deep links from push extras and from
 * URL-scheme intents into MainApplicationBase.App.oDeepLinkItem. When AppType is "DoctorsApp", the
 * version check hands off to TryLoginFromStoredCredentials, which refreshes the stored user in the
 * background and then opens either the home tab bar or the product tour. Shared files from SEND
 * and SEND_MULTIPLE intents are sorted into the static SharedFileList and SharedErrorList.
 * Subclasses must assign the activity Class fields and AppType before base.OnCreate runs.
 */
using Android.Content;
using Android.Gms.Common;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Work;
using Com.Appsflyer;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core.Helpers.FilePreview;
using ServiceStack;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.App;
using Firebase;
using Java.IO;
using Java.Lang;
using Java.Util;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Context = Android.Content.Context;
using Intent = Android.Content.Intent;
using Uri = Android.Net.Uri;
using Android.Net;
using Console = System.Console;
using Zaldazo.Droid.Core.Helpers;

namespace Zaldazo.Droid.Core
{
    public class MainActivityBase : AppCompatActivity
    {
        /// <summary>
        /// Navigation targets that subclasses assign: ShowWalkthrough starts
        /// ProductTourActivityClass, and a successful stored-credential login starts
        /// HomeTabBarActivityClass.
        /// </summary>
        protected Class ProductTourActivityClass, HomeTabBarActivityClass, LoginActivityClass;
        /// <summary>
        /// Set to the most recently created instance in OnCreate and exposed through Activity; it
        /// stays null until the first OnCreate.
        /// </summary>
        static MainActivityBase Instance;
        protected string AppType;
        /// <summary>
        /// Holds the activity itself, assigned in OnCreate, rather than the application context;
        /// GlobalContext returns this same value.
        /// </summary>
        public static Context context;
        bool intentHasPushNotificationDeepLink;
        /// <summary>
        /// Copied as the "fromBackground" extra onto the home activity intent after login; this
        /// class reads it but never assigns it.
        /// </summary>
        public bool fromBackground;
        /// <summary>
        /// Names of shared files that were rejected because their extension was empty or not a
        /// supported type; each share handler replaces it with a fresh list.
        /// </summary>
        public static List<string> SharedErrorList;
        /// <summary>
        /// Files accepted from the latest share intent, for later processing elsewhere.
        /// </summary>
        public static List<FileData> SharedFileList { get; set; }
        public static List<string> SharedTextList { get; set; }
        // Scenario :-  When a User shares a file with the App while it's killed (not opened),
        // In such a case, A share intent shouldn't record analytics event
        public static bool IsAppLaunchedIntent { get; set; }
        //Scenario :- When a User is not loggedin to the app and shared a media file that is greater than 10
        public static bool IsFileLimitError { get; set; }
        /// <summary>
        /// Static access to the last created activity; it returns null before any OnCreate.
        /// </summary>
        public static MainActivityBase Activity => Instance;

        public MainActivityBase()
        {
        }

        public MainActivityBase(IntPtr handle, JniHandleOwnership transfer)
           : base(handle, transfer)
        {
        }

        /// <summary>
        /// Only on API levels 21 through 25 inclusive is the locale from
        /// Globalization.ActiveLocaleId forced into the override configuration; on every other
        /// level the configuration passes through unchanged.
        /// </summary>
        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21 && (int)Android.OS.Build.VERSION.SdkInt <= 25)
            {
                var locale = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        public static Context GlobalContext => context;

        /// <summary>
        /// Swaps in the context returned by Globalization.ChangeLang for the active locale before
        /// the base activity attaches it, so everything later built on this context sees that
        /// locale.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            var localeId = Globalization.ActiveLocaleId;
            var context = Globalization.ChangeLang(this, @base, localeId);
            base.AttachBaseContext(context);
        }

        /// <summary>
        /// Replaces the activity's Intent so later reads of Intent see the newest one; it does not
        /// call base and does not re-run the deep-link or share checks itself.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            //16-05-2021 intent needs to be update to support fcm payload on android
            Intent = intent;
        }

        /// <summary>
        /// The order matters: Instance and context are set before anything that might look them up,
        /// and the deep-link checks run last so they read the final Intent.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Instance = this;

            // The result is ignored; when the error can't be resolved by the user, the check shows
            // a toast and calls Finish, yet OnCreate still carries on with the steps below.
            IsPlayServicesAvailable();
            FirebaseApp.InitializeApp(this);
            context = this;

            // JustLoggedOut is consumed once: after a logout stores it, the next OnCreate removes
            // it and skips the "App Launched" event, and any later launch tracks it again.
            if (!AppPreferencesHelper.Get("JustLoggedOut").IsNullOrEmpty())
            {
                AppPreferencesHelper.Remove("JustLoggedOut");
            }
            else
            {
                Analytics.Track("App Launched");
            }

            // A non-empty FirstLaunch preference, which this class never writes, triggers an
            // AppsFlyer re-engage event tagged with the current user id; any exception is logged
            // rather than thrown, so launch continues.
            if (!string.IsNullOrEmpty(AppPreferencesHelper.Get("FirstLaunch")))
            {
                try
                {
                    var dataParams = new System.Collections.Generic.Dictionary<string, Java.Lang.Object>
                    {
                        { "af_description", "" },
                        { "af_customer_user_id", CurrentUser.UserId }
                    };
                    AppsFlyerLib.Instance.LogEvent(this, "af_re_engage", dataParams);
                }
                catch (System.Exception e)
                {
                    Logger.LogException(e);
                }
            }

            // AppType is read here, so a subclass that sets it after calling base.OnCreate skips
            // the version check, and with it the stored-credential login that the version check
            // triggers.
            if (AppType == "DoctorsApp")
            {
                // Check for new app version for Doctors App
                CheckVersion();
            }

            // Both checks read the same Intent; if both produce an item, the URL-scheme check runs
            // second and its DeepLinkItem replaces the one from the push payload.
            CheckPushNotificationDeepLinks();
            CheckUrlSchemeDeepLinks();

        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnDestroy()
        {
            // Flushes queued analytics events before the activity is torn down.
            Analytics.Flush();
            base.OnDestroy();
        }

        /// <summary>
        /// Reads push payload extras: a DeepLinkItem is stored only when ItemEntity is non-null and
        /// ItemId is non-empty, and a missing fromBackground extra reads as false. The intent
        /// action then decides whether a notification-tapped or call-accept work request is
        /// scheduled.
        /// </summary>
        public void CheckPushNotificationDeepLinks()
        {
            var intent = Intent;
            var extras = intent.Extras;
            try
            {
                if (extras != null)
                {
                    var itemEntity = extras.GetString("ItemEntity");
                    var itemId = extras.GetString("ItemId");
                    var frombackgroundORterminatedState = extras.GetBoolean("fromBackground");
                    var CallerName = extras.GetString("CallerName");

                    if (itemEntity != null && !string.IsNullOrEmpty(itemId))
                    {
                        MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem()
                        {
                            ItemId = itemId,
                            ItemEntity = itemEntity,
                            frombackgroundORterminatedState = frombackgroundORterminatedState
                        };


                        intentHasPushNotificationDeepLink = true;
                    }

                    if (intent.Action == VideoCallManager.NOTIFICAITON_TAPPED)
                    {
                        try
                        {
                            // GetInt returns 0 when the extra is absent, so the lookup below then
                            // uses key 0.
                            int notifiaitonid = extras.GetInt(VideoCallManager.NotificationID);
                            // The null-conditional together with "== true" treats a null
                            // dictionary as "not found". Value must be a reference type for this
                            // assignment to compile, so the flag change is visible through the
                            // dictionary.
                            if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notifiaitonid) == true)
                            {
                                VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == notifiaitonid).Value.Interaction = true;
                            }
                            Intent interactionIntent = new(VideoCallManager.NOTIFICAITON_TAPPED);
                            interactionIntent.PutExtra(VideoCallManager.NotificationID, notifiaitonid);
                            // The work request carries item and action details; itemId and
                            // itemEntity may be null here because this branch does not depend on
                            // the deep-link condition above.
                            Data data = new Data.Builder()
                          .PutString("ItemId", itemId)
                         .PutString("ItemEntity", itemEntity)
                         .PutBoolean("FromBroadcastIntent", true)
                         .PutString("Action", VideoCallManager.NOTIFICAITON_TAPPED)
                        .Build();
                            MainApplicationBase.App.ScheduleWorkManager(data);
                        }
                        catch (System.Exception e)
                        {
                            Logger.LogException(e);
                        }
                    }
                    else if (intent.Action == VideoCallManager.ACTION_ACCEPT)
                    {
                        try
                        {
                            // Same as the tapped branch: a missing notification id reads as 0 and
                            // a null dictionary is skipped.
                            int notificationID = extras.GetInt(VideoCallManager.NotificationID);
                            if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationID) == true)
                            {
                                VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == notificationID).Value.Interaction = true;
                            }

                            Intent interactionIntent = new(VideoCallManager.ACTION_ACCEPT);
                            interactionIntent.PutExtra(VideoCallManager.NotificationID, notificationID);
                            // The accept payload always sets FromBackgroundORTerminatedState to
                            // true, whatever the extra said, and sends itemId a second time as
                            // consultationId along with CallerName.
                            Data data = new Data.Builder()
                           .PutString("ItemId", itemId)
                          .PutString("ItemEntity", itemEntity)
                          .PutBoolean("FromBroadcastIntent", true)
                          .PutBoolean("FromBackgroundORTerminatedState", true)
                          .PutString("CallerName", CallerName)
                          .PutString("consultationId", itemId)
                          .PutString("Action", VideoCallManager.ACTION_ACCEPT)
                         .Build();
                            MainApplicationBase.App.ScheduleWorkManager(data);


                        }
                        catch (System.Exception e)
                        {
                            Logger.LogException(e);
                        }
                    }
                }
                intentHasPushNotificationDeepLink = false;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Only VIEW intents with data are used. The URI path must split on '/' into exactly three
        /// parts: "/doctor/42" gives ["", "doctor", "42"], so the entity type is "doctor" and the
        /// id is "42". A path like "/doctor/42/" or "doctor/42" gives a different count and is
        /// ignored.
        /// </summary>
        protected void CheckUrlSchemeDeepLinks()
        {
            string entityType = string.Empty;
            string entity = string.Empty;

            if (Intent.Action == Intent.ActionView)
            {
                Uri data = Intent.Data;
                if (data != null)
                {
                    var deepLinkDatas = data.Path.Split('/'); ;

                    if (deepLinkDatas != null && deepLinkDatas.Length == 3)
                    {
                        entityType = deepLinkDatas[1];
                        entity = deepLinkDatas[2];

                        if (!string.IsNullOrEmpty(entity) && !string.IsNullOrEmpty(entityType))
                        {
                            // Unlike the push path, this item leaves
                            // frombackgroundORterminatedState at its default.
                            MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem()
                            {
                                ItemEntity = entityType,
                                ItemId = entity,
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures the version manager and passes TryLoginFromStoredCredentials as the callback
        /// to its CheckVersion; in this class that callback is the only route into the
        /// stored-credential login.
        /// </summary>
        public virtual void CheckVersion()
        {
            var wVersionManager = new WVersionManagerExtended(this);
            wVersionManager.SetVersionContentUrl("http://bit.ly/wversionmanager-v2");
            wVersionManager.SetUpdateNowLabel("Update Now");
            wVersionManager.CheckVersion(
                TryLoginFromStoredCredentials
            );
        }
        /// <summary>
        /// For status 200 the dialog shows the status and the raw result; for any other status both
        /// the title and the message are replaced with generic text, so the result is not shown.
        /// </summary>
        protected void showMyOwnDialog(int status, string result)
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle("Status " + status);
            builder.SetMessage("Result: " + "\n" + result);
            if (status != 200)
            {
                builder.SetTitle("Ops...");
                builder.SetMessage("Something wrong...");
            }
            builder.Create().Show();
        }
        /// <summary>
        /// Goes straight to the share handler or the walkthrough when no UserId is stored or the
        /// ForceReLoginSucceeded3 preference is still empty. The preference is written on that
        /// path, so on later calls only the UserId check can short-circuit.
        /// </summary>
        public virtual void TryLoginFromStoredCredentials()
        {
            var UserId = AppPreferencesHelper.Get(nameof(CurrentUser.UserId));
            var fromShareIntent = AppPreferencesHelper.Get("ForceReLoginSucceeded3").IsNullOrEmpty();
            if (UserId.IsNullOrEmpty() || fromShareIntent)
            {
                // This flag is currently not being used to increment the version. Users will try to re login when opening the new version
                AppPreferencesHelper.Put("ForceReLoginSucceeded3", "true");
                if (IsFromShareIntent())
                {
                    // isLogout true makes the share handlers open the product tour as a fresh task
                    // once the files are collected.
                    ReceiveIntent(true);
                }
                else
                {
                    ShowWalkthrough();
                }
                return;
            }

            // The progress HUD is shown before the background work starts and is dismissed in both
            // the success and the error callbacks.
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true);
            // The local Runnable below runs on a background thread; the RefreshUserMeta callbacks
            // then decide where navigation goes.
            BackgroundWorker.InvokeInBackgroundRunnable(Runnable, 0);

            void Runnable()
            {
                try
                {
                    // Call to see if the login info in the app is still valid
                    BLL.RefreshUserMeta().Success(async q =>
                    {

                        // When the refreshed Meta is null, the existing CurrentUser.Meta is
                        // reused, and the organization id is saved to preferences.
                        CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                        AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);
                        // This action is built here but run only through GeoLocationHelper: it
                        // fills four of the six callback arguments, and the other two are null.
                        Action SyncMixpanelUserInfo = () =>
                        {
                            Analytics.LoginUser(UserId, q.Meta ?? CurrentUser.Meta);
                            Analytics.LoginUserPeopleAddOn(UserId, q.Meta ?? CurrentUser.Meta);
                            Analytics.Track("Logged In", new Dictionary<string, object> { { "FromStoredCredentials", true } });


                            try
                            {
                                var dataParams = new System.Collections.Generic.Dictionary<string, Java.Lang.Object>
                    {
                        { "af_content_type", true },
                        { "af_customer_user_id", CurrentUser.UserId }
                    };
                                AppsFlyerLib.Instance.LogEvent(this, "af_login", dataParams);
                            }
                            catch (System.Exception e)
                            {
                                Logger.LogException(e);
                            }

                        };

                        // RunOnUiThread does not wait for the async lambda, so the steps below go
                        // ahead without waiting for the location result.
                        RunOnUiThread(async () =>
                        {
                            await GeoLocationHelper.GetUserLocation(
                                this,
                                SyncMixpanelUserInfo,
                                SyncMixpanelUserInfo,
                                null,
                                null,
                                SyncMixpanelUserInfo,
                                SyncMixpanelUserInfo
                            );
                        });



                        // Provide delegates to your implementation, desirable to implement in Locator.cs but no dependency container is available
                        GeoLocationHelper.CheckSelfPermissionFunc = (permission) => { return ContextCompat.CheckSelfPermission(this, permission); };
                        // These delegates let GeoLocationHelper check and request permissions
                        // through this activity.
                        GeoLocationHelper.ShouldShowRequestPermissionRationaleFunc = (permission) => { return ActivityCompat.ShouldShowRequestPermissionRationale(this, permission); };
                        GeoLocationHelper.RequestPermissionAction = (permissions, requestLocationId) => { ActivityCompat.RequestPermissions(this, permissions, requestLocationId); };

                        try
                        {
                            // The dialog is dismissed only while the activity isn't finishing and
                            // the dialog is still showing; any exception from the dismissal is
                            // logged so navigation still happens.
                            if (!IsFinishing && dialog != null && dialog.IsShowing)
                            {
                                dialog?.Dismiss();
                            }
                        }
                        catch (System.Exception e)
                        {
                            Logger.LogException(e);
                        }

                        // The home activity receives fromBackground. Any pending share is
                        // collected with isLogout false, so no walkthrough starts, and Finish
                        // removes this launcher from the back stack.
                        var intent = new Intent(this, HomeTabBarActivityClass);
                        intent.PutExtra("fromBackground", fromBackground);
                        // Id we receive the intent from share where user not logged in then the intent comes here after login successfull or failure(login through previous
                        // validation accounts); Also we have call ReceiveIntent method before start testwritertype activity because user can go back to avoid showing last documents
                        if (IsFromShareIntent())
                        {
                            ReceiveIntent(false);
                        }
                        StartActivity(intent);
                        this.Finish();
                    }).Error(ex =>
                    {
                        // On refresh failure the HUD is dismissed the same way as on success.
                        try
                        {
                            if (!IsFinishing && dialog != null && dialog.IsShowing)
                            {
                                dialog?.Dismiss();
                            }
                        }
                        catch (System.Exception e)
                        {
                            Logger.LogException(e);
                        }

                        // A share that arrives while the session can't be refreshed is still
                        // collected, then the product tour opens as a fresh task; without a share,
                        // the walkthrough opens directly.
                        if (IsFromShareIntent())
                        {
                            ReceiveIntent(true);
                            return;
                        }

                        ShowWalkthrough();
                    });
                }
                catch (System.Exception e)
                {
                    Logger.LogException(e);
                }
            }
        }
        /// <summary>
        /// With isFromShare, the NewTask, ClearTop and ClearTask flags start the product tour as
        /// the root of a cleared task; in either case this activity finishes, and exceptions are
        /// logged.
        /// </summary>
        public void ShowWalkthrough(bool isFromShare = false)
        {
            try
            {
                var intent = new Intent(this, this.ProductTourActivityClass);
                if (isFromShare)
                {
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop | ActivityFlags.ClearTask);
                }
                this.StartActivity(intent);
                this.Finish();
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Returns true only for ConnectionResult.Success. A user-resolvable error returns false
        /// with no UI here; any other error shows a toast, asks Play Services to become available,
        /// finishes the activity and returns false.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            try
            {
                var resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                if (resultCode != ConnectionResult.Success)
                {
                    if (!GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                    {
                        Toast.MakeText(this, "This device is not supported", ToastLength.Short).Show();

                        GoogleApiAvailability.Instance.MakeGooglePlayServicesAvailable(this);
                        Finish();
                    }
                    return false;
                }
                else return true;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Accepts 1 to 10 URIs. For example, 3 images plus 1 file with no extension gives 3
        /// entries in SharedFileList and 1 in SharedErrorList; 11 URIs, or none, sets
        /// IsFileLimitError and leaves both lists empty.
        /// </summary>
        private void HandleSendMultipleFiles(Intent intent, bool isLogout)
        {
            try
            {
                SharedFileList = new List<FileData>();
                SharedErrorList = new List<string>();
                var fileUris = intent.GetParcelableArrayListExtra(Intent.ExtraStream);
                if (fileUris != null && fileUris.Count > 0 && fileUris.Count <= 10)
                {
                    foreach (Android.Net.Uri fileUri in fileUris)
                    {
                        FileData fileData = new FileData();
                        fileData = FileIOUtils.GetFileData(fileUri, this, false);
                        // A file is kept when its extension is audio, image, video or document, or
                        // contains "pdf"; anything else, including an empty extension, records its
                        // name from Uri.Path as an error.
                        if (!string.IsNullOrEmpty(fileData.FileExtension))
                        {
                            if (FileIOUtils.IsAudio(fileData.FileExtension) || FileIOUtils.IsImage(fileData.FileExtension) ||
                        FileIOUtils.IsVideo(fileData.FileExtension) || fileData.FileExtension.Contains("pdf") ||
                        FileIOUtils.IsDocument(fileData.FileExtension))
                            {
                                SharedFileList.Add(fileData);
                                continue;
                            }
                        }
                        string fileName = new Java.IO.File(fileUri.Path).Name;
                        SharedErrorList.Add(fileName);
                    }

                    // Whenever we force close App the services recreate this activity to see the implicit intents that needs to be handled
                    // Avoid this scenario to re-trigger Intents after the activity was recreated.
                    this.Intent = null;
                    // Setting this makes IsFromShareIntent return false from now on, so the same
                    // share is not handled again.
                    IsAppLaunchedIntent = true;

                    // Under the size limit and over it alike, isLogout sends the user to the
                    // product tour as a new task.
                    if (isLogout)
                    {
                        ShowWalkthrough(true);
                    }
                }
                else
                {
                    IsFileLimitError = true;
                    if (isLogout)
                    {
                        ShowWalkthrough(true);
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Handles a single shared URI. When the URI is null, only the error list is reset:
        /// SharedFileList keeps its old value, no flags change and no walkthrough opens.
        /// </summary>
        private void HandleSendFile(Intent intent, bool isLogout)
        {
            try
            {
                Uri fileUri = (Android.Net.Uri)intent.GetParcelableExtra(Intent.ExtraStream);
                SharedErrorList = new List<string>();
                if (fileUri != null)
                {
                    SharedFileList = new List<FileData>();
                    FileData fileData = new FileData();
                    fileData = FileIOUtils.GetFileData(fileUri, this, false);
                    if (!string.IsNullOrEmpty(fileData.FileExtension))
                    {
                        if (FileIOUtils.IsAudio(fileData.FileExtension) || FileIOUtils.IsImage(fileData.FileExtension) ||
                        FileIOUtils.IsVideo(fileData.FileExtension) || fileData.FileExtension.Contains("pdf") ||
                        FileIOUtils.IsDocument(fileData.FileExtension))
                        {
                            SharedFileList.Add(fileData);
                        }
                        else
                        {
                            string fileName = new Java.IO.File(fileUri.Path).Name;
                            SharedErrorList.Add(fileName);
                        }
                    }
                    else
                    {
                        // An empty extension is rejected the same way as an unsupported one.
                        string fileName = new Java.IO.File(fileUri.Path).Name;
                        SharedErrorList.Add(fileName);
                    }



                    // Whenever we force close App the services recreate this activity to see the implicit intents that needs to be handled
                    // Avoid this scenario to re-trigger Intents after the activity was recreated.
                    this.Intent = null;
                    // As in the multi-file handler, this blocks IsFromShareIntent from reporting
                    // the same share again.
                    IsAppLaunchedIntent = true;

                    if (isLogout)
                    {
                        ShowWalkthrough(true);
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }

        }



        /// <summary>
        /// True only for a SEND or SEND_MULTIPLE action that has not already been handled; a null
        /// Intent gives a null action and so false.
        /// </summary>
        public bool IsFromShareIntent()
        {
            string action = Intent?.Action;
            if (Intent.ActionSend.Equals(action) || Intent.ActionSendMultiple.Equals(action))
            {
                if (!IsAppLaunchedIntent)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Receives media files from google drive, gallery etc and stores in SharedFileList for processing
        /// </summary>
        /// <param name="isLogout"></param>
        public void ReceiveIntent(bool isLogout = false)
        {
            // The intent is routed by action and needs a non-null MIME type; any other action is
            // ignored, and exceptions from the handlers are logged.
            try
            {
                Intent intent = Intent;
                string action = intent?.Action;
                string type = intent?.Type;

                if (Intent.ActionSend.Equals(action) && type != null)
                {
                    // Handle receiving a single media file share from gallery, google drive etc
                    HandleSendFile(intent, isLogout);
                }
                else if (Intent.ActionSendMultiple.Equals(action) && type != null)
                {
                    // Handle receiving a multiple media file  share from gallery, google drive etc
                    HandleSendMultipleFiles(intent, isLogout);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
