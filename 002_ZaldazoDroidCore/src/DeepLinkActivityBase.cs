using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Trampoline activity. It records a link target, tells the application, then finishes at once
    /// instead of staying on the back stack.
    /// </summary>
    public class DeepLinkActivityBase : Activity
    {
        protected string AppType;

        private bool intentHasPushNotificationDeepLink = false;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                //do business
                CheckUrlSchemeDeepLinks();
                // This runs even when no route was found. The argument is always null here.
                MainApplicationBase.App.OnDeepLinkBroadcastReceived(null);
                //redirect to main - since this is not the task root but a standalone activity
                Finish();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Only swaps the stored intent. Nothing is parsed here because this activity finishes in
        /// OnCreate.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            //the activity will try to simulate a fresh start - that means there is no need to check sticky push notifications.
            Intent = intent;
        }

        protected void CheckUrlSchemeDeepLinks()
        {
            string currentEntity = string.Empty;
            string currentEntityId = string.Empty;

            // Only VIEW intents are read. Any other action leaves the pending deep link item
            // untouched.
            if (Intent.Action == Intent.ActionView)
            {
                //get app link data
                var data = Intent.Data;
                if (data != null)
                {
                    // A path "/doctor/42" splits into "", "doctor", "42", giving exactly three
                    // parts. "/a" or "/a/b/c" sets no item.
                    var uriParts = data.Path.Split('/');
                    if (uriParts.Length == 3)
                    {
                        currentEntity = uriParts[1];
                        currentEntityId = uriParts[2];
                        // Both segments must be non-empty. A trailing slash such as "/doctor/"
                        // yields an empty id and is ignored.
                        if (!String.IsNullOrEmpty(currentEntityId) && !string.IsNullOrEmpty(currentEntity))
                        {
                            // deeplink route found - parse the data to navigate to.
                            MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem { ItemEntity = currentEntity, ItemId = currentEntityId };
                        }
                    }
                }
            }

        }
    }
}
