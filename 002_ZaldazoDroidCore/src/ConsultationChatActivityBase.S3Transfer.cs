/*
 * Moves chat media between the device and S3 and keeps each message's stored state and on-screen
 * bubble in step with every transfer. An upload picks a content type from the media item's runtime
 * type and sends the file under a key that starts with the channel name. Its completion handler
 * then stores ";key" and the local path on the message and marks it done. On the UI thread it
 * points the bubble at the local file and publishes the message with that S3 reference. A download
 * takes the key back out of such a string, fetches it to a new local path and marks the message
 * Sent or Delivered depending on the sender. Failures in either direction mark the message failed
 * once, and the public transfer methods return a bool instead of throwing.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Util;
using Android.Widget;
using Android.Content;
using Newtonsoft.Json;
using Firebase.Messaging;
using LorviRel;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;
using System;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;
using Amazon.S3;
using Amazon.S3.Transfer;
using System.IO;
using Amazon.S3.Model;
using Java.IO;
using Amazon.S3.Util;
using Android.Net;
using Android.OS;
using Java.Lang;
using uk.co.deanwild.materialshowcaseview;
using Intercom;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Uploads the local file for msgId and returns true only when the upload and
        /// UploadCompletedHandler both finish without throwing. On any exception it marks the
        /// message failed, shows a localized alert and logs, so callers never receive the
        /// exception. The bubble's Media decides the content type and also receives the progress
        /// updates.
        /// </summary>
        public async Task<bool> UploadToS3(Java.IO.File mediaItemFileUrl, int msgId, ChatMessageBubbleBase mediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var isSuccess = false;
            var contentType = string.Empty;
            var key = string.Empty;
            var value = mediaMsg.Media;
            // Content type follows the runtime type of the media item. A type that matches none of
            // these branches leaves contentType as an empty string, and that empty string is
            // passed to the upload as it is.
            if (value is ChatVideoMediaItem)
            {
                contentType = "video/x-quicktime";
            }
            else if (value is ChatPhotoMediaItem)
            {
                contentType = "image/png";
            }
            else if (value is ChatAudioMediaItem)
            {
                contentType = "audio/m4a";
            }
            else if (value is ChatPdfMediaItem)
            {
                contentType = "application/pdf";
            }
            else if (value is ChatFileMediaItem)
            {
                contentType = "application/octet-stream";
            }

            // This fixed one-second pause sits outside the try, so every call pays it before the
            // upload starts, including calls whose upload then fails at once.
            await Task.Delay(TimeSpan.FromSeconds(1));
            try
            {
                Logger.Log($"Inside UploadToS3");
                var Extension = System.IO.Path.GetExtension(mediaItemFileUrl.Name);
                // The key is the channel name, a slash, then the unique name AmazonS3Helper builds
                // from the file name. For example, channel "ch42" and file "a.png" give "ch42/"
                // followed by that unique name. The same key is later stored on the message and
                // sent with Publish.
                key = $"{ViewModel.ChannelName}/{AmazonS3Helper.GetUniqueFileName(mediaItemFileUrl.Name)}";
                Logger.Log("mediaItemFileUrl='{0}' Exists = '{1}'", mediaItemFileUrl.Name, System.IO.File.Exists(mediaItemFileUrl.Path));
                var UploadTask = AmazonS3Helper.UploadAsync(mediaItemFileUrl.Path, contentType, key, S3CannedACL.BucketOwnerFullControl,
                    (object s, UploadProgressArgs args) =>
                    {
                        // Each progress event writes PercentDone straight into the bubble's
                        // Media.Progress, so the bubble's media item tracks the upload while the
                        // task runs.
                        mediaMsg.Media.Progress = args.PercentDone;
                        Logger.Log("Uploading '{0}' Progress = {1}%", mediaItemFileUrl.Path, args.PercentDone);
                    });
                // Awaiting rethrows any upload error, so a failure jumps to the catch blocks and
                // UploadCompletedHandler is skipped. Once the await returns, IsCompleted is true,
                // so the logged status is informational only.
                await UploadTask;
                var UploadTaskCompleteStatus = UploadTask.IsCompleted;
                Logger.Log("UploadTask.IsCompleted = {0}", UploadTaskCompleteStatus.ToString() + " .");
                Logger.Log($"Will Call UploadCompleteHandler");
                // This handler runs synchronously, so an exception it throws reaches the catch
                // blocks below before isSuccess is set to true.
                UploadCompletedHandler(msgId, key, mediaItemFileUrl, mediaMsg);
                Logger.Log($"Finished  Call UploadCompleteHandler");
                Logger.Log($"Finished UploadToS3");
                isSuccess = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Both catch blocks recover the same way: mark the message failed once, alert the
                // user and log. This branch also logs the file name and key.
                isSuccess = false;
                HandleMediaUploadFailure(mediaMsg, msgId);
                Logger.Log("UploadAsync AmazonS3Exception Exception {0}", amazonS3Exception.ToString());
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("UploadFileException"));
                // Upload Failure
                Logger.LogException(amazonS3Exception, new Dictionary<string, string>
                {
                    { "mediaItemFileUrl", mediaItemFileUrl.Name },
                    { "key", key }
                }, nameof(UploadToS3));
            }
            catch (System.Exception genericException)
            {
                isSuccess = false;
                HandleMediaUploadFailure(mediaMsg, msgId);
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("UploadFileException"));
                Logger.Log("UploadAsync Generic Exception {0}", genericException.ToString());
                Logger.LogException(genericException, null, nameof(UploadToS3));
            }
            return isSuccess;
        }

        /// <summary>
        /// Marks the message UploadFailed on both the bubble and the stored record, clears the
        /// fetched flag, saves it and reloads the list without scrolling. The status check makes
        /// repeated failures for one message a no-op, and a message already in DownloadFailed keeps
        /// that status. Any exception here, including one from the lookup, is logged and swallowed,
        /// so the failure path never throws out of UploadToS3's catch blocks.
        /// </summary>
        private void HandleMediaUploadFailure(ChatMessageBubbleBase mediaMsg, int referenceMsgId)
        {
            try
            {
                // If Not Done Handled for Upload Completion then only we should change the Message State to Failed
                var referenceMessage = ChatMessageRepository.GetChatMessage(referenceMsgId);
                if (referenceMessage.Status != DeliveryStatusType.UploadFailed
                    && referenceMessage.Status != DeliveryStatusType.DownloadFailed)
                {
                    mediaMsg.Status = LorviRel.DeliveryStatusType.UploadFailed;
                    referenceMessage.Status = DeliveryStatusType.UploadFailed;
                    referenceMessage.MediaHasBeenfetched = false;
                    UpdateChatMessage(referenceMessage);
                    ReloadDataSource(scrollToBottom: false);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log("HandleMediaUploadFailure Generic Exception {0}", ex.Message);
                Logger.LogException(ex, null, nameof(HandleMediaUploadFailure));
            }
        }

        /// <summary>
        /// Logs the upload percentage from a progress event and changes no state.
        /// </summary>
        private void AWSUploadProgressEvent(object sender, UploadProgressArgs e)
        {
            Logger.Log("Percent Done : " + e.PercentDone.ToString());
        }

        /// <summary>
        /// Records a finished upload on the stored message, then, on the UI thread, points the
        /// bubble's media at the local file, refreshes the list and publishes the message with its
        /// S3 reference.
        /// </summary>
        public void UploadCompletedHandler(int msgId, string key, Java.IO.File localMediaItemFileUrl, ChatMessageBubbleBase referenceMediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Joining an empty string and the key with ";" yields ";" followed by the key. For
            // example, key "ch42/x.png" gives ";ch42/x.png". DownloadFromS3 recovers the key by
            // taking everything after the last ';'.
            var S3UrlComponents = string.Join(";", "", key);
            var referenceMessage = ChatMessageRepository.GetChatMessage(msgId);
            // If no stored message has msgId, nothing is saved and the bubble status is not
            // changed. The UI block below still runs, so the message is still shown and published.
            if (referenceMessage != null)
            {
                referenceMessage.MediaHasBeenfetched = true;
                referenceMessage.RemoteMediaItemS3Url = S3UrlComponents;
                // Only messages still Sending, Failed or UploadFailed move to
                // UploadBackgroundDone. A message in any other status keeps it, though its S3
                // reference, local path and fetched flag are still overwritten.
                if (referenceMessage.Status == DeliveryStatusType.Sending
                   || referenceMessage.Status == DeliveryStatusType.Failed
                   || referenceMessage.Status == DeliveryStatusType.UploadFailed
                )
                {
                    referenceMessage.Status = DeliveryStatusType.UploadBackgroundDone;
                    referenceMediaMsg.Status = LorviRel.DeliveryStatusType.UploadBackgroundDone;
                }
                // Needed for session continue cases when we reinitialize chatmessagebubble from the DB
                referenceMessage.LocalMediaItemFileUrl = localMediaItemFileUrl.Path;
                UpdateChatMessage(referenceMessage);
            }
            var ReferenceMediaItem = referenceMediaMsg.Media;
            var mediaType = "";
            // The callback may run on the UI thread rather than the caller's thread, so the locale
            // helper is called again inside it. mediaType is filled in here for the analytics
            // event that follows.
            RunOnUiThread(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // Each branch sets the file URI, reloads scrolled to the bottom and publishes with
                // the matching message type. Photo and video publish the bubble text, while audio,
                // PDF and file publish null text. Video and audio are also marked ready to play so
                // the bubble can start them.
                if (ReferenceMediaItem is ChatPhotoMediaItem)
                {
                    mediaType = "Photo";
                    (ReferenceMediaItem as ChatPhotoMediaItem).FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    ReloadDataSource(scrollToBottom: true);
                    Publish(MessageType.Photo, referenceMediaMsg.Text, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg);
                }
                else if (ReferenceMediaItem is ChatVideoMediaItem)
                {
                    mediaType = "Video";
                    var videoItem = (ReferenceMediaItem as ChatVideoMediaItem);
                    videoItem.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    videoItem.IsReadyToPlay = true;
                    ReloadDataSource(scrollToBottom: true);
                    Publish(MessageType.Video, referenceMediaMsg.Text, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg);
                }
                else if (ReferenceMediaItem is ChatAudioMediaItem)
                {
                    mediaType = "Audio";
                    var audioItem = (ReferenceMediaItem as ChatAudioMediaItem);
                    audioItem.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    audioItem.IsReadyToPlay = true;
                    ReloadDataSource(scrollToBottom: true);
                    Publish(MessageType.Audio, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg);
                }
                else if (ReferenceMediaItem is ChatPdfMediaItem)
                {
                    mediaType = "Pdf";
                    var pdfItem = (ReferenceMediaItem as ChatPdfMediaItem);
                    pdfItem.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    ReloadDataSource(scrollToBottom: true);
                    Publish(MessageType.Pdf, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg);
                }
                else if (ReferenceMediaItem is ChatFileMediaItem)
                {
                    mediaType = "File";
                    var fileItem = (ReferenceMediaItem as ChatFileMediaItem);
                    fileItem.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    ReloadDataSource(scrollToBottom: true);
                    Publish(MessageType.File, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg);
                }
                // The event is tracked even when no branch matched. In that case Type is an empty
                // string and nothing was reloaded or published. Consult Type is Followup when
                // consult_time equals FOLLOWUP_CONSULT_TIME, otherwise Consultation.
                Analytics.Track("S3 File Uploaded", new Dictionary<string, object>
                {
                    { "Type", mediaType },
                    { "Consult Id", ViewModel.ConsultationId },
                    { "Consult Type" , (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString() },
                    { "Doctor Name", string.Format("{0} {1}",ViewModel.DoctorFirstName,ViewModel.DoctorLastName) },
                    { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
               });
            });
        }

        /// <summary>
        /// Downloads the object whose key is S3CSVUrl's last entry (the upload publishes ";key") to a new local media path and returns true
        /// only when the download and the completion handler finish without throwing.
        /// </summary>
        public async Task<bool> DownloadFromS3(string S3CSVUrl, int referenceMsgId, ChatMessageBubbleBase mediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var isSuccess = false;
            try
            {
                Logger.Log($"Inside DownloadObjectFromS3Async RUN ON UI THREAD");
                // A new client and transfer utility are built for each download, against the
                // same server the uploads go to.
                TransferUtility transferUtility = AmazonS3Helper.NewTransferUtility();
                // The key is the text after the last ';', so ";ch42/x.png" gives "ch42/x.png". A
                // string with no ';' is used whole, because LastIndexOf returns -1 and the
                // substring starts at 0. The local path is built by FileUtil.NewMediaPath from the
                // whole string, not just the key.
                TransferUtilityDownloadRequest downloadRequest = new TransferUtilityDownloadRequest
                {
                    BucketName = AmazonS3Helper.bucketName,
                    Key = S3CSVUrl.Substring(S3CSVUrl.LastIndexOf(';') + 1),
                    FilePath = FileUtil.NewMediaPath(this, S3CSVUrl),
                };

                // The progress handler only logs, so unlike the upload, the bubble receives no
                // progress during a download.
                downloadRequest.WriteObjectProgressEvent += new EventHandler<WriteObjectProgressArgs>(DownloadObjectProgressEvent);
                var downloadTask = transferUtility.DownloadAsync(downloadRequest);
                bool downlaodTaskCompleted = false;
                // Polls the task every three seconds until it reports completion. A finished
                // download can therefore wait up to three more seconds before it is handled.
                while (!downlaodTaskCompleted)
                {
                    await Task.Delay(TimeSpan.FromSeconds(3));
                    if (downlaodTaskCompleted)
                    {
                        break;
                    }
                    downlaodTaskCompleted = downloadTask.IsCompleted;
                    Logger.Log("Download Awaited for  time yet");
                }
                // Awaiting the completed task rethrows any download error into the catch blocks,
                // so DownloadCompletedHandler runs only after a successful download.
                await downloadTask;
                Logger.Log($"DownlaodAsync successfully downloaded as '{downloadRequest.FilePath}'");
                DownloadCompletedHandler(downloadRequest.FilePath, referenceMsgId, mediaMsg);
                isSuccess = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // This branch alerts before marking the failure, while the generic branch marks
                // the failure first. Both return false.
                isSuccess = false;
                Logger.Log($"{amazonS3Exception.ToString()}");
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("DownloadMediaFailed"));
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                // Download Failure Handling
                Logger.LogException(amazonS3Exception, new Dictionary<string, string>
                {
                    { nameof(S3CSVUrl), S3CSVUrl }
                }, nameof(DownloadFromS3));
            }
            catch (System.Exception genericException)
            {
                Logger.Log($"{genericException.ToString()}");
                isSuccess = false;
                Logger.Log($"DownlaodAsync Generic Exception Failure {genericException.Message}");
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("DownloadMediaFailed"));
                Logger.LogException(genericException, null, nameof(DownloadFromS3));
                // Download Failure Handling
            }
            return isSuccess;
        }

        /// <summary>
        /// Works like HandleMediaUploadFailure for downloads: it sets DownloadFailed on the bubble
        /// and the stored message once, clears the fetched flag, saves and reloads without
        /// scrolling. A message already UploadFailed keeps that status, and exceptions are logged
        /// and swallowed.
        /// </summary>
        private void HandleMediaDownloadFailure(ChatMessageBubbleBase mediaMsg, int referenceMsgId)
        {
            try
            {
                // If Not Done Handled for Download Completion then only we should change the Message State to Failed
                var referenceMessage = ChatMessageRepository.GetChatMessage(referenceMsgId);
                if (referenceMessage.Status != DeliveryStatusType.DownloadFailed
                    && referenceMessage.Status != DeliveryStatusType.UploadFailed)
                {
                    mediaMsg.Status = LorviRel.DeliveryStatusType.DownloadFailed;
                    referenceMessage.Status = DeliveryStatusType.DownloadFailed;
                    referenceMessage.MediaHasBeenfetched = false;
                    UpdateChatMessage(referenceMessage);
                    ReloadDataSource(scrollToBottom: false);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log("HandleMediaDownloadFailure Generic Exception {0}", ex.Message);
                Logger.LogException(ex, null, nameof(HandleMediaDownloadFailure));
            }
        }

        /// <summary>
        /// Logs the download percentage for the event DownloadFromS3 attaches, with no state
        /// change.
        /// </summary>
        private void DownloadObjectProgressEvent(object sender, WriteObjectProgressArgs e)
        {
            Logger.Log("Percent Done : " + e.PercentDone.ToString());
        }
        /// <summary>
        /// Stores the downloaded file's path on the message, settles its final status and shows the
        /// file in the bubble. Unlike the upload handler, it publishes nothing.
        /// </summary>
        public void DownloadCompletedHandler(string localFilePath, int ReferenceMsgId, ChatMessageBubbleBase mediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            Java.IO.File downloadedFileLocalPath = new Java.IO.File(localFilePath);
            var ReferenceMediaItem = mediaMsg.Media;
            var referenceMessage = ChatMessageRepository.GetChatMessage(ReferenceMsgId);
            if (referenceMessage != null)
            {
                // MediaHasBeenfetched becomes true here and in UploadCompletedHandler, and the
                // failure handlers reset it to false.
                referenceMessage.MediaHasBeenfetched = true;
                referenceMessage.LocalMediaItemFileUrl = downloadedFileLocalPath.Path;
                // Own messages, where the sender matches this activity's SenderId, become Sent,
                // and any other sender's become Delivered. The bubble gets the same status so the
                // list and the store agree.
                if (referenceMessage.SenderId == SenderId)
                {
                    referenceMessage.Status = DeliveryStatusType.Sent;
                    mediaMsg.Status = LorviRel.DeliveryStatusType.Sent;
                }
                else
                {
                    referenceMessage.Status = DeliveryStatusType.Delivered;
                    mediaMsg.Status = LorviRel.DeliveryStatusType.Delivered;
                }

                UpdateChatMessage(referenceMessage);
            }
            var mediaType = "";
            // The list reload and the analytics event run after the type branches, so they happen
            // even when no media type matched, with Type left empty.
            RunOnUiThread(() =>
            {
                if (ReferenceMediaItem is ChatPhotoMediaItem)
                {
                    mediaType = "Photo";
                    (ReferenceMediaItem as ChatPhotoMediaItem).FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                }
                else if (ReferenceMediaItem is ChatVideoMediaItem)
                {
                    mediaType = "Video";
                    var videoItem = (ReferenceMediaItem as ChatVideoMediaItem);
                    videoItem.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                    videoItem.IsReadyToPlay = true;
                }
                else if (ReferenceMediaItem is ChatAudioMediaItem)
                {
                    mediaType = "Audio";
                    var audioItem = (ReferenceMediaItem as ChatAudioMediaItem);
                    audioItem.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                    audioItem.IsReadyToPlay = true;
                }
                else if (ReferenceMediaItem is ChatPdfMediaItem)
                {
                    mediaType = "Pdf";
                    var pdfItem = (ReferenceMediaItem as ChatPdfMediaItem);
                    pdfItem.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                }
                else if (ReferenceMediaItem is ChatFileMediaItem)
                {
                    mediaType = "File";
                    var fileItem = (ReferenceMediaItem as ChatFileMediaItem);
                    fileItem.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                }
                ReloadDataSource(scrollToBottom: true);
                Analytics.Track("S3 File Downloaded", new Dictionary<string, object>
                {
                     { "Type", mediaType },
                     { "Consult Id", ViewModel.ConsultationId },
                    { "Consult Type" , (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString() },
                    { "Doctor Name", string.Format("{0} {1}",ViewModel.DoctorFirstName,ViewModel.DoctorLastName) },
                    { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                });
            });
        }
        /// <summary>
        /// Classifies a sender. The literal "System" is checked first and wins. A match with this
        /// activity's SenderId means Outgoing, and anything else, including null, is Incoming.
        /// </summary>
        public DestinationType GetDestinationType(string senderId)
        {
            if (senderId == "System")
            {
                return DestinationType.System;
            }
            if (senderId == SenderId)
            {
                return DestinationType.Outgoing;
            }
            return DestinationType.Incoming;
        }
    }
}
