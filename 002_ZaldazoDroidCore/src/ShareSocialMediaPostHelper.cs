/*
 * Opens the system share chooser for plain-text messages. The two profile methods build a deep
 * link and a localized message and pass them to OpenShareSheet. The chooser reports the picked app
 * to SharePostIntentReciever through a broadcast.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text.Util;
using AndroidX.AppCompat.App;
namespace Zaldazo.Droid.Core
{
    public class ShareSocialMediaPostHelper
    {
        public const int ShareIntentRequestCode = 1001;

        public static void OpenShareSheet(Context ctx, string title, string shareLink, string message)
        {
            try
            {
                // Define the intent to send
                Intent sendIntent = new Intent();
                sendIntent.SetAction(Intent.ActionSend);
                sendIntent.SetType("text/plain");
                sendIntent.PutExtra(Intent.ExtraText, message);
                sendIntent.PutExtra(Intent.ExtraTitle, title);

                // When the user picks a target, the chooser fills in the chosen component and
                // sends this broadcast to SharePostIntentReciever. Mutable lets the system add
                // that extra, and UpdateCurrent replaces the extras of an existing pending intent
                // with the same request code.
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(ctx, ShareIntentRequestCode, new
                Intent(ctx, typeof(SharePostIntentReciever)), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);

                ((Activity)(AppCompatActivity)ctx).StartActivityForResult(Intent.CreateChooser(sendIntent, title, pendingIntent.IntentSender), ShareIntentRequestCode);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void ShareDoctorsProfileToSocialMeda(Context ctx, DoctorProfileViewModel viewModel, bool customerView)
        {
            try
            {
                string deepLink = BLL.GetDoctorsProfileDeepLink(viewModel.UserName);
                string profileName = Globalization.GetLocalizedDoctorName(viewModel.FirstName, viewModel.FirstName_ar, viewModel.LastName, viewModel.LastName_ar, viewModel.Id, viewModel.PrimarySpecialtyId, viewModel.DesignateAsDoctor);

                string shareMsg = string.Empty;
                // In customer view the template receives the deep link as {0} and the name as {1}.
                // Otherwise ShareProfileMessage is formatted with only the deep link, so any {1}
                // in that template throws FormatException, which is logged.
                if (customerView)
                {
                    string profileMessage = viewModel.DesignateAsDoctor ? Globalization.LocalizedString("ShareProfileMessage") : Globalization.LocalizedString("ShareProfileMessageNonDoctor");
                    shareMsg = string.Format(profileMessage, deepLink, profileName);
                }
                else
                {
                    shareMsg = string.Format(Globalization.LocalizedString("ShareProfileMessage"), deepLink);
                }

                OpenShareSheet(ctx, profileName, deepLink, shareMsg);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void ShareDoctorsColleagueProfileToSocialMedia(Context ctx, DoctorProfileViewModel viewModel)
        {
            try
            {
                string profileName = Globalization.GetLocalizedDoctorName(viewModel.FirstName, viewModel.FirstName_ar, viewModel.LastName, viewModel.LastName_ar, viewModel.Id, viewModel.PrimarySpecialtyId, viewModel.DesignateAsDoctor);
                string deepLink = BLL.GetDoctorsProfileDeepLink(viewModel.UserName);

                // Colleague-mode templates are chosen by DesignateAsDoctor and always receive the
                // deep link and the profile name.
                string profileMessage = viewModel.DesignateAsDoctor ? Globalization.LocalizedString("ShareProfileMessageColleageMode") : Globalization.LocalizedString("ShareNonDoctorProfileMessageColleageMode");
                string shareMsg = string.Format(profileMessage, deepLink, profileName);

                OpenShareSheet(ctx, profileName, deepLink, shareMsg);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
