// Stand-in for the Mixpanel wrapper library (MixpanelDroid): MixPanelDelegate, which the app's Analytics uses
// from namespace Xamarin.Android, holds the MixpanelAPI instance for the project token and logs users in and
// out of it.
using System;
using Android.Content;
using Mixpanel.Android.MpMetrics;

namespace Xamarin.Android
{
    public class MixPanelDelegate
    {
        public MixPanelDelegate(Context context, string token)
        {
            Instance = MixpanelAPI.GetInstance(context, token);
        }

        public MixpanelAPI Instance { get; }

        /// <summary>Identifies events and the People profile with userId.</summary>
        public void LoginUser(string userId)
        {
            Instance?.Identify(userId);
        }

        /// <summary>Sends what is queued, then forgets the user.</summary>
        public void LogoutUser()
        {
            Instance?.Flush();
            Instance?.Reset();
        }
    }
}

namespace MixpanelDroid
{
    // The project imports this namespace but names none of its types; this type keeps it in the metadata.
    internal static class MixpanelDroidNamespace
    {
    }
}
