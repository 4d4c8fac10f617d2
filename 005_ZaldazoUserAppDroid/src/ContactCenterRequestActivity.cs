/*
 * Follows an instant consultation request from submission until a doctor takes it, it times out,
 * or the user cancels it. OnCreate reads the mode extras and calls CheckContactCenterOperational,
 * which stores the time-out and closes the screen if no requests are accepted. In pre-paid mode,
 * SubmitClicked first opens the checkout, and OnActivityResult sends the request with the returned
 * order item. Both paths end in OnRequestQueued, which stores requestId and taskSid and starts a
 * one-shot timer. SignalTimeout and CancelRequest both read these, and each clears requestId, so
 * only one of them reports a given request to the server.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Timer = System.Threading.Timer;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The any-time (instant) consultation request: the user describes the case and whom it is
    /// for, and the request goes to the contact center, whose doctor then opens the consultation.
    /// Subscribers send a call-back request; in pre-paid mode (extras "isPrePaidMode" and
    /// "ProductId") the product is bought first through the checkout and its order item goes with
    /// the request. A request that no doctor takes within the contact center's time-out is
    /// reported as timed out; a waiting request can be cancelled.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactCenterRequestActivity : BaseActivity
    {
        /// <summary>
        /// Identifies the checkout result in OnActivityResult.
        /// </summary>
        const int PrePaidCheckoutRequestCode = 301;

        bool isPrePaidMode;
        int productId;

        /// <summary>
        /// This stays 0 until the operational check succeeds; a value of 0 or less means no
        /// time-out timer is started.
        /// </summary>
        int taskTimeoutInSeconds;
        /// <summary>
        /// A value of 0 means no request is waiting. OnRequestQueued sets it, and a time-out or a
        /// successful cancel clears it.
        /// </summary>
        int requestId;
        string taskSid;
        /// <summary>
        /// System.Threading.Timer fires on a pool thread, so its callback moves to the UI thread
        /// through RunOnUiThread.
        /// </summary>
        Timer timeoutTimer;

        EditText etCaseBrief;
        RadioGroup rgPatient;
        Button btnSubmitRequest;
        LinearLayout requestStatusContainer;
        TextView tvRequestStatus;
        Button btnCancelRequest;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.contact_center_request_activity);
            Title = Globalization.LocalizedString("ContactCenterRequestNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            isPrePaidMode = Intent.GetBooleanExtra("isPrePaidMode", false);
            productId = Intent.GetIntExtra("ProductId", 0);

            etCaseBrief = FindViewById<EditText>(Resource.Id.etCaseBrief);
            rgPatient = FindViewById<RadioGroup>(Resource.Id.rgPatient);
            btnSubmitRequest = FindViewById<Button>(Resource.Id.btnSubmitRequest);
            requestStatusContainer = FindViewById<LinearLayout>(Resource.Id.requestStatusContainer);
            tvRequestStatus = FindViewById<TextView>(Resource.Id.tvRequestStatus);
            btnCancelRequest = FindViewById<Button>(Resource.Id.btnCancelRequest);

            // The consultation is for the signed-in user unless changed.
            rgPatient.Check(Resource.Id.rbForMe);
            // The waiting state stays hidden until a request is queued.
            requestStatusContainer.Visibility = ViewStates.Gone;
            btnSubmitRequest.Click += (sender, e) => SubmitClicked();
            btnCancelRequest.Click += (sender, e) => CancelRequest();

            Analytics.Track("Viewed Contact Center Request", new Dictionary<string, object> { { "PrePaid", isPrePaidMode }, { "Product Id", productId } });

            CheckContactCenterOperational();
        }

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ContactCenterRequest.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        protected override void OnDestroy()
        {
            // The timer is disposed so it cannot fire after the activity is gone.
            StopTimeoutTimer();
            base.OnDestroy();
        }

        /// <summary>
        /// When the contact center takes no new requests, its message (in the app language) is
        /// shown and the screen closes.
        /// </summary>
        void CheckContactCenterOperational()
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            BLL.isContactCenterOperational()
                .Success(q =>
                {
                    dialog?.Dismiss();
                    // The time-out is kept even when requests are accepted; OnRequestQueued needs
                    // it later.
                    taskTimeoutInSeconds = q.CCTaskTimeoutInSeconds;
                    if (!q.isCCAcceptingNewRequests)
                    {
                        // The message comes in the Arabic or English version to match the app
                        // language.
                        var message = Globalization.isArabic ? q.CCNotAcceptingNewRequestsMessage_ar : q.CCNotAcceptingNewRequestsMessage_en;
                        DialogHelper.ShowAlert(this, null, message, () => Finish());
                    }
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => Finish());
                });
        }

        void SubmitClicked()
        {
            // A brief made only of whitespace is rejected like an empty one.
            if (etCaseBrief.Text.IsNullOrEmpty() || etCaseBrief.Text.Trim().Length == 0)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("MustEnterCaseBrief"));
                return;
            }

            if (isPrePaidMode)
            {
                // The product is paid for first; the request follows with the order item.
                var checkout = new Intent(this, typeof(ProductCheckoutActivity));
                checkout.PutExtra("ProductId", productId);
                // Returning here means nothing is sent until the checkout reports back.
                StartActivityForResult(checkout, PrePaidCheckoutRequestCode);
                return;
            }

            SendCallBackRequest();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A checkout that ends without Ok sends nothing, and the form stays editable.
            if (requestCode == PrePaidCheckoutRequestCode && resultCode == Result.Ok)
            {
                // Missing data or a missing extra gives 0, which SendPrePaidRequest sends as a
                // null OrderItemId.
                SendPrePaidRequest(data?.GetIntExtra("OrderItemId", 0) ?? 0);
            }
        }

        /// <summary>
        /// Any selection other than "someone else", including no selection, counts as consulting
        /// for the user.
        /// </summary>
        bool ConsultForSameUser => rgPatient.CheckedRadioButtonId != Resource.Id.rbForSomeoneElse;

        void SendCallBackRequest()
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true, false);
            // This request and the pre-paid one carry the same user and case fields; only the
            // endpoint and the OrderItemId differ.
            BLL.InsertNewCallBackRequest(new CallMeBackRequest
            {
                UserId = CurrentUser.UserId,
                UserName = CurrentUser.UserName,
                FullName = CurrentUser.FullName_en,
                FullName_ar = CurrentUser.FullName_ar,
                UserTenant = CurrentUser.TenantName_en,
                ProfilePic = CurrentUser.ProfilePic,
                CaseBriefDescription = etCaseBrief.Text.Trim(),
                ConsultForSameUser = ConsultForSameUser,
                Created = DateTime.UtcNow,
                UserCulture = Globalization.ActiveLocaleId,
                OrganizationId = (int)CurrentUser.OrganizationId,
                ClientId = BLL.appID
            })
            .Success(q =>
            {
                dialog?.Dismiss();
                OnRequestQueued(q.RequestId, q.TaskSid);
            })
            .Error(ex =>
            {
                dialog?.Dismiss();
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        void SendPrePaidRequest(int orderItemId)
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true, false);
            BLL.InsertNewPrePaidInstantConsultRequest(new PrepaidInstantConsultRequest
            {
                UserId = CurrentUser.UserId,
                UserName = CurrentUser.UserName,
                FullName = CurrentUser.FullName_en,
                FullName_ar = CurrentUser.FullName_ar,
                UserTenant = CurrentUser.TenantName_en,
                ProfilePic = CurrentUser.ProfilePic,
                CaseBriefDescription = etCaseBrief.Text.Trim(),
                ConsultForSameUser = ConsultForSameUser,
                Created = DateTime.UtcNow,
                UserCulture = Globalization.ActiveLocaleId,
                OrderItemId = orderItemId == 0 ? (int?)null : orderItemId,
                OrganizationId = (int)CurrentUser.OrganizationId,
                ClientId = BLL.appID
            })
            .Success(q =>
            {
                dialog?.Dismiss();
                OnRequestQueued(q.RequestId, q.TaskSid);
            })
            .Error(ex =>
            {
                dialog?.Dismiss();
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        /// <summary>
        /// The request waits for a doctor: the form is replaced by the waiting state, and the
        /// time-out starts when the contact center gave one.
        /// </summary>
        void OnRequestQueued(int requestId, string taskSid)
        {
            this.requestId = requestId;
            this.taskSid = taskSid;

            Analytics.Track("Requested Contact Center Consultation", new Dictionary<string, object> { { "PrePaid", isPrePaidMode }, { "Request Id", requestId } });

            btnSubmitRequest.Visibility = ViewStates.Gone;
            etCaseBrief.Enabled = false;
            requestStatusContainer.Visibility = ViewStates.Visible;
            tvRequestStatus.Text = Globalization.LocalizedString("ContactCenterRequestWaiting");

            if (taskTimeoutInSeconds > 0)
            {
                // The period is Infinite, so the timer fires once. For example, a time-out of 120
                // seconds gives a due time of 120000 ms.
                timeoutTimer = new Timer(state => RunOnUiThread(SignalTimeout), null, taskTimeoutInSeconds * 1000, Timeout.Infinite);
            }
        }

        void StopTimeoutTimer()
        {
            timeoutTimer?.Dispose();
            timeoutTimer = null;
        }

        void SignalTimeout()
        {
            // Stopping first disposes the timer before anything else runs.
            StopTimeoutTimer();
            // A request that was already cancelled or timed out is not reported again.
            if (requestId == 0)
                return;

            var id = requestId;
            var sid = taskSid;
            // requestId is cleared before the server call, so a later cancel only closes the
            // screen instead of cancelling the same request.
            requestId = 0;

            Action showTimedOut = () =>
            {
                tvRequestStatus.Text = Globalization.LocalizedString("ContactCenterRequestTimedOut");
                btnCancelRequest.Visibility = ViewStates.Gone;
            };

            // Each mode has its own endpoint. The timed-out text appears only after the server
            // confirms; a failure is only logged, and the waiting text stays.
            if (isPrePaidMode)
                BLL.PrePaidInstantConsultSignalRequestTimeout(id, sid).Success(q => showTimedOut()).Error(ex => Logger.LogException(ex));
            else
                BLL.SignalCallBackRequestTimeOut(id, sid).Success(q => showTimedOut()).Error(ex => Logger.LogException(ex));
        }

        void CancelRequest()
        {
            StopTimeoutTimer();
            // With no queued request, such as before a submit or after a time-out, cancelling just
            // closes the screen.
            if (requestId == 0)
            {
                Finish();
                return;
            }

            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true, false);
            // The cancel endpoint matches the mode the request was sent in.
            var cancel = isPrePaidMode
                ? BLL.PrePaidInstantConsultCancelCallbackRequest(requestId, taskSid)
                : BLL.CancelCallbackRequest(requestId, taskSid);
            cancel.Success(q =>
            {
                dialog?.Dismiss();
                requestId = 0;
                Analytics.Track("Cancelled Contact Center Request");
                Finish();
            })
            .Error(ex =>
            {
                dialog?.Dismiss();
                // The timer was already stopped above, so after a failed cancel no time-out is
                // reported; requestId is kept, so cancelling again retries the call.
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }
    }
}
