/*
 * Application entry point that registers the activity classes used for chat, doctor profile, login
 * and doctor categories, initialises the business layer and then starts the crash reporting,
 * analytics, deep-link, messaging and remote-configuration services. It is also the deep-link
 * SDK's session callback. On a first session it stores attribution values and may track an
 * install. On each session it extracts an item entity and id, stores them in App.oDeepLinkItem and
 * raises the deep-link broadcast. Two overrides open either the instant-consultation flow or the
 * membership-benefits screen, depending on the current user's subscription state.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.OS;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using BranchXamarinSDK;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Org.Json;
using ServiceStack;
using ServiceStack.Text;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// LargeHeap asks the runtime for a bigger heap. The metadata leaves the linking SDK's
    /// automatic deep-link handling enabled, and Preserve keeps the linker from stripping this
    /// class.
    /// </summary>
    [Application(Debuggable = false, LargeHeap = true, Name = "zaldazo.userapp.droid.MainApplication", Theme = "@style/ZaldazoMaterialTheme", SupportsRtl = true)]
    [MetaData("io.branch.sdk.auto_link_disable", Value = "false")]
    [Preserve]
    public class MainApplication : MainApplicationBase, IBranchSessionInterface
    {
        public override string SNSPlatformApplicationArn => "YOUR_SNS_PLATFORM_APPLICATION_ARN";
        public override string[] PushNotificationChannels => new[] { "Customers_All", "Customers_Android" };
        /// <summary>
        /// Constructor the Android runtime needs to create the managed wrapper; it only forwards
        /// the JNI handle.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// A deep link already pending in App.oDeepLinkItem wins: the method returns at once, so a
        /// later session cannot overwrite it. A null data set clears the pending item.
        /// </summary>
        public void InitSessionComplete(System.Collections.Generic.Dictionary<string, object> data)
        {
            try
            {
                if (App.oDeepLinkItem != null)
                {
                    return;
                }

                if (data == null)
                {
                    App.oDeepLinkItem = null;
                    return;
                }

                var ItemEntity = string.Empty;
                var ItemId = string.Empty;

                // The whole payload is logged as key='value' pairs through DictToString.
                Logger.Log(DictToString(data));

                // The cast throws if +is_first_session holds something other than a bool. The
                // outer catch then logs it and skips the rest, including deep-link extraction.
                if (data.ContainsKey("+is_first_session") && (bool)data["+is_first_session"])
                {
                    // A missing key gives an empty string, while a present but non-string value
                    // gives null through the as cast; the IsNullOrEmpty checks below treat both
                    // the same.
                    var campaign = data.ContainsKey("~campaign") ? data["~campaign"] as string : "";
                    var channel = data.ContainsKey("~channel") ? data["~channel"] as string : "";
                    var referrer = data.ContainsKey("+referrer") ? data["+referrer"] as string : "";
                    var referringLink = data.ContainsKey("~referring_link") ? data["~referring_link"] as string : "";

                    AppPreferencesHelper.Put("campaign", campaign);
                    AppPreferencesHelper.Put("media_source", channel);
                    AppPreferencesHelper.Put("referring_link", referringLink);

                    var oAttributionProperties = new Dictionary<string, object>
                    {
                        { "campaign", campaign },
                        { "media_source", channel },
                        { "referrer", referrer },
                        { "referring_link", referringLink }
                    };

                    // An install counts as link-driven only when a channel or referring link is
                    // present. For example, a first session with only ~campaign set stores the
                    // campaign but registers no super properties and tracks no App Install.
                    if (!channel.IsNullOrEmpty() || !referringLink.IsNullOrEmpty())
                    {
                        AppPreferencesHelper.Put("InstalledWithBranchLink", "true");

                        Analytics.RegisterSuperProperties(new JSONObject(oAttributionProperties));
                        Analytics.Track("App Install", null);
                    }
                }

                // Explicit ItemEntity and ItemId keys take priority over $deeplink_path.
                if (data.ContainsKey("ItemEntity") && data.ContainsKey("ItemId"))
                {
                    ItemEntity = data["ItemEntity"] as string;
                    ItemId = data["ItemId"] as string;
                }
                else if (data.ContainsKey("$deeplink_path"))
                {
                    // split out format string and value
                    string[] components = (data["$deeplink_path"] as string).Split('\\');

                    // A path such as "A\B" yields entity A and id B. No backslash, or more than
                    // one, leaves both values empty. A non-string path value makes the as cast
                    // null, so Split throws into the outer catch.
                    if (components != null && components.Length == 2)
                    {
                        ItemEntity = components[0];
                        ItemId = components[1];
                    }
                }

                // Both values must be non-empty to form a DeepLinkItem. Otherwise any earlier
                // pending item is cleared, since the first check already returned when one
                // existed.
                if (!string.IsNullOrEmpty(ItemId) && !string.IsNullOrEmpty(ItemEntity))
                {
                    App.oDeepLinkItem = new DeepLinkItem
                    {
                        ItemEntity = ItemEntity,
                        ItemId = ItemId
                    };

                    App.OnDeepLinkBroadcastReceived(null);
                }
                else
                {
                    App.oDeepLinkItem = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A non-null error is thrown into the local catch so that its Dump text reaches
        /// Logger.LogException; nothing propagates out of this callback.
        /// </summary>
        public void SessionRequestError(BranchError error)
        {
            try
            {
                if (error != null)
                {
                    throw new Exception(error.Dump());
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Formats each pair with the given format, defaulting to key='value' followed by a space.
        /// For example, {a:1, b:2} gives "a='1' b='2' ", and a null value formats as empty text.
        /// </summary>
        public string DictToString<T, V>(IEnumerable<KeyValuePair<T, V>> items, string format = null)
        {
            format = string.IsNullOrEmpty(format) ? "{0}='{1}' " : format;

            var sb = new StringBuilder();

            foreach (KeyValuePair<T, V> kv in items)
            {
                sb.AppendFormat(format, kv.Key, kv.Value);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The four activity classes are set before base.OnCreate, and BLL.Init runs before SDK
        /// setup. This call passes true, so the production branch is taken. One exception anywhere
        /// in the try is logged and skips the remaining steps.
        /// </summary>
        public override void OnCreate()
        {
            try
            {
                ConsultationChatActivityClass = Java.Lang.Class.FromType(typeof(ConsultationChatActivity));
                DoctorProfileActivityClass = Java.Lang.Class.FromType(typeof(DoctorProfileCustomerViewActivity));
                LoginActivityClass = Java.Lang.Class.FromType(typeof(MainActivity));
                DoctorsCategoryActivityClass = Java.Lang.Class.FromType(typeof(DoctorCategoryListActivity));

                base.OnCreate();

                BLL.Init();

                SetUpConfiguration(true);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #region KeepChangesInBothApps
        //UserApp InstantConsultation
        public override void PushInstantConsultationScreen(Context ownerContext)
        {
            try
            {
                // The cast throws if ownerContext is not an Activity; the catch then logs it and
                // nothing is shown.
                var ownerActivity = (Activity)ownerContext;

                // Users without the any-time service get no response at all, not even the
                // analytics event.
                if (!CurrentUser.isZaldazoAnyTimeServiceEnabledForUser)
                {
                    return;
                }

                // Location values are read from stored preferences, not fetched live.
                var properties = new Dictionary<string, object>();
                properties.Add("Geolocation-Longitude", Zaldazo.Droid.Core.AppPreferencesHelper.Get("Longitude"));
                properties.Add("Geolocation-Latitude", Zaldazo.Droid.Core.AppPreferencesHelper.Get("Latitude"));
                properties.Add("Geolocation-City", Zaldazo.Droid.Core.AppPreferencesHelper.Get("LocationCity"));
                properties.Add("Geolocation-AdministrativeArea", Zaldazo.Droid.Core.AppPreferencesHelper.Get("AdministrativeArea"));
                properties.Add("Geolocation-Country", Zaldazo.Droid.Core.AppPreferencesHelper.Get("LocationCountryISOCode"));
                properties.Add("FromDeepLink", true);

                Zaldazo.Droid.Core.Analytics.Track("Clicked Call Doctor Now Home Button", properties);

                // Outcomes: a subscriber with usable benefits and no active call opens
                // ContactCenterRequestActivity, and one in a call gets an error alert. A Suspended
                // subscriber gets an alert. A Canceled subscriber or a non-subscriber opens
                // ProductRotatorActivity for result with request code 14. A subscriber in any
                // other status gets nothing.
                if (Zaldazo.Droid.Core.CurrentUser.isSubscriber)
                {
                    if (CurrentUser.CanUseSubscriptionBenefits == true)
                    {
                        if (Zaldazo.Droid.Core.VideoCallManager.IsUserInCall)
                        {
                            Zaldazo.Droid.Core.DialogHelper.ShowErrorAlert(ownerActivity, null, Zaldazo.Droid.Core.Globalization.LocalizedString("MustCloseActiveCallFirst"));
                            return;
                        }

                        ownerActivity.RunOnUiThread(() =>
                        {
                            Intent declareSymptns = new Intent(ownerActivity, typeof(ContactCenterRequestActivity));
                            ownerActivity.StartActivity(declareSymptns);
                        });
                    }
                    else
                    {
                        if (CurrentUser.SubscriptionStatus == "Suspended")
                        {
                            Zaldazo.Droid.Core.DialogHelper.ShowAlert(ownerActivity,
                                Zaldazo.Droid.Core.Globalization.LocalizedString("SubscriptionSuspended"),
                                Zaldazo.Droid.Core.Globalization.LocalizedString("CantUseAnyTimeService"), null);
                        }
                        else if (CurrentUser.SubscriptionStatus == "Canceled")
                        {
                            ownerActivity.RunOnUiThread(() =>
                            {
                                Intent productRotatorActivity = new Intent(ownerActivity, typeof(ProductRotatorActivity));
                                productRotatorActivity.PutExtra("isPresented", true);
                                productRotatorActivity.PutExtra("ProductId",
                                    Zaldazo.Droid.Core.CurrentUser.SubscriptionProductId);
                                productRotatorActivity.PutExtra("MarketingType",
                                    Zaldazo.Backend.Service.ServiceModel.MarketingTypeEnum.Standard.ToString());
                                ownerActivity.StartActivityForResult(productRotatorActivity, 14);
                            });
                        }
                    }
                }
                else
                {
                    ownerActivity.RunOnUiThread(() =>
                    {
                        Intent productRotatorActivity = new Intent(ownerActivity, typeof(ProductRotatorActivity));
                        productRotatorActivity.PutExtra("isPresented", true);
                        productRotatorActivity.PutExtra("ProductId",
                            Zaldazo.Droid.Core.CurrentUser.SubscriptionProductId);
                        productRotatorActivity.PutExtra("MarketingType",
                            Zaldazo.Backend.Service.ServiceModel.MarketingTypeEnum.Standard.ToString());
                        ownerActivity.StartActivityForResult(productRotatorActivity, 14);
                    });
                }
            }
            catch (Exception ex)
            {
                Zaldazo.Droid.Core.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The intent is built with the application as context but started from ownerActivity. It
        /// marks the screen as opened from a deep link with the Renew marketing type, unlike the
        /// Standard type used for the product rotator.
        /// </summary>
        public override void PushMembershipBenefitsScreen(Context ownerActivity)
        {
            try
            {
                Intent productMarketingIntent = new Intent(this, typeof(ProductMarketingStep2Activity));
                productMarketingIntent.PutExtra("isPresented", true);
                productMarketingIntent.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
                productMarketingIntent.PutExtra("IsFromSettingsPage", false);
                productMarketingIntent.PutExtra("FromDeepLink", true);
                productMarketingIntent.PutExtra("MarketingType",
                    Zaldazo.Backend.Service.ServiceModel.MarketingTypeEnum.Renew.ToString());
                ownerActivity.StartActivity(productMarketingIntent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Both branches set the same fields and start the same services with environment-specific
        /// values; only the production branch turns off the linking SDK's logging.
        /// BranchAndroid.Init receives this object as its session callback, so InitSessionComplete
        /// and SessionRequestError above receive its results.
        /// </summary>
        public void SetUpConfiguration(bool isProduction)
        {
            try
            {
                if (isProduction)
                {
                    SyreLinAppId = "YOUR_SYRELIN_PROD_APP_ID";
                    SyreLinDelegate.IntializeSdk(this, this, Resource.Drawable.zaldazo_logo, 0);
                    AppCenter.Start("YOUR_APPCENTER_PROD_SECRET", typeof(Crashes));
                    // The crash reporter's user id is read from stored preferences at startup.
                    AppCenter.SetUserId(AppPreferencesHelper.Get("UserId"));
                    Analytics.Init(this, "YOUR_MIXPANEL_PROD_TOKEN");

                    Branch.EnableLogging = false;
                    BranchAndroid.Init(this, "YOUR_BRANCH_LIVE_KEY", this);
                    ClientVersionKeyName = "ProdUserAppDroidVersion";

                    IntercomDelegate.IntializeSdk(this,
                        "YOUR_INTERCOM_PROD_API_KEY",
                        "YOUR_INTERCOM_PROD_APP_ID");
                }
                else
                {
                    SyreLinAppId = "YOUR_SYRELIN_DEV_APP_ID";
                    SyreLinDelegate.IntializeSdk(this, this, Resource.Drawable.zaldazo_logo, 0);
                    AppCenter.Start("YOUR_APPCENTER_DEV_SECRET", typeof(Crashes));
                    AppCenter.SetUserId(AppPreferencesHelper.Get("UserId"));
                    Analytics.Init(this, "YOUR_MIXPANEL_DEV_TOKEN");

                    Branch.EnableLogging = true;
                    BranchAndroid.Init(this, "YOUR_BRANCH_TEST_KEY", this);
                    ClientVersionKeyName = "DevUserAppDroidVersion";

                    IntercomDelegate.IntializeSdk(this, "YOUR_INTERCOM_DEV_API_KEY", "YOUR_INTERCOM_DEV_APP_ID");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // The remote feature fetch has its own try, so it is still attempted when SDK setup
            // failed. Its returned task is not awaited, so errors inside it are not caught here.
            try
            {
                FeaturesRemoteConfigurationService.Instance?.FetchAndActivateAsync();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
