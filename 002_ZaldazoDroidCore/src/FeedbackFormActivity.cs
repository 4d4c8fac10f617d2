/*
 * Collects a reason, an optional subject and required details, and submits them as a feedback
 * request. OnCreate deserializes the prepared request from the intent, adds receiver meta, builds
 * one radio button per reason title and hides labels whose text is missing. BtnSubmit_Click checks
 * the choice and the details, copies them into that same request object and sends it through BLL.
 * The screen closes after the success alert and keeps the form on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The shared form for complaints, abuse reports, problem reports and feedback. The caller
    /// passes the texts, the reason options ("RadioButtonTitles") and the prepared
    /// SubmitFeedbackRequest as JSON ("ViewModel"); the form fills in the chosen reason, the
    /// subject and the details and sends it.
    /// </summary>
    [Activity(Label = "FeedbackFormActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FeedbackFormActivity : BaseActivity
    {
        SubmitFeedbackRequest request;
        RadioGroup rgReasons;
        EditText etSubject;
        EditText etDetails;
        IList<string> reasonTitles;
        string successMessage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.feedback_form);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            Title = Intent.GetStringExtra("Title");

            // When the JSON gives no object an empty request is used, and Meta is created so the
            // receiver values below can be stored.
            request = ServiceStack.Text.JsonSerializer.DeserializeFromString<SubmitFeedbackRequest>(Intent.GetStringExtra("ViewModel")) ?? new SubmitFeedbackRequest();
            if (request.Meta == null)
                request.Meta = new Dictionary<string, string>();
            // Receiver country and tenant are added only when the intent carries a non-empty
            // value, and they replace any entry of the same key from the JSON.
            var receiverCountry = Intent.GetStringExtra("ReceiverCountry");
            if (!string.IsNullOrEmpty(receiverCountry))
                request.Meta["ReceiverCountry"] = receiverCountry;
            var receiverTenant = Intent.GetStringExtra("ReceiverTenant");
            if (!string.IsNullOrEmpty(receiverTenant))
                request.Meta["ReceiverTenant"] = receiverTenant;
            successMessage = Intent.GetStringExtra("SuccessMessage") ?? Globalization.LocalizedString("FeedbackSentMsg");

            var tvReason = FindViewById<TextView>(Resource.Id.tvReason);
            rgReasons = FindViewById<RadioGroup>(Resource.Id.rgReasons);
            var tvSubject = FindViewById<TextView>(Resource.Id.tvSubject);
            etSubject = FindViewById<EditText>(Resource.Id.etSubject);
            var tvDetailsLabel = FindViewById<TextView>(Resource.Id.tvDetailsLabel);
            etDetails = FindViewById<EditText>(Resource.Id.etDetails);
            var btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            var reason = Intent.GetStringExtra("Reason");
            // A missing list becomes empty, which hides the radio group and lets submit skip the
            // reason check.
            reasonTitles = Intent.GetStringArrayListExtra("RadioButtonTitles") ?? new List<string>();
            tvReason.Text = reason;
            tvReason.Visibility = string.IsNullOrEmpty(reason) ? ViewStates.Gone : ViewStates.Visible;
            rgReasons.Visibility = reasonTitles.Count == 0 ? ViewStates.Gone : ViewStates.Visible;
            for (int i = 0; i < reasonTitles.Count; i++)
            {
                // Ids start at 1 and are mapped back by subtracting one, so the second title gets
                // id 2 and index 1.
                var radioButton = new RadioButton(this) { Id = i + 1, Text = reasonTitles[i] };
                rgReasons.AddView(radioButton);
            }

            var subject = Intent.GetStringExtra("Subject");
            tvSubject.Text = subject;
            tvSubject.Visibility = string.IsNullOrEmpty(subject) ? ViewStates.Gone : ViewStates.Visible;
            // The subject field is shown only when its label is, so without a Subject extra the
            // title sent is empty.
            etSubject.Visibility = tvSubject.Visibility;
            tvDetailsLabel.Text = Intent.GetStringExtra("DetailsLabel");
            etDetails.Hint = Intent.GetStringExtra("DetailsHint");
            btnSubmit.Text = Globalization.LocalizedString("Submit");
            btnSubmit.Click += BtnSubmit_Click;
        }

        async void BtnSubmit_Click(object sender, EventArgs e)
        {
            UIHelpers.HideSoftKeyboard(this);
            // With no button checked, RadioGroup reports -1, which gives -2, and the range check
            // rejects it.
            var checkedIndex = rgReasons.CheckedRadioButtonId - 1;
            if (reasonTitles.Count > 0 && (checkedIndex < 0 || checkedIndex >= reasonTitles.Count))
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("SelectOption"));
                return;
            }
            // Details made only of whitespace trim to empty and are refused.
            var details = etDetails.Text?.Trim();
            if (string.IsNullOrEmpty(details))
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("GeneralReqVal"));
                return;
            }

            // FeedbackSubtype is the chosen title, or null when the form offered no options.
            request.FeedbackSubtype = reasonTitles.Count > 0 ? reasonTitles[checkedIndex] : null;
            request.Title = etSubject.Text?.Trim();
            request.Details = details;

            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            try
            {
                await BLL.SubmitFeedback(request);
                dialog?.Dismiss();
                Analytics.Track("Submitted " + request.FeedbackType);
                // The screen closes from the success alert's callback.
                DialogHelper.ShowAlert(this, successMessage, null, () => Finish());
            }
            catch (Exception ex)
            {
                // On failure the form stays filled, so the user can submit again with the same
                // request.
                dialog?.Dismiss();
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // The Up button behaves like Back.
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
