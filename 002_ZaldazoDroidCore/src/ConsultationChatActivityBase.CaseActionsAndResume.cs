/*
 * Handles a consultation chat screen's case decisions, media downloads, forwarded texts and return
 * to the foreground. Rejecting and accepting share one flow: show a progress dialog, re-read the
 * consultation's last state from the server, stop if it is already closed, force the English
 * locale, then send the new state. On success, each hides the actions, publishes a system event
 * and deletes the last action message. A media download builds a unique local name from the second
 * ';' field plus the current tick count, and refuses any path that leaves the image directory.
 * OnResume adjusts the toolbar for an active call banner and resubscribes to the chat channel
 * after loading the history it missed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Amazon.S3;
using Amazon.S3.Model;
using Android.App;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using LorviRel;
using ServiceStack;
using uk.co.deanwild.materialshowcaseview;
using static Zaldazo.Droid.Core.ThreadingHelper;
using SupportActionBar = AndroidX.AppCompat.Widget.Toolbar;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener, View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// Despite its name, this submits a rejection. It stops with an alert if the last state is
        /// accept, cancel, complete or EPSPaymentFailed. Otherwise it sends the reject state
        /// together with the trimmed reason held in the rejection field.
        /// </summary>
        async void ShowConsultationCaseActions() {
            ProgressDialog progress = null;
            try {
                progress = ProgressHud.Show(this);

                var lastState = await BLL.GetConsultationLastState(ViewModel.ConsultationId);

                // The dialog is dismissed right after the fetch so the closed-state alert is not
                // hidden behind it; the catch dismisses it again in case the fetch threw.
                progress?.Dismiss();

                LastConsultationState = lastState.Result;

                // A null last state counts as still open, so the rejection goes ahead.
                if (LastConsultationState != null) {
                    if (LastConsultationState.LastState == ConsultationState.accept.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.cancel.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.complete.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.EPSPaymentFailed.ToFriendlyString()) {
                        RunOnUiThread(() => {
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("RejectConsultationWhenIsAlreadyClosed"));
                        });
                        return;
                    }
                }

                ForceEnLocaleOnRunningThread();

                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgCaseRejected1"), 500);

                if (etRejectionReason != null) {
                    rejection = etRejectionReason.Text.Trim();
                    if (!string.IsNullOrEmpty(rejection)) {
                        // Reasons of 255 characters or more are cut to their first 254; for
                        // example, a 300-character reason is sent as 254 characters. If
                        // etRejectionReason is null, the field keeps whatever value it already
                        // held.
                        if (rejection.Length >= 255) { //Hard Coded Must be same as UI Constraint in Html = maxlength=255
                            rejection = rejection.Substring(0, 254);
                        }
                    }
                }

                // The update is not awaited, so its outcome is handled only by the Success and
                // Error callbacks below. The elapsed value sent is the session timer progress
                // divided by ten.
                BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.reject.ToFriendlyString(), sessionTimer.Progress / 10, false, null, null, rejection)
                .Success(res => {
                    try {
                        // The stored reason is cleared after success so a later rejection cannot
                        // resend it.
                        ShowActions = false;
                        rejection = null;

                        // The notification to the other party is best effort: if it fails, the
                        // failure is only logged and the rejection stands.
                        BLL.Notify(ReceiverId,
                            Globalization.LocalizedString("DoctorConsultationRejectionNotificationMsg").Fmt(SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString())
                        .Error(ex => Logger.LogException(ex));

                        Publish(MessageType.SystemEvent, ConsultationState.reject.ToFriendlyString(), DateTime.UtcNow);

                        DeleteLastSystemActionMsg();
                    } catch (Exception ex) {
                        DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                    }

                }).Error(ex => {
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            } catch (Exception ex) {
                progress?.Dismiss();
                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Uses the same closed-state guard as the rejection path, but sends the accept state with
        /// no reason. Here the alert is shown directly rather than through RunOnUiThread.
        /// </summary>
        async void ShowAcceptConsultationCaseConfirmation() {
            ProgressDialog progress = null;
            try {

                progress = ProgressHud.Show(this);

                var lastState = await BLL.GetConsultationLastState(ViewModel.ConsultationId);

                progress?.Dismiss();

                LastConsultationState = lastState.Result;

                if (LastConsultationState != null) {
                    if (LastConsultationState.LastState == ConsultationState.accept.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.cancel.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.complete.ToFriendlyString()
                        || LastConsultationState.LastState == ConsultationState.EPSPaymentFailed.ToFriendlyString()) {
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("AcceptConsultationWhenIsAlreadyClosed"));
                        return;
                    }
                }

                ForceEnLocaleOnRunningThread();

                BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.accept.ToFriendlyString(), sessionTimer.Progress / 10)
                .Success(res => {
                    ShowActions = false;

                    Publish(MessageType.SystemEvent, ConsultationState.accept.ToFriendlyString(), DateTime.UtcNow);

                    DeleteLastSystemActionMsg();

                }).Error(ex => {
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            } catch (Exception ex) {
                progress?.Dismiss();
                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Returns true only after the download finishes and DownloadCompletedHandler has run. A
        /// missing file name or a path outside the image directory returns false. Any exception
        /// returns false, marks the media as failed through HandleMediaDownloadFailure and shows an
        /// error alert.
        /// </summary>
        async Task<bool> DownloadFromS3(ChatMessageBubbleBase mediaMsg, string S3CSVUrl, int referenceMsgId) {

            var result = false;

            var file = string.Empty;

            ForceEnLocaleOnRunningThread();

            var key = string.Empty;

            // Each progress event logs the percentage and copies it into the bubble's media
            // progress.
            void OnDownloadProgress(object s, WriteObjectProgressArgs args) {
                Logger.Log("Download Progress : " + args.PercentDone.ToString() + " %");
                mediaMsg.Media.Progress = args.PercentDone;
            }

            try {

                var mediaType = mediaMsg.Media;


                ForceEnLocaleOnRunningThread();

                DateTime currentTime = DateTime.UtcNow;
                // The tick count is appended to the local name so repeated downloads of the same
                // object get distinct files.
                long elapsedTicks = currentTime.Ticks;

                // The input needs at least two ';'-separated fields, and the second is the S3
                // object name; for example, "x;photo.jpg" gives "photo.jpg".
                string[] arrUrlMedias = S3CSVUrl.Split(';');

                if (arrUrlMedias != null && arrUrlMedias.Count() >= 2) {
                    file = arrUrlMedias[1];
                }

                if (string.IsNullOrEmpty(file)) {
                    return false;
                }

                // The extension runs from the last '.' onward and includes the dot. A name with no
                // '.' makes LastIndexOf return -1, so Substring throws; the generic catch then
                // returns false.
                var fileExtension = file.Substring(file.LastIndexOf(@".", StringComparison.CurrentCulture));

                // For example, "photo.jpg" at tick 638000000000000000 becomes
                // "photo638000000000000000.jpg". Replace removes every occurrence of the extension
                // text, not only the last one.
                key = $"{file.Replace(fileExtension, string.Empty)}{elapsedTicks}{fileExtension}";

                var localFilePath = Path.Combine(StorageUtils.ImageDir, key);

                // Rejects names whose combined path resolves outside ImageDir, such as names
                // containing "../" or rooted names, which Path.Combine returns unchanged.
                if (!IsInsideDirectory(StorageUtils.ImageDir, localFilePath)) {
                    return false;
                }

                Logger.Log($"Inside DownloadFromS3");

                // The S3 object is fetched by its plain name, while the local file uses the
                // tick-suffixed key.
                Task downloadTask = AmazonS3Helper.DownloadAsync(localFilePath, file, OnDownloadProgress);

                Logger.Log($"downloadTask.IsCompleted = {downloadTask?.IsCompleted} .");

                await downloadTask;

                Logger.Log($"downloadTask.IsCompleted = {downloadTask?.IsCompleted} .");

                Logger.Log($"Will Call DownloadCompleteHandler");

                DownloadCompletedHandler(localFilePath, referenceMsgId, mediaMsg);

                Logger.Log($"Finished  Call DownloadCompleteHandler");

                Logger.Log("Finished DownloadFromS3 file {0}", file);

                result = true;
            } catch (AmazonS3Exception awsEx) {


                // S3 errors also log the input string and the computed key, to help trace which
                // object failed.
                result = false;
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DownloadFileException"));
                Logger.Log("DownloadAsync AmazonS3Exception Exception {0}", awsEx.ToString());
                Logger.LogException(awsEx, new Dictionary<string, string> { { "S3CSVUrl", S3CSVUrl }, { "key", key } });

            } catch (Exception ex) {

                result = false;
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DownloadFileException"));
                Logger.Log("DownloadAsync Generic Exception {0}", ex.ToString());

                Logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Both paths are resolved to full form and compared by ordinal prefix. The root gets a
        /// trailing separator so that "/data/img" does not match "/data/images/x". An empty baseDir
        /// means the current directory.
        /// </summary>
        static bool IsInsideDirectory(string baseDir, string path) {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal)) {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Sends each forwarded text on a thread-pool thread without waiting. SharedTextList is
        /// cleared only after every send returns. If one send throws, the remaining texts are
        /// skipped and the list is left as it was.
        /// </summary>
        void ForwardedTexts_FinishedSendText() {
            //Start Fire and Forget Task
            var task = Task.Run(async () => {
                try {

                    foreach (string singleTextMessage in ForwardedTexts) {
                        SendMessage(singleTextMessage, UserType.User, MessageType.TextMessage);
                    }

                    MainActivityBase.SharedTextList = null;
                } catch (Exception ex) {
                    Logger.LogException(ex);
                }
            });
        }


        /// <summary>
        /// Called after <see cref="M:Android.App.Activity.OnRestoreInstanceState(Android.OS.Bundle)" />, <see cref="M:Android.App.Activity.OnRestart" />, or
        /// <see cref="M:Android.App.Activity.OnPause" />, for your activity to start interacting
        /// with the user. This is a good place to begin animations, open exclusive-access devices
        /// (such as the camera), etc.
        /// </summary>
        protected override async void OnResume() {
            base.OnResume();

            // In-app notifications for this consultation's chat are turned off while the screen is
            // in front. This is skipped when the id is 0.
            if (ViewModel != null && ViewModel.ConsultationId != 0) {
                ApplicationHelper.DisableInAppNotificationFor("Chat", ViewModel.ConsultationId.ToString());
            }

            try {
                // Modify Original AppBar Gravity
                SupportActionBar supportActionBar = FindViewById<SupportActionBar>(Resource.Id.action_bar);
                ((FrameLayout.LayoutParams)supportActionBar.LayoutParameters).Gravity = GravityFlags.Bottom;

                // Top wrapper - Toolbar wrapper parent
                FrameLayout actionBarOverlay = (FrameLayout)supportActionBar.Parent;

                // The toolbar is pinned to the bottom of its overlay. During a call, the overlay
                // is made taller by the banner height, which leaves room above the toolbar for the
                // banner. Layout failures are only logged.
                if (VideoCallManager.IsUserInCall) {
                    actionBarOverlay.LayoutParameters = new AndroidX.AppCompat.Widget.ActionBarOverlayLayout.LayoutParams(ActionBar.LayoutParams.MatchParent, supportActionBar.Height + VideoCallManager.ActiveCallBannerHeight);
                } else {
                    actionBarOverlay.LayoutParameters = new AndroidX.AppCompat.Widget.ActionBarOverlayLayout.LayoutParams(ActionBar.LayoutParams.MatchParent, supportActionBar.Height);
                }

                VideoCallManager.ShowActiveCallBanner(this, actionBarOverlay);

            }
            catch (Exception ex) {
                Logger.LogException(ex);
            }

            try {
                //Subscribe Pubnub channel if pubnub is null
                if (PubNub == null || didUnSubscribe) {
                    if (ViewModel?.ChannelName?.IsNullOrEmpty() == false) {
                        PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                        chatRoom = ChatRoomRepository.GetChatRoom(ViewModel?.ChannelName);
                        if (chatRoom != null) {
                            long timetoken = Convert.ToInt64(chatRoom.LastUnsubscribtionTimeToken);
                            Logger.Log("DetailedHistory ({0}, {1})", ViewModel?.ChannelName, timetoken);
                            DetailedHistory(ViewModel?.ChannelName, timetoken);
                            Subscribe(ViewModel?.ChannelName);
                        }

                    }
                }
            } catch (Exception ex) {
                Logger.LogException(ex);
            }

            // The in-app message context is set before messages are shown, so they match the
            // consultation chat screen.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ConsultationChat.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
    }
}
