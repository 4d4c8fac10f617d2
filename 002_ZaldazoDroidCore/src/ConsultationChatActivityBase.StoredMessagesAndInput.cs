/*
 * Runs the consultation chat screen's side of error reporting, connectivity feedback, message
 * storage, media capture and message retry. PubNub errors are turned into one text block that is
 * tracked as an analytics event and, for critical ones, logged as an exception.
 * StartConnectivityUIFreeze and EndConnectivityUIFreeze are meant to be called as a pair: they
 * share oldTitle, connectionFailedForFirstTime and the recorded timer and toolbar view states.
 * Messages are written through ChatMessageRepository into the room held in chatRoom, which must be
 * set first. Sending saves the message, then displays it, then publishes it; a retry on a failed
 * bubble re-runs the step that failed.
 */
using System;
using AndroidMediaPicker.Helpers;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.IO;
using Android.Content.Res;
using Android.Media;
using Android.Graphics;
using Android.Net;
using System.Text;
using System.IO;
using System.Timers;
using AndroidX.Core.Content;
using Android.Database;
using LorviRel;
using PubNubMessaging.Core;
using Amazon.S3.Transfer;
using Zaldazo.Backend.Service.ServiceModel.Types;
using static uk.co.deanwild.materialshowcaseview.MaterialShowcaseSequence;
using uk.co.deanwild.materialshowcaseview;
using System.Net.Http;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using Amazon.S3;
using Xamarin.Android.ChatInputView.Lib.Enums;
using AndroidX.RecyclerView.Widget;
using Humanizer;
using ServiceStack;
using StringBuilder = System.Text.StringBuilder;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase :
           ChatBaseActivity,
           AdapterView.IOnItemClickListener,
           MaterialShowcaseSequence.IOnSequenceItemShownListener,
           MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        #region Utils Methods

        /// <summary>
        /// Builds one text block from the PubNub error, tracks it with consultation details as an
        /// analytics event, then logs an exception if the error is critical. Each stage has its own
        /// try, so a failure while tracking analytics does not stop the critical-error logging.
        /// </summary>
        public void DisplayErrorMessageSegments(PubnubClientError pubnubError)
        {
            // 2000 is only the starting capacity; the builder grows if the error text is longer.
            StringBuilder sb = new StringBuilder(2000);
            sb.AppendFormat("<STATUS CODE>: {0}", pubnubError.StatusCode);
            sb.AppendLine(string.Format("Error: {0}", pubnubError.Message));
            sb.AppendFormat("<MESSAGE>: {0}", pubnubError.Message);
            sb.AppendFormat("<SEVERITY>: {0}", pubnubError.Severity);

            // The .NET exception details are added only when the error carries one, so most errors
            // produce a shorter text.
            if (pubnubError.DetailedDotNetException != null)
            {
                sb.AppendLine(pubnubError.IsDotNetException.ToString());
                sb.AppendFormat("<DETAILED DOT.NET EXCEPTION>: {0}", pubnubError.DetailedDotNetException.ToString());
            }

            // The message source is written to the logger directly, so it is not part of the text
            // sent to analytics.
            Logger.Log("<MESSAGE SOURCE>: {0}", pubnubError.MessageSource);
            // Request and response are each optional on the error object, so each is null-checked
            // before its URI or headers are read.
            if (pubnubError.PubnubWebRequest != null)
            {
                sb.AppendFormat("<HTTP WEB REQUEST>: {0}", pubnubError.PubnubWebRequest.RequestUri.ToString());
                sb.AppendFormat("<HTTP WEB REQUEST - HEADERS>: {0}", pubnubError.PubnubWebRequest.Headers.ToString());
            }
            if (pubnubError.PubnubWebResponse != null)
            {
                sb.AppendFormat("<HTTP WEB RESPONSE - HEADERS>: {0}", pubnubError.PubnubWebResponse.Headers.ToString());
            }
            sb.AppendFormat("<DESCRIPTION>: {0}", pubnubError.Description);
            sb.AppendFormat("<CHANNEL>: {0}", pubnubError.Channel);
            sb.AppendFormat("<DATETIME>: {0}", pubnubError.ErrorDateTimeGMT);

            // Log Pubnub Analytics event handling to avoid any crash caused due to Analytics own code surface
            try
            {
                // ViewModel is accessed with ?. so a missing view model gives null values instead
                // of throwing; the doctor name then becomes a single space, because the two parts
                // are always joined with a space.
                Dictionary<string, object> properties = new Dictionary<string, object>
                    {
                        { "Consult Id", ViewModel?.ConsultationId },
                        { "Consult Type", ViewModel?.ConsultationType },
                        { "Doctor Name", $"{ViewModel?.DoctorFirstName} {ViewModel?.DoctorLastName}" },
                        { "Doctor Id", ViewModel?.SubscriberDocId },
                        { "Customer Id", ViewModel?.SubscriberCustomerId },

                        { "PN_Message", pubnubError?.Message },
                        { "PN_Description", pubnubError?.Description },
                        { "PN_Severity", pubnubError?.Severity.ToString() },
                        { "PN_StatusCode", pubnubError?.StatusCode },
                        { "PN_IsDotNetException", pubnubError?.IsDotNetException },
                        { "PN_Error", sb.ToString() }
                    };

                // Log Pubnub full error detail if available without causing analytics crash
                try
                {
                    // Serialization has its own try, so if it throws, the event is still tracked
                    // with the properties already collected, only without these two entries.
                    var value = pubnubError.SerializeToString();

                    properties.Add("PN_SerializedData", value);
                    properties.Add("PN_DetailedDotNetException", pubnubError?.DetailedDotNetException?.ToString());
                }
                catch(System.Exception exception)
                {
                    Logger.LogException(exception);
                }

                // The event name is the enum member's name as a string, through nameof.
                Analytics.Track(nameof(AnalyticsEvent.PubnubConnectivityIssuesInChat), properties);
            }
            catch(System.Exception exception)
            {
                // Fail silently...
                Logger.LogException(exception);
            }

            // Show Pubnub error on Crashlytics...
            try
            {
                // Only critical errors reach this line's body; any other severity is recorded by
                // the analytics event alone.
                if (pubnubError.Severity == PubnubErrorSeverity.Critical)
                {
                    // The exception is thrown only so that the catch below receives it and passes
                    // it, carrying the full error text, to Logger.LogException.
                    throw new System.Exception($"Pubnub Error : {sb}");
                }
            }
            catch (System.Exception exception)
            {
                // Fail silently...
                Logger.LogException(exception);
            }
        }

        /// <summary>
        /// Posts the alert to the UI thread, so this can be called from a background connectivity
        /// callback.
        /// </summary>
        public void AlertUserOfBadInternet()
        {
            RunOnUiThread(() =>
            {
                DialogHelper.ShowErrorAlert(activityContext, Globalization.LocalizedString("Error"), Globalization.LocalizedString(Resource.String.ChatDisconnectedErrorMsg));
            });
        }

        /// <summary>
        /// Shows a toast, replaces the toolbar title with the localized "Connecting" text, and
        /// hides the timer and the keyboard toolbar. The first call of an outage records whether
        /// those two views were visible, so EndConnectivityUIFreeze can restore only what was
        /// showing.
        /// </summary>
        public void StartConnectivityUIFreeze()
        {
            Toast.MakeText(this, "Connection failed", ToastLength.Long).Show();
            
            // To add on Toolbar
            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);
            // The Contains check stops a repeated failure from saving the "Connecting" title as
            // oldTitle, which would otherwise leave that title in place after reconnecting.
            if (toolbar != null && !toolbar.Title.Contains(Globalization.LocalizedString("Connecting")))
            {
                oldTitle = toolbar.Title;
                toolbar.Title = Globalization.LocalizedString("Connecting");
            }

            RunOnUiThread(() =>
            {
                // States are recorded only on the first failure of an outage; a later call would
                // see the views already hidden and record them as Gone.
                if (connectionFailedForFirstTime)
                {
                    timerInitialViewState = isTimerHidden ? ViewStates.Gone : ViewStates.Visible;
                }

                // Hiding only when not already hidden keeps repeated failures from calling
                // HideTimer again.
                if (!isTimerHidden)
                {
                    HideTimer();
                }

                if (connectionFailedForFirstTime)
                {
                    // Same first-failure rule as for the timer: the keyboard toolbar's visibility
                    // before the outage is what gets recorded.
                    toolbarInitialViewState = isKeyboardToolBarHidden ? ViewStates.Gone : ViewStates.Visible;
                }

                if (!isKeyboardToolBarHidden)
                {
                    HideToolbar(true);
                }
            });

            // Marks the outage as started; EndConnectivityUIFreeze sets this back to true so the
            // next outage records states again.
            connectionFailedForFirstTime = false;
        }

        /// <summary>
        /// Undoes StartConnectivityUIFreeze: re-arms the first-failure flag, restores the saved
        /// title and shows the timer and keyboard toolbar again only if they were visible when the
        /// outage began.
        /// </summary>
        public void EndConnectivityUIFreeze()
        {
            connectionFailedForFirstTime = true;

            Toast.MakeText(this, "Reconnected again", ToastLength.Long).Show();
            // To remove from Toolbar
            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);
            if (toolbar != null)
            {
                // oldTitle holds the title saved by StartConnectivityUIFreeze before it switched
                // to "Connecting".
                toolbar.Title = oldTitle;
            }

            RunOnUiThread(() =>
            {                
                // First time showing the view
                if (isTimerHidden && timerInitialViewState == ViewStates.Visible)
                {
                    // A timer that was already hidden before the outage stays hidden, because its
                    // recorded state is Gone.
                    ShowTimer();
                }

                // Second time showing the view
                if (isKeyboardToolBarHidden && toolbarInitialViewState == ViewStates.Visible)
                {
                    // Same rule for the keyboard toolbar: it is shown only if it was visible
                    // before the outage and is hidden now.
                    ShowToolbar(true);
                }
            });
        }

        /// <param name="text">text message. if it is an audio message then leave this null</param>
        /// <param name="type">whether a text, audio, or image message</param>
        public int SaveChatMessage(int id, MessageType type, DestinationType destination, string senderId, string receiverId, string senderDisplayName, string text, DateTime creationDate, string localMediaItemFileUrl, string remoteMediaItemS3Url = null, DeliveryStatusType Status = DeliveryStatusType.Pending, double mediaDurationInSeconds = 0, DateTime? receivedTimeStamp = default)
        {
            // Declared outside the try so the object exists before the repository call; any
            // failure in building or saving ends in the catch and the -1 result.
            ChatMessage currentMessage =  null;

            try
            {
                // A null receiver falls back to the activity's ReceiverId, so callers can omit it
                // for the usual peer.
                if (receiverId == null)
                {
                    receiverId = ReceiverId;
                }

                // chatRoom must already be set: a null chatRoom throws here, is logged and the
                // method returns -1.
                currentMessage = new ChatMessage
                {
                    Id = id,
                    ChatRoomId = this.chatRoom.Id,
                    Type = type,
                    Destination = destination,
                    MessageText = text,
                    Date = creationDate,
                    SenderId = senderId,
                    ReceiverId = receiverId,
                    SenderDisplayName = senderDisplayName,
                    LocalMediaItemFileUrl = localMediaItemFileUrl,
                    RemoteMediaItemS3Url = remoteMediaItemS3Url,
                    Status = Status,
                    MediaDurationInSeconds = mediaDurationInSeconds,
                };

                // receivedTimeStamp defaults to null, so messages created locally get the current
                // UTC time as their received stamp.
                if (receivedTimeStamp.HasValue)
                {
                    currentMessage.ReceivedTimeStamp = receivedTimeStamp.Value;
                }
                else
                {
                    currentMessage.ReceivedTimeStamp = DateTime.UtcNow;
                }

                ChatMessageRepository.SaveChatMessage(currentMessage);

				// Runs after the save so the room's fetch token is only moved once the message is
				// actually stored.
				UpdateChatRoomTimeStampOnFirstSentMessage(currentMessage.ReceivedTimeStamp);


				// The Id is read from the message object after the repository save; SendMessage
				// passes 0 as id and uses this returned value for the bubble it displays.
				return currentMessage.Id;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

            // -1 is the failure value; callers compare against it to tell a failed save.
            return -1;
        }

        /// <summary>
        /// Writes an already-existing message back through the same repository save and returns its
        /// result, or -1 if it throws.
        /// </summary>
        protected int UpdateChatMessage(ChatMessage msg)
        {
			try
			{
               // Each repository access in this file is preceded by this call on the running
               // thread.
               ThreadingHelper.ForceEnLocaleOnRunningThread();
				return ChatMessageRepository.SaveChatMessage(msg);
			}
			catch (System.Exception ex)
			{
				Logger.LogException(ex);
			}

			return -1;
        }

		/// <summary>
		/// Stores the time token on the current chat room; any repository error is logged and
		/// otherwise ignored.
		/// </summary>
		protected void UpdateLastFetchedMessageTimeToken(long timeToken)
		{
			try
			{
				// Sets the last fetched message timetoken as recent (successful append) has completed
                ThreadingHelper.ForceEnLocaleOnRunningThread();
				// The repository takes the token as a string, so the long is converted with
				// ToString.
				ChatRoomRepository.UpdateLastFetchedMessageTimeToken(this.chatRoom.Id, timeToken.ToString());
			}
			catch (System.Exception ex)
			{
                Logger.LogException(ex);
			}
        }

        /// <summary>
        /// Moves the room's last fetched time token to this message's time only when the room has
        /// no positive unsubscription token recorded. For example an empty token gives 0, so the
        /// update runs; a stored token of 200 gives 200, so nothing changes.
        /// </summary>
        private void UpdateChatRoomTimeStampOnFirstSentMessage(DateTime timestamp)
        {
            try
            {
                long lastJoinedTimeUnit = 0;

                if (!string.IsNullOrEmpty(this.chatRoom.LastUnsubscribtionTimeToken))
                {
                    // A token that is not a valid number makes Convert.ToInt64 throw; the catch
                    // logs it and the fetch token stays unchanged.
                    lastJoinedTimeUnit = Convert.ToInt64(this.chatRoom.LastUnsubscribtionTimeToken);
                }

                if (lastJoinedTimeUnit <= 0)
                {
                    // The message's DateTime is converted to a PubNub time token before it is
                    // stored.
                    UpdateLastFetchedMessageTimeToken(GetPubNubTimeToken(timestamp));
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
		}

        /// <summary>
        /// Loads previous messages, if there are any. Will only get messages where
        /// ChatRoomId is the same as this instance's (used for consumer - doctor chats)
        /// </summary>
        protected void LoadStoredMessages()
        {
            // Forced before the repository read below.
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            // Without a room nothing is loaded, and the list is neither reloaded nor scrolled.
            if (chatRoom != null)
            {
                // Returns the stored messages of this room only.
                var messages = ChatMessageRepository.GetChatMessages(chatRoom.Id);

                // An empty history skips the reload and the scroll as well.
                if (messages.Count > 0)
                {
                    // Messages whose Status has the value 0 are switched to Failed and saved back
                    // before anything is displayed, so the bubbles drawn next show them as failed
                    // and offer a retry.
                    var messageToUpdate = messages.Where(q => q.Status == 0).ToList();
                    foreach (var item in messageToUpdate)
                    {
                        item.Status = DeliveryStatusType.Failed;
                        UpdateChatMessage(item);
                    }

                    // Every stored message gets one DisplayChatMessage call; the branches only
                    // choose which URL and flags it receives.
                    foreach (var item in messages)
                    {
						// Media already fetched is shown from its local file; the negated flag
						// passed below is then false.
						if (item.MediaHasBeenfetched) //Media Recieved from S3
						{                                
                            DisplayChatMessage(item.Id,
                                               item.Type,
                                               item.MessageText,
                                               item.SenderId,
                                               item.SenderDisplayName,
                                               item.Date,
                                               item.LocalMediaItemFileUrl,
                                               !item.MediaHasBeenfetched,
                                               false, false, item.Status, item.MediaDurationInSeconds);
						}
						else //Media Not Recieved from S3
						{
                            // Only failed outgoing photos or videos that still have a local file
                            // take the branch that shows the local copy; every other message falls
                            // through to the remote URL.
                            if (item.Status == DeliveryStatusType.Failed || item.Status == DeliveryStatusType.UploadFailed || item.Status == DeliveryStatusType.DownloadFailed)
                            {
                                if (item.Destination == DestinationType.Outgoing && !string.IsNullOrEmpty(item.LocalMediaItemFileUrl))
								{
									if (item.Type == MessageType.Video || item.Type == MessageType.Photo)
									{
                                        // Shown from the local file with the ninth argument true,
                                        // unlike the other two calls.
                                        DisplayChatMessage(item.Id,
                                                           item.Type,
                                                           item.MessageText,
                                                           item.SenderId,
                                                           item.SenderDisplayName,
                                                           item.Date,
                                                           item.LocalMediaItemFileUrl,
                                                           !item.MediaHasBeenfetched,
                                                           true, false, item.Status, item.MediaDurationInSeconds);
										// Skips the generic call below so the message is not added
										// twice.
										continue;
									}
								}
                            }

							// Covers text messages, incoming media not yet fetched and failed
							// media without a local file, all passed the remote S3 URL.
							DisplayChatMessage(item.Id,
											   item.Type,
											   item.MessageText,
											   item.SenderId,
											   item.SenderDisplayName,
											   item.Date,
											   item.RemoteMediaItemS3Url,
											   !item.MediaHasBeenfetched,
                                               false, false, item.Status, item.MediaDurationInSeconds);
						}
                    }

                    // The list is reloaded once, after all bubbles are added, rather than after
                    // each message.
                    ReloadDataSource(false, true);

                    //Scroll To Bottom
                    this.scrollToBottomAnimated(true);
                }
            }
        }

        /// <summary>
        /// Maps the current view model to a new room, clears its state and completion values, opens
        /// it, and returns the repository's result for the save.
        /// </summary>
        protected int CreateNewChatRoom()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            // Create the new chat room
            ChatRoom newChatRoom = ConsultationSessionMapper.ToDomainModel(ViewModel);
            newChatRoom.LastState = "";
            newChatRoom.CompletionPercentage = 0;
            newChatRoom.CompletionPercentageInDouble = 0;
            newChatRoom.isClosed = false;

            return ChatRoomRepository.SaveChatRoom(newChatRoom);
        }

        #endregion


        #region Image Capture Video Methods

        /// <summary>
        /// Deletes both temp files before launching, so the existence checks in OnActivityResult
        /// only see files written by this capture.
        /// </summary>
        private void CaptureImageVideo()
        {
            ImageIntentChooser.DeleteTempFile(this);
            VideoIntentChooser.DeleteTempFile(this);
            // Nothing is launched when the helper returns no chooser intent.
            Intent chooserIntent = ImageIntentChooser.CaptureImageVideoIntent(this);
            if (chooserIntent != null)
                this.StartActivityForResult(chooserIntent, CaptureImageVideoId);
        }

        /// <summary>
        /// Opens a video picker and returns its result under PickVideoId.
        /// </summary>
        private void ChooseVideoFormGallery()
        {
            Intent chooserIntent = VideoIntentChooser.GetPickImageIntent(this);
            if (chooserIntent != null)
            {
                // SetFlags replaces any flags on the intent with read permission on the returned
                // URI.
                chooserIntent.SetFlags(ActivityFlags.GrantReadUriPermission);
                this.StartActivityForResult(chooserIntent, PickVideoId);
            }
        }

        /// <summary>
        /// Sorts the returned result into captured image, captured video or gallery image and hands
        /// the file path to the matching selection handler. Any exception is logged, so a bad
        /// result never reaches the caller.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // These are the temp files the capture intent writes into; their URIs are compared
                // with the returned data below.
                Java.IO.File imageFile = ImageIntentChooser.GetTempFile(this);
                Java.IO.File videoFile = VideoIntentChooser.GetTempFile(this);

                Android.Net.Uri fileUri = null;

                //if intent wasn't expected type, intent result might be delegated to another app which can't sniff the 
                //fileUri on FC like us.   
                if (data != null && data.Data != null && data.Data.Authority != null && data.Data.Authority.Equals(this.PackageName + ".fileProvider"))
                {
                    fileUri = FileProvider.GetUriForFile(this, this.PackageName + ".fileProvider",
                                                                videoFile);
                }
                else
                {
                    fileUri = Android.Net.Uri.FromFile(videoFile);
                }

                // Both flags are true when no data or no URI came back; otherwise each is true
                // only when the URI equals that temp file's URI.
                bool isCamera = (data == null || data.Data == null ||
                                        (data.Data != null && data.Data.Equals(Android.Net.Uri.FromFile(imageFile))));

                bool isVideo = (data == null || data.Data == null ||
                                (data.Data != null && data.Data.Equals(fileUri)));

                // With no URI to go by, the temp files decide. The image check runs last, so if
                // both files exist the result is treated as an image; with data null and only the
                // video file present, isVideo stays true and isCamera becomes false.
                if (isCamera && isVideo)
                {
                    if (videoFile.Exists())
                    {
                        isVideo = true;
                        isCamera = false;
                    }

                    if (imageFile.Exists())
                    {
                        isVideo = false;
                        isCamera = true;
                    }
                }

                if (requestCode == CaptureImageVideoId && resultCode == Result.Ok)
                {
                    if (isCamera)
                    {
                        // deal with captured image
                        Android.Graphics.Bitmap bitmap = ImageIntentChooser.GetImageFromResult(this, (int)resultCode, data);

                        if (bitmap != null)
                        {
                            string path = MediaHelpers.GetImagePathFromBitmap(this, bitmap);

                            OnGalleryImageSelected(this, path);
                        }
                    }
                    else if (isVideo)
                    {
                        // If build >= 24, video generally has media code, so file not accessble.
                        // Make it accessable. On other case, it's working fine. Add extra check if
                        // not works.
                        if (((int)Android.OS.Build.VERSION.SdkInt) >= 24)
                        {
                            // The returned video is saved through MediaHelpers to get a URI that
                            // PathHelper can turn into a path.
                            var uri = MediaHelpers.SaveAndGetVideoPathUri(this, data);
                            if (uri != null)
                            {
                                string path = PathHelper.GetPath(this, uri);

                                OnGalleryVideoSelected(this, path);
                            }
                        }
                        else
                        {
                            // Below API 24 the URI from the picker result is used as it is.
                            Android.Net.Uri uri = VideoIntentChooser.GetImageFromResult(this, (int)resultCode, data);
                            if (uri != null)
                            {
                                string path = PathHelper.GetPath(this, uri);

                                OnGalleryVideoSelected(this, path);
                            }
                        }
                    }
                    else
                    {
                        // Reaching this branch means isCamera is false, which requires both data
                        // and data.Data to be non-null, so the URI can be read here; it is treated
                        // as a gallery image.
                        Android.Net.Uri uri = data.Data;

                        if (uri != null)
                        {
                            string path = PathHelper.GetPath(this, uri);

                            OnGalleryImageSelected(this, path);
                        }
                    }
                }
                else if (requestCode == PickVideoId && resultCode == Result.Ok)
                {
                    // If build >= 24, video generally has media code, so file not accessble.
                    // Make it accessable. On other case, it's working fine. Add extra check if
                    // not works.
                    if (((int)Android.OS.Build.VERSION.SdkInt) >= 24)
                    {
                        // Same API 24 handling as for a captured video.
                        var uri = MediaHelpers.SaveAndGetVideoPathUri(this, data);
                        if (uri != null)
                        {
                            string path = PathHelper.GetPath(this, uri);

                            OnGalleryVideoSelected(this, path);
                        }
                    }
                    else
                    {
                        Android.Net.Uri uri = VideoIntentChooser.GetImageFromResult(this, (int)resultCode, data);
                        if (uri != null)
                        {
                            string path = PathHelper.GetPath(this, uri);

                            OnGalleryVideoSelected(this, path);
                        }
                    }
                }
                else if (requestCode == RecipientConsultationId && resultCode == Result.Ok)
                {
                    // A successful result from the recipient consultation screen closes this chat
                    // activity.
                    this.Finish();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Asks the content resolver for the media Data column of the URI and returns the first
        /// row's value, or null when the query gives no cursor.
        /// </summary>
        private string GetPathToImage(Android.Net.Uri uri)
        {
            string path = null;
            // The projection contains the columns we want to return in our query.
            string[] projection = new[] { MediaStore.Images.Media.InterfaceConsts.Data };
            using (ICursor cursor = base.ManagedQuery(uri, projection, null, null, null))
            {
                if (cursor != null)
                {
                    int columnIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                    cursor.MoveToFirst();
                    path = cursor.GetString(columnIndex);
                }
            }
            return path;
        }

        #endregion


        #region Chat Input View and Receive Methods

        /// <summary>
        /// Offers a retry that matches the bubble's failed state: download again, upload again, or
        /// publish again. The failed-state button is hidden while a download or upload retry runs
        /// and shown again if that retry reports false; other statuses do nothing.
        /// </summary>
        public override void OnFailedMessageButtonClicked(View v, int position)
        {
            base.OnFailedMessageButtonClicked(v, position);

            // The bubble gives the status and media type, while the stored model, loaded by the
            // bubble's Id, gives the S3 URL and local file path.
            var currentMessage = (ChatMessageBubbleBase)listAdapter.GetItem(position);
            var currentModel = ChatMessageRepository.GetChatMessage(currentMessage.Id);

            if (currentMessage == null)
            {
                return;
            }

            switch (currentMessage.Status)
            {
                case DeliveryStatusType.DownloadFailed:
                    {
                        DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessageDownloadFailedTitle"), Globalization.LocalizedString("RedownloadMessage"), () =>
                        {
                            // Hidden before the download starts so the retry cannot be triggered
                            // twice from the same button.
                            RunOnUiThread(() => { v.Visibility = ViewStates.Gone; });

                            DownloadFromS3(currentModel.RemoteMediaItemS3Url, currentModel.Id, currentMessage).ContinueWith(downloadCompletedResult =>
                            {
                                // ContinueWith runs off the UI thread, so the view change is
                                // posted back to it.
                                RunOnUiThread(() => { if (!downloadCompletedResult.Result && v != null) v.Visibility = ViewStates.Visible; });
                            });
                        });
                    }
                    break;

                case DeliveryStatusType.UploadFailed:
                    {
                        DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessageUploadFailedTitle"), Globalization.LocalizedString("ReuploadMessage"), () =>
                        {
                            RunOnUiThread(() => { v.Visibility = ViewStates.Gone; });

                            // A null or empty stored path becomes an empty string so the Java file
                            // constructor always gets a string.
                            if (currentModel.LocalMediaItemFileUrl.IsNullOrEmpty())
                            {
                                currentModel.LocalMediaItemFileUrl = string.Empty;
                            }

                            Java.IO.File file = new Java.IO.File(currentModel.LocalMediaItemFileUrl);

                            UploadToS3(file, currentModel.Id, currentMessage).ContinueWith(uploadCompletedResult =>
                            {
                                RunOnUiThread(() => { if (!uploadCompletedResult.Result && v != null) v.Visibility = ViewStates.Visible; });
                            });
                        });
                    }
                    break;

                case DeliveryStatusType.Failed:
                    {
                        // The lambda is async, so the confirm callback returns before the publish
                        // work is done.
                        DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessagePublishFailedTitle"), Globalization.LocalizedString("ResendMessage"), async () =>
                        {
                            ThreadingHelper.ForceEnLocaleOnRunningThread();

                            // The media item's type picks the MessageType, and media messages
                            // reuse the S3 URL already stored; audio, PDF and file retries publish
                            // with null text. The stored date is passed in local time.
                            if (currentMessage.Media == null)
                            {
                                Publish(MessageType.Text, currentMessage.Text, currentMessage.Date.ToLocalTime(), null, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatPhotoMediaItem)
                            {
                                var s3Url = currentModel.RemoteMediaItemS3Url;

                                Publish(MessageType.Photo, currentMessage.Text, currentMessage.Date.ToLocalTime(), s3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatVideoMediaItem)
                            {
                                var s3Url = currentModel.RemoteMediaItemS3Url;

                                Publish(MessageType.Video, currentMessage.Text, currentMessage.Date.ToLocalTime(), s3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatAudioMediaItem)
                            {
                                var s3Url = currentModel.RemoteMediaItemS3Url;

                                Publish(MessageType.Audio, null, currentMessage.Date.ToLocalTime(), s3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatPdfMediaItem)
                            {
                                var s3Url = currentModel.RemoteMediaItemS3Url;

                                Publish(MessageType.Pdf, null, currentMessage.Date.ToLocalTime(), s3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatFileMediaItem)
                            {
                                var s3Url = currentModel.RemoteMediaItemS3Url;

                                Publish(MessageType.File, null, currentMessage.Date.ToLocalTime(), s3Url, true, currentMessage);
                            }

                            // Runs after whichever publish was chosen, and also when the media
                            // type matched none of the branches.
                            ReloadDataSource(true, true);
                        });
                    }
                    break;
            }
        }

        #endregion


        #region File Data Response Methods

        /// <summary>
        /// Opens tapped media: photos in PhotoBrowserActivity, videos in a player, PDFs and other
        /// files in a document preview. Text messages are ignored, and any error is shown to the
        /// user as an alert.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                var message = Messages[position];

                if (message.isMediaMessage)
                {
                    if (message.Media is ChatPhotoMediaItem)
                    {
                        var photo = message.Media as ChatPhotoMediaItem;

                        // This is a fix for Android 10 as app is loosing access to image assets after app reopen, so if this is scenario, we are saving again image local copy reference and putting in database again each time it is needed...
                        if (((int)Android.OS.Build.VERSION.SdkInt) >= 29 && photo.FileURL != null && photo.FileURL.Path != null && photo.FileURL.Path.ToLower().Contains(Application.PackageName.ToLower()))
                        {
                            var oldURL = photo.FileURL.Path;
                            var imageUri = MediaHelpers.SaveAndGetImagePathUri(this, new Java.IO.File(photo.FileURL.Path));
                            var newURL = Zaldazo.Droid.Core.Helpers.FilePreview.FileIOUtils.getPath(this, imageUri);
                            photo.FileURL = Android.Net.Uri.Parse(newURL);

                            var updatedMessage = ChatMessageRepository.GetChatMessage(message.Id);
                            updatedMessage.LocalMediaItemFileUrl = newURL;

                            // The old file is removed only when the database update did not return
                            // -1, so a failed save keeps the path that is still stored.
                            if (UpdateChatMessage(updatedMessage) != -1)
                            {
                                MediaHelpers.RemoveLocalMedia(oldURL, this, this);
                            }
                        }

                        if (photo.FileURL != null)
                        {
                            Intent I = new Intent(this, typeof(PhotoBrowserActivity));
                            // The photo's URI is passed as the extra under the key "LocalPath".
                            I.PutExtra("LocalPath", photo.FileURL);
                            StartActivity(I);
                        }
                    }
                    else if (message.Media is ChatVideoMediaItem)
                    {
                        var video = message.Media as ChatVideoMediaItem;

                        // A video that is not yet ready to play does nothing on tap.
                        if (video.IsReadyToPlay)
                        {
                            // This is a fix for Android 10 as app is loosing access to video assets after app reopen, so if this is scenario, we are saving again video local copy reference and putting in database again each time it is needed...
                            if (((int)Android.OS.Build.VERSION.SdkInt) >= 29 && video.FileURL != null && video.FileURL.Path != null && video.FileURL.Path.ToLower().Contains(Application.PackageName.ToLower()))
                            {
                                var oldURL = video.FileURL.Path;
                                // Same API 29 re-save as for photos, with null intent data since
                                // the source is the existing file.
                                var imageUri = MediaHelpers.SaveAndGetVideoPathUri(this, null, new Java.IO.File(video.FileURL.Path));
                                var newURL = Zaldazo.Droid.Core.Helpers.FilePreview.FileIOUtils.getPath(this, imageUri);
                                video.FileURL = Android.Net.Uri.Parse(newURL);

                                var updatedMessage = ChatMessageRepository.GetChatMessage(message.Id);
                                updatedMessage.LocalMediaItemFileUrl = newURL;

                                if (UpdateChatMessage(updatedMessage) != -1)
                                {
                                    MediaHelpers.RemoveLocalMedia(oldURL, this, this);
                                }
                            }

                            if (video.FileURL != null)
                            {
                                // Playback goes through MediaHelpers.PlayVideo with the file path,
                                // not through this class's PlayVideo.
                                MediaHelpers.PlayVideo(this, video.FileURL.Path);
                            }
                        }
                    }
                    else if (message.Media is ChatPdfMediaItem)
                    {
                        var pdf = message.Media as ChatPdfMediaItem;

                        if (pdf.FileURL != null)
                        {
                            // GetFileData is called with the file URI before the preview is opened
                            // from its path.
                            Zaldazo.Droid.Core.Helpers.FilePreview.FileIOUtils.GetFileData(pdf.FileURL, this);

                            Zaldazo.Droid.Core.Helpers.FilePreview.DocumentPreviewHelper.PreviewDocument(this, pdf.FileURL.Path.ToString());
                        }
                    }
                    else if (message.Media is ChatFileMediaItem)
                    {
                        var file = message.Media as ChatFileMediaItem;

                        if (file.FileURL != null)
                        {
                            // Files go through the same two preview steps as PDFs.
                            Zaldazo.Droid.Core.Helpers.FilePreview.FileIOUtils.GetFileData(file.FileURL, this);

                            Zaldazo.Droid.Core.Helpers.FilePreview.DocumentPreviewHelper.PreviewDocument(this, file.FileURL.Path.ToString());
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }


        /// <summary>
        /// Opens the URI in any app that handles video/mp4; if no app can, StartActivity throws and
        /// the error is shown as an alert.
        /// </summary>
        public void PlayVideo(Android.Net.Uri filePath)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView, filePath);
                // SetDataAndType sets the data and the MIME type together, so the URI from the
                // constructor is set again along with the type.
                intent.SetDataAndType(filePath, "video/mp4");
                StartActivity(intent);
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, clientMsg: "Could not find a video player that could play the selected m."));
            }
        }

        #endregion

        #region Chat Input Handle and Events

        public override void PhotoButtonClick()
        {
            // The photo button opens the combined image and video capture chooser.
            CaptureImageVideo();
        }

        public override void VideoButtonClick()
        {
            // The video button opens the gallery video picker.
            ChooseVideoFormGallery();
        }

        /// <summary>
        /// Sends a text message, the type named in the app's own MessageType.
        /// </summary>
        protected void SendMessage(string messageText, LorviRel.UserType userType, MessageType MsgType) => SendMessage(messageText, userType);

        /// <summary>
        /// Runs the base send, then stores, displays and publishes the text. The async lambda is
        /// invoked directly, so this method returns at the first await and the rest continues
        /// afterwards.
        /// </summary>
        protected override void SendMessage(string messageText, LorviRel.UserType userType, LorviRel.MessageType MsgType = default)
        {
            base.SendMessage(messageText, userType);

            new Action(async () =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();

                // One UTC time is used for the stored message, the bubble and the publish, so all
                // three carry the same date.
                DateTime creationDate = DateTime.UtcNow;

                // Saved before display so the bubble gets the message id from the save, or -1 if
                // saving failed.
                int messageId = SaveChatMessage(0, MessageType.Text, DestinationType.Outgoing, SenderId, ReceiverId, SenderDisplayName, messageText, creationDate, null, null);

                // The bubble starts as Pending; the awaited result is the bubble passed to Publish
                // below.
                var displayedMessage = await DisplayChatMessage(messageId, MessageType.Text, messageText, SenderId, SenderDisplayName, creationDate, null, false, true, true, DeliveryStatusType.Pending, 0);

                // The displayed bubble is passed along with the text and date; there is no media
                // URL for a text message.
                Publish(MessageType.Text, messageText, creationDate, null, true, displayedMessage);

                // Called once the publish call has returned.
                finishSendingMessage();
            }).Invoke();
        }

        #endregion
    }
}
