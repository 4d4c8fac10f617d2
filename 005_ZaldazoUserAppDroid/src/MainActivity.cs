/*
 * Launcher activity that plays a splash animation and then decides where the user lands. OnCreate
 * sets AppType and the onboarding, home and login activity classes before calling the base, then
 * adds a full-screen Lottie view whose listener callback runs CheckVersion.
 * TryLoginFromStoredCredentials, which overrides the base, decides between two paths. Without a
 * stored user or the re-login flag, it shows the walkthrough or hands a share intent to
 * ReceiveIntent. Otherwise it refreshes the user's metadata in the background and, on success,
 * initialises the current user, syncs analytics after a location lookup, wires the
 * location-permission hooks and starts the home activity.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.OS;
using Android.Util;
using Android.Widget;

using AndroidX.Core.App;
using AndroidX.Core.Content;

using Com.Airbnb.Lottie;

using Zaldazo.Droid.Core;


using Zaldazo.UserApp.Droid.Activities;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;

using DK.Ostebaronen.Droid.ViewPagerIndicator;

using Android.Content.Res;
using System.Runtime.InteropServices;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Single-task launch mode with no history means the activity is not kept on the back stack
    /// once the user leaves it. Both intent filters accept browsable view intents on the custom
    /// scheme, one for the deeplink host and one for the open host.
    /// </summary>
    [Activity(MainLauncher = true, Theme = "@style/VideoSplashTheme", LaunchMode = LaunchMode.SingleTask, NoHistory = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] {
        Android.Content.Intent.CategoryDefault,
        Android.Content.Intent.CategoryBrowsable
    }, DataScheme = "zaldazo", DataHost = "deeplink")]

    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] {
        Android.Content.Intent.CategoryDefault,
        Android.Content.Intent.CategoryBrowsable
    }, DataScheme = "zaldazo", DataHost = "open")]
    public class MainActivity : MainActivityBase
    {
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
        }

        // AppType and the three activity classes are assigned before base.OnCreate so they are
        // already set if the base reads them during its own OnCreate.
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            RequestedOrientation = ScreenOrientation.Portrait;
            AppType = "UsersApp";
            this.ProductTourActivityClass = Java.Lang.Class.FromType(typeof(ProductOnboardingCarouselActivity));
            this.HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));
            this.LoginActivityClass = Java.Lang.Class.FromType(typeof(LoginActivity));
            base.OnCreate(bundle);

            try
            {
                var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                var animationView = new LottieAnimationView(this);
                animationView.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                // Choice of animation, traced: 1080x1920 gives 1920/1080 = 1.777…, rounded to
                // 1.78, which is <= 1.78, so the 16:9 file at 0.72 scale is used. 1080x2340 gives
                // 2.17 with a height above 1600, so the tall file is used. Any screen 1600 px tall
                // or less takes the 16:9 branch whatever its ratio.
                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                float px = displayMetrics.HeightPixels;//Screen height in pixels.
                // px is a float, so the division is floating point rather than integer before
                // rounding to two places.
                Double screenRatio = Math.Round(px / displayMetrics.WidthPixels, 2);
                if (screenRatio <= 1.78 || px <= 1600) //(height/width)(display ratio)
                {
                    animationView.SetAnimation("sp_ar_16_9.json");
                    animationView.Scale = 0.72f;
                }
                else
                {
                    animationView.SetAnimation("zaldazo_splash.json");
                }

                // FitXy stretches the animation to the view bounds without keeping its aspect
                // ratio.
                animationView.SetScaleType(ImageView.ScaleType.FitXy);
                animationView.LayoutParameters = layoutParams;
                animationView.PlayAnimation();

                // CheckVersion is deferred into the callback given to MyAnimationListener, so it
                // runs when that listener fires rather than straight after OnCreate.
                animationView.AddAnimatorListener(new MyAnimationListener(() =>
                {
                    CheckVersion();
                }));

                // AddContentView places the animation on top of whatever content the base already
                // set instead of replacing it.
                AddContentView(animationView, layoutParams);
            }
            catch (Exception ex)
            {
                // A failure here is only logged; if it happens before the listener is attached,
                // nothing in this method calls CheckVersion.
                Logger.LogException(ex);
            }
        }


        // A missing UserId or a missing ForceReLoginSucceeded3 preference sends the user to the
        // walkthrough, or to ReceiveIntent(true) for a share intent. The preference is written as
        // "true" first, so after one such pass only a missing UserId forces this path again.
        public override void TryLoginFromStoredCredentials()
        {
            var UserId = AppPreferencesHelper.Get("UserId");

            var forceLogin = AppPreferencesHelper.Get("ForceReLoginSucceeded3");
            var forceLoginFromDifferentConfigurationIOS = forceLogin.IsNullOrEmpty();
            var forceLoginFromDifferentConfigurationAndroid = forceLogin.IsNullOrEmpty();

            if (UserId.IsNullOrEmpty() || forceLoginFromDifferentConfigurationIOS || forceLoginFromDifferentConfigurationAndroid)
            {
                AppPreferencesHelper.Put("ForceReLoginSucceeded3", "true");

                if (IsFromShareIntent())
                {
                    ReceiveIntent(true);
                    return;
                }

                ShowWalkthrough();
                return;
            }

            // The dialog is shown before the background work starts. Both the success and error
            // continuations dismiss it, checking first that the activity is not finishing and the
            // dialog is still showing.
            ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true);

            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                //This function here will assume the user has previously passed authentication (client side code) so we can authenticate them straight away
                try
                {
                    // The TaskContinuationOptions make the Success handler run only when the task
                    // ran to completion and the Error handler only when it did not, so one of the
                    // two applies to each result.
                    BLL.RefreshUserMeta().Success(async q =>
                    {
                        try
                        {
                            // Falls back to the already cached metadata when the response carries
                            // none.
                            CurrentUser.Init(q.Meta ?? CurrentUser.Meta);

                            AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);

                            // This one action is passed as several of GeoLocationHelper's
                            // callbacks, so the analytics login, the tracked event and the
                            // AppsFlyer login run from whichever of them is invoked. The AppsFlyer
                            // call has its own try so its failure does not affect the rest.
                            Action SyncMixpanelUserInfo = () =>
                            {
                                Analytics.LoginUser(UserId, q.Meta ?? CurrentUser.Meta);
                                Analytics.LoginUserPeopleAddOn(UserId, q.Meta ?? CurrentUser.Meta);

                                string analytics_action = "Logged In";
                                var properties = new Dictionary<string, object>();
                                properties.Add("FromStoredCredentials", true);
                                Analytics.Track(analytics_action, properties);

                                try
                                {
                                    var eventValue = new Dictionary<string, Java.Lang.Object>();
                                    eventValue.Add("af_content_type", false);
                                    eventValue.Add("af_customer_user_id", CurrentUser.UserId);
                                    Com.Appsflyer.AppsFlyerLib.Instance.LogEvent(this, "af_login", eventValue);
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            };

                            // RunOnUiThread does not wait for the awaited lookup, so the
                            // permission hooks, dialog dismissal and navigation below proceed
                            // without waiting for location.
                            this.RunOnUiThread(async () =>
                            {
                                await GeoLocationHelper.GetUserLocation(this, SyncMixpanelUserInfo, SyncMixpanelUserInfo, null, null, SyncMixpanelUserInfo, SyncMixpanelUserInfo);
                            });
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }

                        // These hooks bind GeoLocationHelper's permission checks and requests to
                        // this activity. They sit outside the try above, so they are still
                        // assigned if user initialisation threw.
                        GeoLocationHelper.CheckSelfPermissionFunc = permission =>
                        {
                            return ContextCompat.CheckSelfPermission(this, permission);
                        };

                        GeoLocationHelper.ShouldShowRequestPermissionRationaleFunc = permission =>
                        {
                            return ActivityCompat.ShouldShowRequestPermissionRationale(this, permission);
                        };

                        GeoLocationHelper.RequestPermissionAction = (permissions, requestLocationId) =>
                        {
                            ActivityCompat.RequestPermissions(this, permissions, requestLocationId);
                        };

                        try
                        {
                            if (!IsFinishing && dialog != null && dialog.IsShowing)
                            {
                                dialog?.Dismiss();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }

                        // Success means the response's ErrorCode string equals "OK", the enum name
                        // of HttpStatusCode.OK. Any other value, including null, takes the
                        // walkthrough path even though the call completed.
                        if (q.ResponseStatus.ErrorCode == HttpStatusCode.OK.ToString())
                        {
                            Intent mainActivity = new Intent(this, HomeTabBarActivityClass);
                            // fromBackground is inherited from the base and forwarded to the home
                            // activity as an extra.
                            mainActivity.PutExtra("fromBackground", fromBackground);

                            if (IsFromShareIntent())
                            {
                                // On this signed-in path ReceiveIntent gets false, unlike the true
                                // passed on the signed-out paths. It runs before the home activity
                                // starts, and Finish then closes this launcher.
                                ReceiveIntent(false);
                            }

                            StartActivity(mainActivity);
                            Finish();
                            return;
                        }
                        else
                        {
                            if (IsFromShareIntent())
                            {
                                ReceiveIntent(true);
                                return;
                            }

                            ShowWalkthrough();
                            return;
                        }
                    }, true, TaskContinuationOptions.OnlyOnRanToCompletion).Error(ex =>
                    {
                        // A failed or cancelled refresh is handled like having no session: the
                        // dialog is dismissed, then the share intent or the walkthrough is shown.
                        try
                        {
                            if (!IsFinishing && dialog != null && dialog.IsShowing)
                            {
                                dialog?.Dismiss();
                            }
                        }
                        catch (Exception ex2)
                        {
                            Logger.LogException(ex2);
                        }

                        //We need to ignore refresh and just try to login
                        if (IsFromShareIntent())
                        {
                            ReceiveIntent(true);
                            return;
                        }

                        ShowWalkthrough();
                    }, true, TaskContinuationOptions.NotOnRanToCompletion);
                }
                catch (Exception ex)
                {
                    // Catches only exceptions thrown while setting up the continuations; a failed
                    // refresh itself goes to the Error handler above.
                    Logger.LogException(ex);
                }
            });
        }
    }
}
