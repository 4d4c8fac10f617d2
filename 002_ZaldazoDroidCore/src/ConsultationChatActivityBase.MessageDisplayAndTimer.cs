/*
 * Builds the chat bubble for each stored or arriving message and drives the consultation timer
 * that messages advance. DisplayChatMessage picks a bubble by message type, attaches media from a
 * local file or starts an S3 upload or download, and adds the bubble to Messages on the UI thread.
 * Each message also moves a progress value on a 0–1000 scale. That value is shown on sessionTimer,
 * turned into a "time left" label using consult_time minutes, and saved as a completion
 * percentage. Typing start and stop signals go out over PubNub, with stop sent 3 seconds after the
 * last keystroke. The file also has the complaint form launcher and the timer show and hide
 * animations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using PubNubMessaging.Core;
using System.Text.RegularExpressions;
using Java.Util;
using WVersionManager;
using uk.co.deanwild.materialshowcaseview;
using Android.Text;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Net.Http;
using LorviRel;
using Android.Provider;
using Java.Util.Concurrent;
using Android.Graphics;
using Android.Net;
using Java.IO;
using Android.Media;
using Plugin.Geolocator;
using Xamarin.Essentials;
using ServiceStack;
using Microsoft.AppCenter.Analytics;

namespace Zaldazo.Droid.Core
{
	public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener, View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
	{
        /// <summary>
        /// Returns the bubble it built, or null when the type is not handled or a media message has
        /// no mediaAssetUrl. Only text messages await the timer update; the media branches start it
        /// and do not wait. Upload and download results come back later through continuations that
        /// can change the bubble's Status after this method has returned. The Messages add and the
        /// send/receive refresh are queued with RunOnUiThread, so the bubble may be returned before
        /// it is in the list.
        /// </summary>
        public async Task<ChatMessageBubbleBase> DisplayChatMessage(int msgId, 
                                                                    MessageType msgType, 
                                                                    string text,
                                                                    string senderId, 
                                                                    string senderDisplayName,
                                                                    DateTime creationDate, 
                                                                    string mediaAssetUrl, 
                                                                    bool isRemoteMedia, 
                                                                    bool refreshUI = true, 
                                                                    bool advanceTimer=true, 
                                                                    DeliveryStatusType status = DeliveryStatusType.Pending, 
                                                                    double mediaDurationInSeconds = 0)
        {
            // Runs first so that everything below on this thread uses the English locale.
            ThreadingHelper.ForceEnLocaleOnRunningThread() ;
            Logger.Log("DisplayChatMessage mediaAssetUrl " + mediaAssetUrl);
            // Decides outgoing or incoming from the sender. The media branches use this to choose
            // between uploading and downloading, and the final refresh uses it to choose between
            // send and receive handling.
            DestinationType destination = GetDestinationType(senderId);
            ChatMessageBubbleBase msg = null;
            bool isvalidMsg = true;
            // Text from a sender whose id is "system" in any letter case is shown as a system
            // bubble instead. A system bubble never advances the timer.
            if (msgType == MessageType.Text && senderId != null && senderId.ToLowerSafe() == "system")
            {
                msgType = MessageType.SystemText;
            }
            if (msgType == MessageType.SystemText)
            {
                // The welcome message.
                msg = new ChatSystemMessageBubble(text);
                msg.Id = msgId;
            }
            else if (msgType == MessageType.Text)
            {
                if (advanceTimer)
                {
                    // Awaited with the original text, before the test key is swapped below, so the
                    // test key still earns its fixed half-bar progress. Any completion handling
                    // finishes before the bubble is built.
                    await MakeTimerProgress(TimerProgressWeights.TextMessage, 0, text);
                }
                
                // Runs after the timer update. Moving this swap above the timer call would lose
                // the test progress.
                if (text.ToLower()=="curatestkey")
                {
                    text = "-- System Admin : This Will advance timer for testing only. Don't Worry --";
                }
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, text, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
                //Now it's a bubble for sure, Load the components
                ((ChatMessageBubble)msg).LoadData();
            }
            else if (msgType == MessageType.Photo && mediaAssetUrl != null)
            {
                ChatPhotoMediaItem photoItem = new ChatPhotoMediaItem();
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, photoItem, text, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    // Photos add a flat 50 units, which is 5% of the bar, whatever their size.
                    MakeTimerProgress(TimerProgressWeights.PhotoMessage);
                }

                if (destination == DestinationType.Outgoing)
                {
                    photoItem.AppliesMediaViewMaskAsOutgoing = true;
                    // An outgoing photo is re-uploaded while its status is Pending, UploadFailed
                    // or Failed. It is uploaded only if the local file still exists. If the file
                    // is gone, nothing is uploaded and FileURL stays unset.
                    if (isRemoteMedia == true && (status == DeliveryStatusType.Pending || status == DeliveryStatusType.UploadFailed || status == DeliveryStatusType.Failed))
                    {
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(mediaAssetUrl);
                            UploadToS3(_file, msgId, msg).ContinueWith(async isUploadedTask =>
                            {
                                if (isUploadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.UploadFailed;
                            });
                            // While uploading, the bubble shows the local file URI rather than an
                            // in-memory image.
                            photoItem.Image = null;
                            photoItem.FileURL = uri;
                        }
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists==true)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            photoItem.FileURL = uri;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                            // The local copy is missing, so the stored record's
                            // RemoteMediaItemS3Url is used to fetch it again. FileURL is left null
                            // until the download fills the bubble.
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg).ContinueWith(async isDownloadedTask =>
                            {
                                if (isDownloadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                            });

                            photoItem.Image = null;
                            photoItem.FileURL = null;
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    photoItem.AppliesMediaViewMaskAsOutgoing = false;
                    // For incoming remote media, mediaAssetUrl is the remote location, which is
                    // passed straight to DownloadFromS3.
                    if (isRemoteMedia == true)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        DownloadFromS3(mediaAssetUrl, msgId, msg).ContinueWith(async isDownloadedTask =>
                        {
                            if (isDownloadedTask.Result == false)
                                ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                        });
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                        photoItem.Image = null;
                        photoItem.FileURL = null;
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists == true)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            photoItem.FileURL = uri;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            if (_chatMessage != null && !string.IsNullOrEmpty(_chatMessage.RemoteMediaItemS3Url))
                            {
                                Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                                DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg);
                                Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                            }
                            else
                            {
                                status = DeliveryStatusType.DownloadFailed;
                            }
                        }
                    }
                }
            }
            else if (msgType == MessageType.Video && mediaAssetUrl != null)
            {
                ChatVideoMediaItem videoItem = new ChatVideoMediaItem(this, null, false);
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, videoItem, text, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    // Video advances the timer by its length. For example, 120 s in a 20-minute
                    // consultation gives 100 units, which is 10% of the bar.
                    MakeTimerProgress(TimerProgressWeights.VideoMessge, mediaDurationInSeconds);
                }

                if (destination == DestinationType.Outgoing)
                {
                    videoItem.AppliesMediaViewMaskAsOutgoing = true;
                    // The URI and the Java file are built before the branch. The upload therefore
                    // reads uri.Path, while the existence check below still uses the raw
                    // mediaAssetUrl string.
                    var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                    var _file = new Java.IO.File(uri.Path);
                    if (isRemoteMedia == true && (status == DeliveryStatusType.Pending || status == DeliveryStatusType.UploadFailed || status == DeliveryStatusType.Failed))
                    {
                        UploadToS3(_file, msgId, msg).ContinueWith(async isUploadedTask =>
                        {
                            if (isUploadedTask.Result == false)
                                ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.UploadFailed;
                        });
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists == true)
                        {
                            videoItem.FileURL = uri;
                            // The video is marked playable only when a local file backs it.
                            // Download paths leave IsReadyToPlay false.
                            videoItem.IsReadyToPlay = true;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", uri.Path);
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg).ContinueWith(async isDownloadedTask =>
                            {
                                if (isDownloadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                            });
                            videoItem.AppliesMediaViewMaskAsOutgoing = true;
                            videoItem.IsReadyToPlay = false;
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    videoItem.AppliesMediaViewMaskAsOutgoing = false;

                    if (isRemoteMedia == true)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        DownloadFromS3(mediaAssetUrl, msgId, msg).ContinueWith(async isDownloadedTask =>
                        {
                            if (isDownloadedTask.Result == false)
                                ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                        });
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists == true)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            videoItem.FileURL = uri;
                            videoItem.IsReadyToPlay = true;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            if (_chatMessage != null && !string.IsNullOrEmpty(_chatMessage.RemoteMediaItemS3Url))
                            {
                                Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                                DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg);
                                Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                            }
                            else
                            {
                                status = DeliveryStatusType.DownloadFailed;
                            }
                        }
                    }
                }
            }
            else if (msgType == MessageType.Audio && mediaAssetUrl != null)
            {
                ChatAudioMediaItem audioItem = new ChatAudioMediaItem(null, false);
                // Audio bubbles get null text, so any caption passed in is not shown.
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, audioItem, null, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    MakeTimerProgress(TimerProgressWeights.AudioMessage, mediaDurationInSeconds);
                }

                if (destination == DestinationType.Outgoing)
                {
                    audioItem.AppliesMediaViewMaskAsOutgoing = true;
                    var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                    var _file = new Java.IO.File(uri.Path);
                    // Unlike photo and video, outgoing audio is uploaded only while its status is
                    // Pending. UploadFailed and Failed go to the local-file branch instead.
                    if (isRemoteMedia == true && status == DeliveryStatusType.Pending)
                    {
                        UploadToS3(_file, msgId, msg).ContinueWith(async isUploadedTask =>
                        {
                            if (isUploadedTask.Result == false)
                                ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.UploadFailed;
                        });
                    }
                    else
                    {
                        // Existence is checked on the parsed uri.Path, not on the raw string. When
                        // the file is missing, the fallback downloads from mediaAssetUrl itself
                        // rather than from the stored record.
                        bool fileExists = System.IO.File.Exists(uri.Path);
                        if (fileExists)
                        {
                            audioItem.FileURL = uri;
                            audioItem.IsReadyToPlay = true;
                        }
                        else
                        {
                            Logger.Log("File Not Found Locally. Refetch from S3: {0}", uri.Path);
                            DownloadFromS3(mediaAssetUrl, msgId, msg).ContinueWith(async isDownloadedTask =>
                            {
                                if (isDownloadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                            });
                            audioItem.AppliesMediaViewMaskAsOutgoing = true;
                            audioItem.IsReadyToPlay = false;
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    audioItem.AppliesMediaViewMaskAsOutgoing = false;
                    if (isRemoteMedia == true)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        DownloadFromS3(mediaAssetUrl, msgId, msg).ContinueWith(async isDownloadedTask =>
                        {
                            if (isDownloadedTask.Result == false)
                                ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                        });
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            audioItem.FileURL = uri;
                            audioItem.IsReadyToPlay = true;
                        }
                        else
                        {
                            // Incoming audio with no local file is marked DownloadFailed right
                            // away. There is no lookup of a stored S3 URL.
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }
                }
            }
            else if (msgType == MessageType.Pdf && mediaAssetUrl != null)
            {
                ChatPdfMediaItem pdfItem = new ChatPdfMediaItem();
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, pdfItem, null, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
               if (advanceTimer)
                {
                    MakeTimerProgress(TimerProgressWeights.PdfMessage);
                }

                if (destination == DestinationType.Outgoing)
                {
                    pdfItem.AppliesMediaViewMaskAsOutgoing = true;
                    // Outgoing PDFs and files are uploaded whenever isRemoteMedia is set, with no
                    // status check. They are uploaded only if the local file exists.
                    if (isRemoteMedia == true)
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            UploadToS3(_file, msgId, msg).ContinueWith(async isUploadedTask =>
                            {
                                if (isUploadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.UploadFailed;
                            });
                            pdfItem.FileURL = uri;
                        }
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            pdfItem.FileURL = uri;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg).ContinueWith(async isDownloadedTask =>
                            {
                                if (isDownloadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                            });
                            pdfItem.FileURL = null;
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    pdfItem.AppliesMediaViewMaskAsOutgoing = false;
                    if (isRemoteMedia == true)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        // No continuation is attached to this download, so its result does not set
                        // DownloadFailed here.
                        DownloadFromS3(mediaAssetUrl, msgId, msg);
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                        pdfItem.FileURL = null;
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            pdfItem.FileURL = uri;
                        }
                        else
                        {
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }
                }
            }
            else if (msgType == MessageType.File && mediaAssetUrl != null)
            {
                ChatFileMediaItem fileItem = new ChatFileMediaItem();
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, fileItem, null, "", LorviRel.MessageType.Text);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    MakeTimerProgress(TimerProgressWeights.FileMessage);
                }

                if (destination == DestinationType.Outgoing)
                {
                    fileItem.AppliesMediaViewMaskAsOutgoing = true;
                    if (isRemoteMedia == true)
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            UploadToS3(_file, msgId, msg).ContinueWith(async isUploadedTask =>
                            {
                                if (isUploadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.UploadFailed;
                            });
                            fileItem.FileURL = uri;
                        }
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            var _file = new Java.IO.File(uri.Path);
                            fileItem.FileURL = uri;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                            ChatMessage _chatMessage = ChatMessageRepository.GetChatMessage(msgId);
                            DownloadFromS3(_chatMessage.RemoteMediaItemS3Url, msgId, msg).ContinueWith(async isDownloadedTask =>
                            {
                                if (isDownloadedTask.Result == false)
                                    ((ChatMessageBubble)msg).Status = LorviRel.DeliveryStatusType.DownloadFailed;
                            });
                            fileItem.FileURL = null;
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    fileItem.AppliesMediaViewMaskAsOutgoing = false;
                    if (isRemoteMedia == true)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        DownloadFromS3(mediaAssetUrl, msgId, msg);
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                        fileItem.FileURL = null;
                    }
                    else
                    {
                        bool fileExists = System.IO.File.Exists(mediaAssetUrl);
                        if (fileExists)
                        {
                            var uri = Android.Net.Uri.Parse(mediaAssetUrl);
                            fileItem.FileURL = uri;
                        }
                        else
                        {
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }
                }
            }
            else
            {
                // Other types, and media types with a null mediaAssetUrl, produce no bubble.
                // Nothing is added to Messages, but the refresh below still runs.
                isvalidMsg = false;
            }

            if (msg != null)
            {
                // The avatar key is chosen by comparing the sender with this screen's SenderId.
                // Any other sender gets the receiver's avatar.
                msg.AvatarImageAWSKey = (senderId == SenderId) ? SenderAvatarImage : ReceiverAvatarImage;
                // The value is parsed by name into the backend enum, then unboxed as the LorviRel
                // enum. This only works while both enums keep the same underlying values.
                msg.Status = (LorviRel.DeliveryStatusType)Enum.Parse(typeof(DeliveryStatusType), status.ToString());
                msg.Destination = (LorviRel.DestinationType)Enum.Parse(typeof(DestinationType), destination.ToString());
            }

            RunOnUiThread(() =>
            {
                if (isvalidMsg == true)
                {
					// Messages is locked because background work may touch the list while the UI
					// thread adds to it.
					lock (Messages)
					{
						Messages.Add(msg);
					}
				}

                if (refreshUI == true)
                {
                    // Only outgoing text, photo and video run the send finish. Outgoing audio, PDF
                    // and file, and everything incoming or system, run the receive finish.
                    if (destination == DestinationType.Outgoing && (msgType == MessageType.Text || msgType == MessageType.Photo || msgType == MessageType.Video))
                    {
                        finishSendingMessage();
                    }
                    else
                    {
                        finishReceivingMessage();
                    }
                }
            });
            return msg;
        }

        /// <summary>
        /// Debounces the typing indicator. The first change after a stop sends "started". Every
        /// change pushes a "stopped" signal 3 s into the future and cancels the earlier one, so
        /// "stopped" is sent only once the user has paused for 3 s.
        /// </summary>
        public override void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            base.OnTextChanged(s, start, before, count);
            // UserTyping stays true until SignalTypingStopped clears it. This keeps repeat
            // keystrokes from sending more "started" signals.
            if (UserTyping == false)
            {
				SignalTypingStarted();
				UserTyping = true;
            }

            Java.Lang.IRunnable anim = new Java.Lang.Runnable(() =>
            {
                SignalTypingStopped();
            });

            // shouldStopped holds PostDelayed's result, which is true when the last runnable was
            // queued. Only then is there a pending runnable to remove.
            if (mLeakyHandler != null && shouldStopped == true)
            {
                Logger.Log("shouldStopped");
                mLeakyHandler.RemoveCallbacks(pendingTypingStoppedRunnable);
            }
            else if (mLeakyHandler == null)
            {
                // The handler is created lazily on the first keystroke. This is on the UI thread,
                // so the delayed runnable also runs on that thread's looper.
                mLeakyHandler = new Handler();
            }

            pendingTypingStoppedRunnable = anim;
            // Each keystroke queues a fresh runnable. Typing at 14:00:00 and again at 14:00:02
            // sends the stop at 14:00:05, not 14:00:03.
            shouldStopped = mLeakyHandler.PostDelayed(anim, 3000);
        }

        /// <summary>
        /// The runnable most recently posted to mLeakyHandler. It is kept so that the next
        /// keystroke can remove it before posting a new one.
        /// </summary>
        private Java.Lang.IRunnable pendingTypingStoppedRunnable;

		/// <summary>
		/// Sends a typing-indicator signal with ShowTypingIndicator set. Other clients on
		/// ViewModel.ChannelName can tell it apart from a chat message by isTypingIndicatorSignal.
		/// </summary>
		public void SignalTypingStarted()
		{

			ChatMessageDto msg = new ChatMessageDto();
			msg.isTypingIndicatorSignal = true;
			msg.ShowTypingIndicator = true;
			msg.SenderId = SenderId;
			msg.ReceiverId = ReceiverId;

			BackgroundWorker.InvokeInBackground(() =>
			{
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // The PubNub instance is created on first use on the background thread and then
                // reused. The success callback is empty; failures go to HandlePubNubError.
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
				PubNub.Publish(ViewModel.ChannelName, msg, false, x => { }, HandlePubNubError);
			}, delay: 0);
		}

		/// <summary>
		/// The same signal as SignalTypingStarted, but with ShowTypingIndicator false.
		/// </summary>
		public void SignalTypingStopped()
		{
			ChatMessageDto msg = new ChatMessageDto();
			msg.isTypingIndicatorSignal = true;
			msg.ShowTypingIndicator = false;
			msg.SenderId = SenderId;
			msg.ReceiverId = ReceiverId;

			BackgroundWorker.InvokeInBackground(() =>
			{
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
				PubNub.Publish(ViewModel.ChannelName, msg, false, x => { }, HandlePubNubError);
			}, delay: 0);

            // Cleared on the calling thread straight away, before the background publish has run.
            // The next keystroke therefore sends "started" again even if this stop is still
            // queued.
            UserTyping = false;
		}

        public void AddTimer()
		{
            
		}

		/// <summary>
		/// Slides the timer bar down 50 px from above while fading it in over 1 s. The optional
		/// callback is posted after the same 1 s, so it runs once the animation has finished.
		/// </summary>
		public void ShowTimer(Action completionDelegate = null)
		{
			isTimerHidden = false;

			// The start position and transparency are set before the view becomes visible, so it
			// never shows at full opacity in its final place.
			TimerContainer.TranslationY = -50f;

			TimerContainer.Visibility = ViewStates.Visible;
			TimerContainer.Alpha = 0.0f;

			// First move down and slide to show
			TimerContainer.Animate()
			   .SetStartDelay(0)
			   .SetDuration(1000)
			   .TranslationY(0f)
			   .Alpha(1.0f);

            if (completionDelegate != null)
            {
                TimerContainer.PostDelayed(completionDelegate, 1000);
            }
		}

		/// <summary>
		/// The reverse of ShowTimer: slides up 50 px while fading out over 1 s.
		/// </summary>
		public void HideTimer()
		{
			isTimerHidden = true;

			TimerContainer.TranslationY = 0;
			TimerContainer.Alpha = 1;

			TimerContainer.Animate()
			   .SetStartDelay(0)
			   .SetDuration(1000)
			   .TranslationY(-50)
			   .Alpha(0.0f);

            // The view becomes Gone only after the 1 s fade has finished. This stops it taking
            // layout space without cutting the animation short.
            TimerContainer.PostDelayed(() =>
            {
                TimerContainer.Visibility = ViewStates.Gone;
            }, 1000);
		}

        /// <summary>
        /// Takes a percentage and stores it as units on the 0–1000 scale. For example,
        /// ResetTimer(50) gives 500, which is half the bar. The default of 1 gives 10 units.
        /// </summary>
        public void ResetTimer(double value=1)
		{
			var progress = (float)(value) * 10;
            if ((int)Build.VERSION.SdkInt >= 11)
			{
				sessionTimer.Progress = (int)progress;
            }
            else
			{
                sessionTimer.Progress = (int)progress;
			}


            // The stored value is what MakeTimerProgress adds to next, so it must match the bar
            // and label.
            consultationProgress = progress;

			sessionTimerLabel.Text = GetTimeStringFromProgress(progress);

            Logger.Log(sessionTimer.Progress);
        }

        /// <summary>
        /// Turns a media length in seconds into a fraction of the whole consultation. With
        /// consult_time = 20 minutes and 120 s, (2 / 20) × 100 = 10 percent, then 10 / 100 = 0.1.
        /// The caller multiplies by 1000 to get units.
        /// </summary>
        private float FromDurationToProgress(double Duration)
        {
            var t = consult_time;
            var progressPerSecond = ((float)(Duration / 60) / t * 100);
            var progressAward = 1 * (float)(progressPerSecond / 100);
            return progressAward;
        }

        /// <summary>
        /// Turns units into remaining time. Units / 10 is the percent, rounded up, and the minutes
        /// passed are percent × consult_time / 100. With 505 units and 20 minutes: 51% gives 10.2
        /// minutes passed, so about 09:48 left. The time left is clamped to zero, so progress past
        /// 1000 shows 00:00.
        /// </summary>
        string GetTimeStringFromProgress(double Progress)
		{
            var t = consult_time;
            var timepassed = (float)Math.Ceiling((double)Math.Round(Progress, 6) / 10) * t / 100;
            float timeLeftInMins = t - timepassed;
            if (timeLeftInMins < 0) timeLeftInMins = 0;
            TimeSpan tsTimeLeft = TimeSpan.FromMinutes((double)timeLeftInMins);
            string minuteseconds = tsTimeLeft.ToString(@"mm\:ss");
            return string.Format("{0} {1}", minuteseconds, Globalization.LocalizedString("ChatTimerMinutesLeft"));
 		}

		float GetProgressFromTime(double duration)
		{
			return FromDurationToProgress(duration);
		}

		/// <summary>
		/// Text earns progress per word: 1 / (25 × consult_time) of the bar per word. With 20
		/// minutes and 10 words, that is 0.02, or 20 units. Web links are replaced with a single
		/// dash before counting, so a long URL counts as one token.
		/// </summary>
		float GetProgressFromTextLength(string text)
		{
            foreach (Match m in ChatMessageHelper.GetRexMatchCollectionForWebUrls(text))
			{
                text = text.Replace(m.Value, "-");
			}
            var WordCount = StringHelpers.GetWords(text).Length;
            var charactersPerSecond = 5.0f;
            var averageTimeToReadaWord = (float)(WordCount / charactersPerSecond);

			var MagicFactor = 25f * consult_time;
			var ConstantPerWordProgress = 1F / MagicFactor; 

            var progress = WordCount * ConstantPerWordProgress;

			//This is to cover consultationProgress flow during UI Tests.
			if (text.ToLower() == "curatestkey")
            {
                progress = 0.5f; 
            }
                
			return progress;
		}

        /// <summary>
        /// Adds one message's weight to consultationProgress and animates the bar. Completion runs
        /// once the total reaches 1000. The result is saved as a percentage both in the repository
        /// and on chatRoom. During the tutorial nothing changes, and nothing is saved.
        /// </summary>
        public async Task MakeTimerProgress(TimerProgressWeights ProgressWeight, double durationInSeconds = 0, string text = "")
		{
            if (onTutorial == true) return;

            //Reload Progress
            double progress = consultationProgress;

            //IF consult is complete do not consulte
            if (progress < 1000)
			{
                //Calculate Timer Progress per message
                progress += CalculateTimerProgressPerMessages(ProgressWeight, durationInSeconds, text);

                if ((int)Build.VERSION.SdkInt >= 11)
                {
                    // Animates the view's "progress" property to the new value over 500 ms, with
                    // deceleration. Only the on-screen bar is animated; the stored value changes
                    // at once.
                    var animation = ObjectAnimator.OfInt(sessionTimer, "progress", (int)progress);
                    animation.SetDuration(500);
                    animation.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation.Start();
                }
                else
                {
                    sessionTimer.Progress = (int)progress;
                }

			    consultationProgress = progress;
                sessionTimerLabel.Text = GetTimeStringFromProgress(progress);
			}

			//Complete Timer after progress is finished and no completed the consultation
            if (progress >= 1000 && chatRoom.CompletionPercentageInDouble < 100)
			{
                // CompletionPercentageInDouble is updated right after this. Once it reaches 100,
                // later messages do not trigger completion again. For example, 980 + 40 units
                // gives 1020 and completes; the stored percentage becomes 102, which blocks a
                // repeat.
                await ProgressViewDidComplete((int)progress);
            }

            // Units / 10 gives the percentage. It can go above 100 when the last message
            // overshoots.
            double progressPercentage = (double)(progress / 10);
            ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, progressPercentage);
            chatRoom.CompletionPercentageInDouble = progressPercentage;
		}

        /// <summary>
        /// Returns units on the 0–1000 scale. Text and timed media scale their fraction by 1000.
        /// Photo, PDF and file each add a flat 50. WelcomeMessage matches no branch and adds 0.
        /// </summary>
        double CalculateTimerProgressPerMessages(TimerProgressWeights ProgressWeight, double durationInSeconds = 0, string text = "")
        {
            double progress = 0;

            //Cacluate Progress per text.
            if (ProgressWeight == TimerProgressWeights.TextMessage)
            {
                    var progressue = GetProgressFromTextLength(text) * 1000;
                    progress += progressue;
            }
            else if (ProgressWeight == TimerProgressWeights.PhotoMessage)
            {
                progress += 50;
            }
            else if (ProgressWeight == TimerProgressWeights.VideoMessge)
            {
                var progressue = GetProgressFromTime(durationInSeconds) * 1000;
                progress += progressue;
            }
            else if (ProgressWeight == TimerProgressWeights.AudioMessage)
            {
                var progressue = GetProgressFromTime(durationInSeconds) * 1000;
                progress += progressue;
            }
            else if (ProgressWeight == TimerProgressWeights.PdfMessage)
            {
                progress += 50;
            }
            else if (ProgressWeight == TimerProgressWeights.FileMessage)
            {
                progress += 50;
            }
            return progress;
        }

        /// <summary>
        /// True when the message was created less than 5 s after the consultation. A message dated
        /// earlier than the consultation has a negative gap, so it also counts. Returns false when
        /// either the message or the view model is null.
        /// </summary>
        bool IsWelcomeMessage(ChatMessageDto chatMessage)
		{
			if (chatMessage != null && ViewModel != null)
			{
				//Let it breathe 5 Seconds is very much acceptible.
				return ((chatMessage.CreationDate - ViewModel.Created).TotalSeconds < 5);
			}
            return false;
		}

		public void UpdateTimerStatusPeriodically()
		{
		}
		public void UpdateTimerStatusPeriodically(float period)
		{
		}

		protected virtual void InitializeContextMenuOptions()
		{

		}

		public virtual async void ContextMenuOptionClicked(int optionIndex)
		{
			// Only indexes 2, 3 and 4 do anything. Any other index, including 0 and 1, is ignored.
			if (optionIndex == 2)
			{
				RefreshChat();
			}
			else if (optionIndex == 3)
			{
				ComplaintConsultation();
			}
			else if (optionIndex == 4)
			{
				ReportAbuse();
			}
		}

		public void ComplaintConsultation()
		{
			Intent intent = new Intent(this, typeof(FeedbackFormActivity));

			intent.PutExtra("Title", Globalization.LocalizedString("ComplaintNavTitle"));
			intent.PutExtra("Reason", Globalization.LocalizedString("ComplaintReason"));
			intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
			intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));
            intent.PutExtra("ReceiverCountry", ReceiverCountry);
            intent.PutExtra("ReceiverTenant", ReceiverTenant);


			// Six complaint options are always built. In the user app a seventh is inserted at
			// index 5, so the sixth option is moved to the end of the list.
			List<string> radioButtonTitles = new List<string>(new string[] { Globalization.LocalizedString("ComplaintOption1"), Globalization.LocalizedString("ComplaintOption2"), Globalization.LocalizedString("ComplaintOption3"), Globalization.LocalizedString("ComplaintOption4"), Globalization.LocalizedString("ComplaintOption5"), Globalization.LocalizedString("ComplaintOption6") });
			if (BLL.isUserApp == true && radioButtonTitles.Count > 5)
				radioButtonTitles.Insert(5, Globalization.LocalizedString("ComplaintOption7"));

			intent.PutStringArrayListExtra("RadioButtonTitles", radioButtonTitles);


            // The feedback request is filled in here from the consultation and the stored
            // "UserId". It is passed to the form as JSON in the "ViewModel" extra.
            var request = new SubmitFeedbackRequest
			{
                CustomerId = ViewModel.SubscriberCustomerId,
                DocId = ViewModel.SubscriberDocId,
                OriginatorUserAuthid = AppPreferencesHelper.GetInt("UserId"),
                ConsultationId = ViewModel.ConsultationId,
                FeedbackType = "Complaint",
                Meta = DeviceHelper.GetDeviceInfo(),
			};
			intent.PutExtra("SuccessMessage", Globalization.LocalizedString("ComplaintSentMsg"));
			intent.PutExtra("ViewModel", ServiceStack.Text.JsonSerializer.SerializeToString<SubmitFeedbackRequest>(request));
			StartActivity(intent);
        }


        /// <summary>
        /// Selects how CalculateTimerProgressPerMessages weighs a message. The order matters only
        /// as enum values. WelcomeMessage carries no weight.
        /// </summary>
        public enum TimerProgressWeights
        {
            TextMessage,
            PhotoMessage,
            VideoMessge,
            AudioMessage,
            WelcomeMessage,
            PdfMessage,
            FileMessage,
        }
	}
}
