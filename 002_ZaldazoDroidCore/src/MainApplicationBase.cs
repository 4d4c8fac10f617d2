using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Work;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core.Modules.VideoCalls;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Base of the app's Application class. It keeps the running instance and the application
    /// context, the pending deep link and its router events, push and call events, and the screens
    /// a deep link or a notification opens. The app registers its activity classes before
    /// base.OnCreate() and overrides the screens only it knows.
    /// </summary>
    public abstract class MainApplicationBase : Application
    {
        public static MainApplicationBase App { get; private set; }
        public static Context GlobalContext { get; private set; }
        public static Context context { get; set; }
        public static string SyreLinAppId { get; set; }
        public static string ClientVersionKeyName { get; set; }

        /// <summary>
        /// Raised for every push that is not handled by an SDK.
        /// </summary>
        public static event EventHandler<PushNotificationEventArgs> PushNotificationReceived;

        static bool isForcingManualLogin;

        public Java.Lang.Class ConsultationChatActivityClass { get; set; }
        public Java.Lang.Class DoctorProfileActivityClass { get; set; }
        public Java.Lang.Class DoctorsCategoryActivityClass { get; set; }
        public Java.Lang.Class LoginActivityClass { get; set; }

        /// <summary>
        /// The deep link waiting for the home screen's router; the router clears it once handled.
        /// </summary>
        public DeepLinkItem oDeepLinkItem { get; set; }

        public List<string> DisabledInAppNotificationScreens { get; } = new List<string>();

        public Action OpenUserProfileScreen { get; set; }

        public event EventHandler DeepLinkBroadcastReceived;
        public event Action OnTenantUpdated;
        public event EventHandler<TwilioCallEventArgs> IncomingVoiceCallReceived;

        public abstract string SNSPlatformApplicationArn { get; }
        public abstract string[] PushNotificationChannels { get; }

        protected MainApplicationBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            App = this;
            GlobalContext = ApplicationContext;
            context = ApplicationContext;
            Globalization.InitLocalization();
            PushNotificationReceived -= OnPushNotificationReceived;
            PushNotificationReceived += OnPushNotificationReceived;
            base.OnCreate();
        }

        /// <summary>
        /// A push for an incoming call goes to IncomingCallWorker, which rings. Any other push with
        /// a message is shown as a notification whose tap opens the app on the pushed item
        /// (ItemEntity/ItemId, read by MainActivityBase); none is shown while that item's screen
        /// is open, as it then gets the message itself.
        /// </summary>
        protected virtual void OnPushNotificationReceived(object sender, PushNotificationEventArgs e)
        {
            try
            {
                var payload = e?.Payload;
                string itemEntity = null, itemId = null;
                if (payload != null && payload.TryGetValue("ItemEntity", out var entity))
                    itemEntity = entity?.ToString();
                if (payload != null && payload.TryGetValue("ItemId", out var id))
                    itemId = id?.ToString();

                var entityLower = itemEntity?.ToLowerInvariant();
                if (entityLower == VideoCallManager.Video_Call || entityLower == VideoCallManager.Voice_Call)
                {
                    var data = new Data.Builder()
                        .PutString("ItemId", itemId)
                        .PutString("ItemEntity", itemEntity)
                        .PutString("Content", e.StringPayload)
                        .PutString("CallerName", payload.TryGetValue("CallerName", out var callerName) ? callerName?.ToString() : null)
                        .PutString("consultationId", itemId)
                        .PutString("openedConsultationId", VideoCallManager.openedConsultationId)
                        .PutBoolean("FromBroadcastIntent", true)
                        .PutString("Action", VideoCallManager.ACTION_INCOMING_CALL)
                        .Build();
                    ScheduleWorkManager(data);
                    return;
                }

                if (!string.IsNullOrEmpty(itemEntity) && !string.IsNullOrEmpty(itemId)
                    && ApplicationHelper.IsInAppNotificationDisabledFor(itemEntity, itemId))
                    return;
                if (string.IsNullOrEmpty(e?.StringPayload))
                    return;

                var intent = ManifestInfo.LauncherIntent;
                intent.PutExtra("ItemEntity", itemEntity ?? string.Empty);
                intent.PutExtra("ItemId", itemId);
                intent.PutExtra("fromBackground", true);
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                var notificationId = Math.Abs((itemEntity + ";" + itemId).GetHashCode());
                var pendingIntent = PendingIntent.GetActivity(this, notificationId, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

                var builder = new NotificationCompat.Builder(this, VideoCallManager.NOTIFICATION_CHANNEL_NAME);
                builder.SetContentTitle(new Java.Lang.String(ManifestInfo.DisplayName));
                builder.SetContentText(new Java.Lang.String(e.StringPayload));
                builder.SetSmallIcon(ManifestInfo.PushIconId);
                builder.SetContentIntent(pendingIntent);
                builder.SetAutoCancel(true);
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.Notify(notificationId, builder.Build());
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void RaisePushNotificationReceivedEvent(PushNotificationEventArgs args)
        {
            PushNotificationReceived?.Invoke(App, args);
        }

        /// <summary>
        /// Lets a later forced login go through again; called once per fresh start of the home screen.
        /// </summary>
        public static void ClearForcedManualLoginConcurrencyPreventionFlags()
        {
            isForcingManualLogin = false;
        }

        /// <summary>
        /// Drops the stored session and opens the login screen with the reason. Runs once until the
        /// flags are cleared, so several failing calls open one login screen.
        /// </summary>
        public virtual void ForceManualLogin(string message)
        {
            if (isForcingManualLogin)
                return;
            isForcingManualLogin = true;
            try
            {
                AppPreferencesHelper.Remove("UserPassword");
                AppPreferencesHelper.Remove("jwtToken");
                AppPreferencesHelper.Remove("tempJwtToken");
                var intent = new Intent(this, LoginActivityClass);
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                intent.PutExtra("isSessionTimeout", true);
                intent.PutExtra("sessionTimeoutMsg", message);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void OnDeepLinkBroadcastReceived(EventArgs e)
        {
            DeepLinkBroadcastReceived?.Invoke(this, e ?? EventArgs.Empty);
        }

        public void TenantUpdated()
        {
            OnTenantUpdated?.Invoke();
        }

        public void OnIncomingVoiceCallReceived(TwilioCallEventArgs args)
        {
            IncomingVoiceCallReceived?.Invoke(this, args);
        }

        /// <summary>
        /// Hands the call data to IncomingCallWorker, which relays it to IncomingCallService.
        /// </summary>
        public void ScheduleWorkManager(Data data)
        {
            try
            {
                var request = new OneTimeWorkRequest.Builder(Java.Lang.Class.FromType(typeof(IncomingCallWorker)))
                    .SetInputData(data)
                    .Build();
                WorkManager.GetInstance(this).Enqueue(request);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the chat of a consultation named in a notification or deep link. The consultation
        /// is loaded from the back end unless given; the call flags make the chat start the call.
        /// </summary>
        public async void ProcessConsultationChatNotificationItem(Context ownerContext, string consultationId, bool isVideoCall = false, bool isVoiceCall = false,
            ConsultationSessionDto consultation = null, bool isFromBackground = false, string content = null, string callerName = null)
        {
            try
            {
                if (consultation == null)
                {
                    if (!int.TryParse(consultationId, out var id))
                        return;
                    var response = await BLL.GetConsultaitonSessions(new ConsultationSessionFinder { ConsultationId = id });
                    consultation = response?.Result?.FirstOrDefault();
                }
                if (consultation == null)
                    return;

                PushConsultationViewController(ownerContext ?? GlobalContext, consultation, isVideoCall, isVoiceCall, isFromBackground, false, false, content, callerName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Starts the chat screen for the consultation. The last two flags tell it to pick up the
        /// files or texts shared into the app (MainActivityBase.SharedFileList / SharedTextList).
        /// </summary>
        public void PushConsultationViewController(Context ownerContext, ConsultationSessionDto consultation, bool isVideoCall, bool isVoiceCall, bool isFromBackground,
            bool attachments, bool forwardedTexts, string content = null, string callerName = null)
        {
            if (consultation == null)
                return;
            var ctx = ownerContext ?? GlobalContext;
            var intent = new Intent(ctx, ConsultationChatActivityClass);
            intent.PutExtra("ViewModel", ServiceStack.Text.JsonSerializer.SerializeToString(consultation));
            intent.PutExtra("ShowIncomingVideoCall", isVideoCall);
            intent.PutExtra("ShowIncomingVoiceCall", isVoiceCall);
            intent.PutExtra("FromBackgroundORTerminatedState", isFromBackground);
            intent.PutExtra("Attachments", attachments);
            intent.PutExtra("ForwardedTexts", forwardedTexts);
            if (content != null)
                intent.PutExtra("Content", content);
            if (callerName != null)
                intent.PutExtra("CallerName", callerName);
            if (!(ctx is Activity))
                intent.AddFlags(ActivityFlags.NewTask);
            ctx.StartActivity(intent);
        }

        public virtual void PushDoctorProfileCustomerView(Context ownerContext, string doctorId)
        {
            if (!int.TryParse(doctorId, out var docId))
                return;
            var intent = new Intent(ownerContext, DoctorProfileActivityClass);
            intent.PutExtra("DocId", docId);
            intent.PutExtra("FromDeepLink", true);
            ownerContext.StartActivity(intent);
        }

        public virtual void PushDoctorBrowserCategory(Context ownerContext, string categoryId)
        {
            if (!int.TryParse(categoryId, out var id))
                return;
            var intent = new Intent(ownerContext, DoctorsCategoryActivityClass);
            intent.PutExtra("CategoryId", id);
            intent.PutExtra("SelectedCountryId", AppPreferencesHelper.GetInt("CurrentTenantCountryId"));
            intent.PutExtra("FromDeepLink", true);
            ownerContext.StartActivity(intent);
        }

        /// <summary>
        /// Shows the search results for the linked search text.
        /// </summary>
        public virtual void PushDoctorBrowserSearch(Context ownerContext, string searchText)
        {
            PushDeepLinkSearch(ownerContext, new BrowserSearchData { SearchText = searchText });
        }

        /// <summary>
        /// The wellness, bundle and home-lab links name a search tag; its results are shown.
        /// </summary>
        public virtual void PushWellnessProgramsScreen(Context ownerContext, string tag)
        {
            PushDeepLinkSearch(ownerContext, new BrowserSearchData { SearchTag = tag });
        }

        public virtual void PushBundlesScreen(Context ownerContext, string tag)
        {
            PushDeepLinkSearch(ownerContext, new BrowserSearchData { SearchTag = tag });
        }

        public virtual void PushHomeLabsScreen(Context ownerContext, string tag)
        {
            PushDeepLinkSearch(ownerContext, new BrowserSearchData { SearchTag = tag });
        }

        public abstract void PushInstantConsultationScreen(Context ownerContext);

        public abstract void PushMembershipBenefitsScreen(Context ownerContext);

        void PushDeepLinkSearch(Context ownerContext, BrowserSearchData request)
        {
            request.RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            var intent = new Intent(ownerContext, typeof(DeepLinkDestinationActivity));
            intent.PutExtra("DeepLinkSearchModel", ServiceStack.Text.JsonSerializer.SerializeToString(request));
            ownerContext.StartActivity(intent);
        }
    }
}
