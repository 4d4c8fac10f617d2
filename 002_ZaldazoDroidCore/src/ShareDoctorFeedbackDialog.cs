/*
 * Shows a dialog that asks the user to share feedback about a profile. DesignationAsDoctor picks
 * the localized title and description text. The share button passes the stored name, link and
 * message to ShareSocialMediaPostHelper.OpenShareSheet and then closes the dialog. The other
 * button runs the caller's dismiss callback before closing.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;


namespace Zaldazo.Droid.Core
{
    public class ShareDoctorFeedbackDialog : Dialog
    {
        private Context ctx;

        string ReviewMsg;

        string DocName;
        bool DesignationAsDoctor;
        string ShareLink;
        string ShareMessage;
        Action DissmissAnalyticsAction;

        public ShareDoctorFeedbackDialog(Context _ctx, string _docname, string _sharelink, string _sharemsg, bool _designateAsDoctor, Action _dissmissAnalyticsAction) : base(_ctx)
        {
            ctx = _ctx;
            DocName = _docname;
            DesignationAsDoctor = _designateAsDoctor;
            ShareLink = _sharelink;
            ShareMessage = _sharemsg;
            DissmissAnalyticsAction = _dissmissAnalyticsAction;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                // The no-title feature is requested before SetContentView because window features
                // can't be requested after content is added.
                RequestWindowFeature((int)WindowFeatures.NoTitle);

                SetContentView(Resource.Layout.share_review_layout);

                // Title
                FindViewById<TextView>(Resource.Id.dialog_title).Text = DesignationAsDoctor ? Globalization.LocalizedString("ShareDoctorFeedbackPopupTitle") : Globalization.LocalizedString("ShareProviderFeedbackPopupTitle");

                // Description
                FindViewById<TextView>(Resource.Id.dialog_description).Text = DesignationAsDoctor ? Globalization.LocalizedString("ShareDoctorFeedbackPoupMsg") : Globalization.LocalizedString("ShareProviderFeedbackPoupMsg");

                // Share button
                Button shareButton = FindViewById<Button>(Resource.Id.dialog_share_button);
                shareButton.Text = Globalization.LocalizedString("ShareFeedbackPopupShareBtn");
                // Removing each handler before adding it keeps a single subscription if OnCreate
                // runs again on the same dialog.
                shareButton.Click -= ShareButton_Click;
                shareButton.Click += ShareButton_Click;

                // Dismiss button
                Button DismissButton = FindViewById<Button>(Resource.Id.dialog_cancel_button);
                DismissButton.Text = Globalization.LocalizedString("ShareFeedbackPupupNoThanksBtn");
                DismissButton.Click -= DismissButton_Click;
                DismissButton.Click += DismissButton_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void ShareButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes only if the share sheet opened without throwing. On failure,
                // the exception is logged and the dialog stays open.
                ShareSocialMediaPostHelper.OpenShareSheet(ctx, DocName, ShareLink, ShareMessage);
                Dismiss();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void DismissButton_Click(object sender, EventArgs e)
        {
            // The callback is optional and runs before the dialog is dismissed.
            DissmissAnalyticsAction?.Invoke();
            Dismiss();
        }
    }
}
