/*
 * Static wrapper around the Intercom Android SDK covering setup, identity, locale, push, launcher
 * visibility and event logging. Each method does nothing unless BLL.isUserApp is true, and logs
 * any exception instead of passing it on. Expected order: IntializeSdk once with the Application,
 * then LoginUser after sign-in, which also logs out any previous user and pushes the active
 * locale, and LogoutUser on sign-out. Launcher visibility also depends on a remote config flag
 * read through FeaturesRemoteConfigurationService.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using IO.Intercom.Android;
using IO.Intercom.Android.Identity;
using Android.Runtime;
using IO.Intercom.Android.Push;

namespace Zaldazo.Droid.Core
{
    public class IntercomDelegate
    {
        /// <summary>
        /// One push client shared by every static call, created when the type is first used.
        /// </summary>
        static IntercomPushClient pushClient = new IntercomPushClient();

        public IntercomDelegate() { }

        public static void IntializeSdk(Android.App.Application app, string apiKey, string appId)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                IO.Intercom.Android.Intercom.Initialize(app, apiKey, appId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void LoginUser(string userId, string email)
        {

            try
            {
                if (!BLL.isUserApp)
                    return;
                
                // Logging out first keeps a previously identified user's session from carrying
                // into the new registration.
                LogoutUser();

                Registration registration = Registration.Create().WithUserId(userId);
            
                // Email is attached only when non-empty, so users without one register by id
                // alone.
                if (!string.IsNullOrEmpty(email))
                    registration.WithEmail(email);

                IO.Intercom.Android.Intercom.Client().RegisterIdentifiedUser(registration);
                
                // Sends the app's active locale right after registration so Intercom uses the same
                // language.
                UpdateIntercomLocale();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void UpdateUserProfileName(string name)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                // Name and language go in one update, so renaming also refreshes the locale.
                UserAttributes userAttributes = new UserAttributes.Builder().WithName(name)
                                                                            .WithLanguageOverride(Globalization.ActiveLocaleId)                                                       
                                                                            .Build();
                IO.Intercom.Android.Intercom.Client().UpdateUser(userAttributes);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void UpdateIntercomLocale()
        {
            try
            {
                if (!BLL.isUserApp)
                    return;

                UserAttributes userAttributes = new UserAttributes.Builder().WithLanguageOverride(Globalization.ActiveLocaleId).Build();
                IO.Intercom.Android.Intercom.Client().UpdateUser(userAttributes);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void LogoutUser()
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                IO.Intercom.Android.Intercom.Client().Logout();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void SetupPushToken(Android.App.Application app, string token)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                pushClient?.SendTokenToIntercom(app, token);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static bool HandleIfIntercomPush(Android.App.Application app, IDictionary<string, string> data)
        {
            try
            {
                if (!BLL.isUserApp)
                    return false;
                
                // The nullable result from ?. counts as an Intercom push only when it has a value
                // and that value is true.
                bool? isIntercomPush = pushClient?.IsIntercomPush(data);

                if (isIntercomPush.HasValue && isIntercomPush.Value)
                {
                    pushClient?.HandlePush(app, data);
                    // True tells the caller Intercom has handled the message. Non-user apps, other
                    // messages and errors all return false.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }


        /// <summary>
        /// async void, so callers cannot await it; errors are caught here. The remote flag gates
        /// both showing and hiding: when it is false, neither padding nor visibility changes, so a
        /// request to hide leaves the launcher as it was.
        /// </summary>
        public static async void ShowIntercomLauncher(bool visible)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                var result = await FeaturesRemoteConfigurationService.Instance?.GetAsync<bool>(FeaturesRemoteConfigurationService.INTERCOM_LAUNCHER_VISIBILE);
            
                if (result)
                {
                    IO.Intercom.Android.Intercom.Visibility visibility = visible? IO.Intercom.Android.Intercom.Visible: IO.Intercom.Android.Intercom.Gone;
                  
                    // Converts 80 dp to pixels to lift the launcher that far from the bottom edge.
                    IO.Intercom.Android.Intercom.Client().SetBottomPadding(AndroidUtilities.Dp(80));
               
                    IO.Intercom.Android.Intercom.Client().SetLauncherVisibility(visibility);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Shows or hides the intercom launcher by posting the update to the main looper
        /// </summary>
        /// <param name="visible">Whether the launcher should be visible</param>
        public static void ShowIntercomLauncherOnRefresh(bool visible)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                // Posting to the main looper makes the SDK UI calls start on the UI thread,
                // whatever thread calls this.
                new Handler(Looper.MainLooper).Post(new Java.Lang.Runnable(() => { ShowIntercomLauncher(visible); }));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        public static void LogEvent(string eventName, IDictionary<string, object> metaData = null)
        {
            try
            {
                if (!BLL.isUserApp)
                    return;
                
                // A null metadata map uses the single-argument overload.
                if (metaData == null)
                    IO.Intercom.Android.Intercom.Client().LogEvent(eventName);
                else
                    IO.Intercom.Android.Intercom.Client().LogEvent(eventName, metaData);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
