/*
 * Shows the mobile number the customer earns Qitaf points with, and lets them link a new one or
 * unlink the current one. OnCreate binds the views, wires both buttons to SaveMobileNumber with a
 * remove flag, and calls LoadMobileNumber. LoadMobileNumber fetches the number from the server and
 * hands it to BindMobileNumber. After a save or removal the server accepts, the field is cleared
 * and the number is fetched again, so the screen shows what the server holds rather than what was
 * typed.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// The number-entry screen after the Qitaf link page: shows the mobile number the customer
    /// earns Qitaf points with, saves a new one or removes it.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class QitafEarnPointsSubscriptionActivity : BaseActivity
    {
        TextView tvCurrentMobileNumber;
        EditText etMobileNo;
        Button btnSaveMobileNumber;
        Button btnRemoveMobileNumber;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_qitaf_earn_points);
            Title = Globalization.LocalizedString("QitafNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            tvCurrentMobileNumber = FindViewById<TextView>(Resource.Id.tvCurrentMobileNumber);
            etMobileNo = FindViewById<EditText>(Resource.Id.etMobileNo);
            btnSaveMobileNumber = FindViewById<Button>(Resource.Id.btnSaveMobileNumber);
            btnRemoveMobileNumber = FindViewById<Button>(Resource.Id.btnRemoveMobileNumber);

            // Gives the field a phone-number keyboard.
            etMobileNo.InputType = InputTypes.ClassPhone;
            // Both buttons share one request path; the flag decides whether the typed number is
            // sent or a removal is requested.
            btnSaveMobileNumber.Click += (sender, e) => SaveMobileNumber(false);
            btnRemoveMobileNumber.Click += (sender, e) => SaveMobileNumber(true);

            LoadMobileNumber();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The in-app message context is set before each display, so messages for this page can
            // show on every resume.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.QitafLinkPageOnLaunch.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        void LoadMobileNumber()
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"));
            BLL.GetQitafPointsSubscriberMobileNumber(new QitafPointsSubscriberMobileNumberRequest())
                .Success(q =>
                {
                    // The progress dialog is dismissed on both outcomes; the null-conditional
                    // allows Show to return no dialog.
                    dialog?.Dismiss();
                    // A null response binds as if no number were linked.
                    BindMobileNumber(q?.MobileNumber);
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        /// <summary>
        /// With no linked number the remove button is hidden.
        /// </summary>
        void BindMobileNumber(string mobileNumber)
        {
            // Null and empty strings both count as not linked.
            var linked = !mobileNumber.IsNullOrEmpty();
            tvCurrentMobileNumber.Text = linked ? mobileNumber : Globalization.LocalizedString("QitafNoLinkedMobileNumber");
            btnRemoveMobileNumber.Visibility = linked ? ViewStates.Visible : ViewStates.Gone;
        }

        void SaveMobileNumber(bool remove)
        {
            var mobileNumber = etMobileNo.Text?.Trim();
            // A removal needs no typed number. Only a save with a field that is empty after
            // trimming is stopped before any request is sent.
            if (!remove && mobileNumber.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustEnterMobileNumber"));
                return;
            }

            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"));
            // On removal the number is sent as null with IsRemoved true, whatever the field holds.
            BLL.AddMobileNumberForEarn(new UpdateCustomerMobileNumberForEarnRequest { MobileNumber = remove ? null : mobileNumber, IsRemoved = remove })
                .Success(q =>
                {
                    dialog?.Dismiss();
                    // A false Result is a refusal from the server; its ErrorMsg is shown as given,
                    // and the typed number stays in the field so it can be corrected.
                    if (q.Result)
                    {
                        Analytics.Track(remove ? "Removed Qitaf Mobile Number" : "Linked Qitaf Mobile Number");
                        etMobileNo.Text = string.Empty;
                        // The number is fetched again instead of binding the typed text, so the
                        // label reflects the server's copy.
                        LoadMobileNumber();
                    }
                    else
                    {
                        DialogHelper.ShowErrorAlert(this, null, q.ErrorMsg);
                    }
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }
    }
}
