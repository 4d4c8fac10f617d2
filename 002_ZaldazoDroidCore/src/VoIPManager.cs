using System;
using System.Collections.Generic;
using Android.App;
using Google.Android.Material.FloatingActionButton;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Holds the app's one Twilio phone and the voice-call state shared by the call screens.
    /// </summary>
    public static class VoIPManager
    {
        public static TwilioPhone SharedPhone { get; private set; }

        /// <summary>
        /// Read by the phone when it initializes.
        /// </summary>
        public static bool isContactCenterAgent { get; set; }

        /// <summary>
        /// True while a re-initialization is running; cleared when it reports back.
        /// </summary>
        public static bool InRetrialMode { get; set; }

        public static bool IsUserInVoiceCall { get; set; }

        /// <summary>
        /// Call action buttons shown on screens during a call; hidden and cleared on disconnect.
        /// </summary>
        public static List<FloatingActionButton> addedActionButtonsList { get; } = new List<FloatingActionButton>();

        /// <summary>
        /// Starts the shared phone again from scratch; callback gets whether the phone is ready.
        /// </summary>
        public static void ReInitializeTwilioInstance(Activity ownerActivity, Action<bool> callback)
        {
            try
            {
                InRetrialMode = true;
                if (SharedPhone == null)
                {
                    SharedPhone = new TwilioPhone();
                }
                SharedPhone.Initialize(ownerActivity, ownerActivity.ApplicationContext, true, callback);
            }
            catch (Exception ex)
            {
                InRetrialMode = false;
                Logger.LogException(ex);
                callback?.Invoke(false);
            }
        }
    }
}
