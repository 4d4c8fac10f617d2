/*
 * Collects a rating for a consultation. The user picks one of three radio buttons and may add a
 * review, and the submit handler sends both to the backend, records analytics, and then either
 * offers to share the praise or shows a success alert and closes. Identifiers and display values
 * arrive as intent extras in OnCreate and are read back by the submit handler and the analytics
 * helpers. A good rating opens a share dialog. Its dismiss callback and the static share-receiver
 * event each report analytics. The activity finishes when that dialog is dismissed, or when the
 * share activity returns a result, after which an in-app review is attempted.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid;
using Android.Content;
using ServiceStack;
using Android.Views;
using Android.Content.PM;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using static Zaldazo.Droid.Core.Analytics;

namespace Zaldazo.UserApp.Droid
{
    [Activity(Theme = "@style/ZaldazoActivityDialogThemeWithTitle")]
    public class ConsultationRatingFormActivity : AppCompatActivity
    {
        /// <summary>
        /// Holds -1 when the extra is absent, and the submit handler refuses to send while it stays
        /// -1.
        /// </summary>
        public int ConsultationId { get; set; }
        public int DocId { get; set; }  //doc user id
        public string DocName { get; set; }
        public string DocUserName { get; set; }
        /// <summary>
        /// Chooses between doctor and provider wording for the headings and the share text. It is
        /// true when the extra is missing.
        /// </summary>
        public bool DesignationAsDoctor { get; set; }
        public string DocTenantCountryName { get; set; }
        public string DocCountryName { get; set; }

        TextView tvHeaderTitle;
        RadioGroup radioButtonsGroup;
        TextView tvReviewLabel;
        EditText etReviewValue;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ConsultationRatingForm_View);

            tvHeaderTitle = FindViewById<TextView>(Resource.Id.tvHeaderTitle);
            radioButtonsGroup = FindViewById<RadioGroup>(Resource.Id.radioButtonsGroup);
            tvReviewLabel = FindViewById<TextView>(Resource.Id.tvReviewLabel);
            etReviewValue = FindViewById<EditText>(Resource.Id.etReviewValue);

            this.Title = Globalization.LocalizedString("RatingNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);

            // Extras are read once here. A missing id gives -1 and a missing string gives null,
            // which then flows into the analytics attributes and the share text.
            ConsultationId = Intent.GetIntExtra("ConsultationId", -1);
            DocId = Intent.GetIntExtra("DocId", -1);
            DocName = Intent.GetStringExtra("DocName");
            DocUserName = Intent.GetStringExtra("DocUserName");
            DesignationAsDoctor = Intent.GetBooleanExtra("DesignationAsDoctor", true);
            DocCountryName = Intent.GetStringExtra("DocCountryName");

            tvHeaderTitle.Text = (DesignationAsDoctor) ? Globalization.LocalizedString("DoctorRatingAskUserMsg") : Globalization.LocalizedString("ProviderRatingAskUserMsg");
            tvReviewLabel.Text = (DesignationAsDoctor) ? Globalization.LocalizedString("DoctorRatingReviewLbl") : Globalization.LocalizedString("ProviderRatingReviewLbl");

            ((TextView)etReviewValue).SetLines(1);
            ((TextView)etReviewValue).SetMinLines(1);
            ((TextView)etReviewValue).SetMaxLines(6);

        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so coming back from the share flow sets the in-app context
            // again and requests another message for this activity.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.DiscardChat.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        /// <summary>
        /// Returns the label of the checked radio button, or an empty string when none is checked
        /// (CheckedRadioButtonId is -1). The id is turned into a child index, and the child is
        /// fetched by that index.
        /// </summary>
        string GetSelectedButtonText()
        {
            if (radioButtonsGroup.CheckedRadioButtonId != -1)
            {
                int id = radioButtonsGroup.CheckedRadioButtonId;
                View radioButton = radioButtonsGroup.FindViewById(id);
                int radioId = radioButtonsGroup.IndexOfChild(radioButton);
                RadioButton btn = (RadioButton)radioButtonsGroup.GetChildAt(radioId);
                return btn.Text;
            }

            return string.Empty;
        }
        /// <summary>
        /// Export exposes the method to Java under this name, so a click handler declared by name
        /// can reach it. Renaming either side breaks the link.
        /// </summary>
        [Export("btnSubmitClicked")]
        public void btnSubmitClicked(View sender)
        {
          
            //validate
            if (ConsultationId == -1)
            {
                // An id of -1 means the extra never arrived. The user sees a generic error and the
                // case is logged, and nothing is sent.
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("GeneralReqVal"));
                Logger.LogException(new Exception("Invalid ConsultationId in RateViewController. Value=" + ConsultationId.ToString()));

                return;
            }

            string Rating = string.Empty;

            // With nothing checked, the lookup finds no view and IndexOfChild returns -1, which
            // falls through to the else branch below.
            var radioButton = radioButtonsGroup.FindViewById(radioButtonsGroup.CheckedRadioButtonId);
            int checkedRadioButtonIndex = radioButtonsGroup.IndexOfChild(radioButton);

            // The rating string comes from the button's position, not its text: child 0 sends
            // Good, 1 sends Ok and 2 sends Bad. Reordering the buttons in the layout changes what
            // is sent.
            if (checkedRadioButtonIndex == 0)
            {
                Rating = "Good";
            }
            else if (checkedRadioButtonIndex == 1)
            {
                Rating = "Ok";
            }
            else if (checkedRadioButtonIndex == 2)
            {
                Rating = "Bad";
            }
            else
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("RatingReqVal"));
                return;
            }

            // The review is trimmed and capped at 1000 characters; for example, a 1200-character
            // review is sent as its first 1000.
            string Review = etReviewValue.Text.Trim();
            if (Review.Length > 1000)
            {
                Review = Review.Substring(0, 1000);
            }

            // The progress hud is shown before the request and dismissed in both the success and
            // the error path.
            var dialog = ProgressHud.Show(this);;
            // Both callbacks marshal back with RunOnUiThread before touching views, dialogs or
            // Finish.
            BLL.UpdateConsultationState(ConsultationId, string.Empty, -1, true, Rating, Review)
            .Success(v =>
            {
                RunOnUiThread(() =>
                {
                    var eventName = "Rated Consultation";
                    var eventAttributes = new  Dictionary<string, object>
                    {
                        {"Consult Id", ConsultationId},
                        {"Doc Name", DocName},
                        {"Doc Id", DocId},
                        {"Originator Id", AppPreferencesHelper.GetInt("UserId")},
                        {"Rating", Rating},
                        {"Doctor Tenant", DocTenantCountryName},
                        {"Doctor Country", DocCountryName} 
                    };
                    Analytics.Track(eventName, eventAttributes);
                    // A second event is sent only when a non-empty review was written, and it
                    // carries the same attributes as the rating event.
                    if(!Review.IsNullOrEmpty())
                    {
                       var eventReviewName = "Recommended Doctor";
                       var eventReviewAttributes = new  Dictionary<string, object>
                       {
                           {"Consult Id", ConsultationId},
                           {"Doc Name", DocName},
                           {"Doc Id", DocId},
                           {"Originator Id", AppPreferencesHelper.GetInt("UserId")},
                           {"Rating", Rating},
                           {"Doctor Tenant", DocTenantCountryName},
                           {"Doctor Country", DocCountryName} 
                       };
                       Analytics.Track(eventReviewName, eventReviewAttributes);
                    }
                    
                    dialog?.Dismiss();

                    // The index captured before the request decides the follow-up. Good leads to
                    // the share dialog, while Ok and Bad lead to a plain success alert that
                    // finishes the activity.
                    if (checkedRadioButtonIndex == 0)
                    {
                        try
                        {
                            // A failure while building the link or the dialog is only logged, and
                            // the activity stays open with no further dialog.
                            var deepLink = BLL.GetDoctorsProfileDeepLink(this.DocUserName);

                            var title = DesignationAsDoctor ? Globalization.LocalizedString("ShareDoctorFeedback") : Globalization.LocalizedString("ShareTherapistFeedback");
                            // The localized title is a format string: slot 0 receives the deep
                            // link and slot 1 the doctor name.
                            var sharePostContent = string.Format(title, deepLink, DocName);

                            // Removing before adding keeps exactly one subscription of this
                            // handler on the static event, even if a submit succeeds more than
                            // once.
                            SharePostIntentReciever.MyCallbackEvent -= new SharePostIntentReciever.MyCallbackDelegate(ShareReviewAnalytics);
                            SharePostIntentReciever.MyCallbackEvent += new SharePostIntentReciever.MyCallbackDelegate(ShareReviewAnalytics);

                            // The dialog gets DismissReviewAnalytics as its dismiss callback,
                            // which tracks the dismissal and finishes the activity.
                            new ShareDoctorFeedbackDialog(this, DocName, deepLink, sharePostContent,
                                                          DesignationAsDoctor,
                                                          DismissReviewAnalytics).Show();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }
                    else
                    {
                        // The activity is finished from the alert's callback rather than right
                        // away.
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("RatingSuccessMsg"), null, () =>
                        {
                            this.Finish();
                        });
                    }
                });
            })
            .Error(ex =>
            {
                RunOnUiThread(() =>
                {
                    dialog?.Dismiss();

                    // The form stays open after the error alert, so the user can submit again.
                    var errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), errorMsg);
                });
            });
        }

        [Export("btnCancelClicked")]
        public void btnCancelClicked(View sender)
        {
            // Closes the form without sending anything.
            this.Finish();
        }

        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            // The same locale override as ClinicHomeDialogActivity, applied only on API 21 to 25.
            if ((int)Build.VERSION.SdkInt >= 21 && (int)Build.VERSION.SdkInt <= 25)
            {
                Java.Util.Locale temp_locale = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(temp_locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            var lang = Globalization.ActiveLocaleId;
            var context = Globalization.ChangeLang(this, @base, lang);
            base.AttachBaseContext(context);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The delegate built here is equal to the one added in the submit handler, so this
            // removes it. The static event then no longer references this activity.
            SharePostIntentReciever.MyCallbackEvent -= new SharePostIntentReciever.MyCallbackDelegate(ShareReviewAnalytics);
        }

        private void DismissReviewAnalytics()
        {
            var eventName = "Dismissed Review Sharing ";
            var eventAttributes = new  Dictionary<string, object>
            {
                {"Consult Id", ConsultationId},
                {"Doc Name", DocName},
                {"Doc Id", DocId},
                {"Originator Id", AppPreferencesHelper.GetInt("UserId")},
                {"Doctor Tenant", DocTenantCountryName},
                {"Doctor Country", DocCountryName} 
            };
            Analytics.Track(eventName, eventAttributes);
            // Finishing here means that dismissing the share dialog also closes the rating screen.
            this.Finish();
        }
        /// <summary>
        /// Called through the static share-receiver event with the channel the user picked. It only
        /// tracks the share and does not finish the activity.
        /// </summary>
        private void ShareReviewAnalytics(string socialMediaChannel)
        {
            var eventName = "Shared Review";
            var eventAttributes = new  Dictionary<string, object>
            {
                {"Consult Id", ConsultationId},
                {"Doc Name", DocName},
                {"Doc Id", DocId},
                {"Originator Id", AppPreferencesHelper.GetInt("UserId")},
                {"Doctor Tenant", DocTenantCountryName},
                {"Doctor Country", DocCountryName},
                {"Social Media Channel", socialMediaChannel}
            };
            Analytics.Track(eventName, eventAttributes);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Returning from the share request ends the screen whatever the result code. An in-app
            // review prompt is then attempted, and a failure there is only logged.
            if (requestCode == ShareSocialMediaPostHelper.ShareIntentRequestCode)
           {
                this.Finish();

                try {
                    Zaldazo.Droid.Core.Helpers.InAppReview.LaunchReview();
                } catch (Exception ex) {
                    Logger.LogException(ex);
                }
           }
        }

    }
}
