/*
 * Sends picked or shared attachments as outgoing chat messages, and runs the long-press menu and
 * tap handling for chat bubbles. Attachments flow from the Attachments list, filled by the
 * document picker or by forwarding, into Attachment_FinishedSendMedia. That method sorts each item
 * by extension, stores it through SaveChatMessage as a Pending outgoing message, and posts the
 * matching bubble to the UI thread. ShowPopup builds three PopupWindows (dimmed background, bubble
 * snapshot and action menu) and fills selectedMessage for the Copy, Forward and Save actions.
 * DismissPopup tears these down, restores selectedCell and clears selectedMessage.
 * OnItemMediaClick opens tapped media, first moving some files to shared storage on Android 10 and
 * later.
 */
using System;
using AndroidMediaPicker.Helpers;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core.Common;
using Zaldazo.Droid.Core.Helpers;
using Zaldazo.Droid.Core.Helpers.FilePreview;
using LorviRel;
using Newtonsoft.Json;
using Plugin.CurrentActivity;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Handles one video picked from the gallery. Videos shorter than
        /// Constants.MIN_CHAT_VIDEO_SECONDS only produce a toast. Other videos are stored as a
        /// Pending outgoing message and then shown. The save runs on the calling thread, while the
        /// toast and the bubble are posted through RunOnUiThread, so the method can be called off
        /// the UI thread. A null caption is stored and shown as null.
        /// </summary>
        protected void OnGalleryVideoSelected(object sender, string filePath, string caption=null)
        {
            // Set before the duration read and the save, so both run under the locale this helper
            // sets for the current thread.
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // The same duration is stored with the message and passed to the bubble, so both show
            // the same length.
            double duration = MediaHelpers.GetVideoDurationInSeconds(filePath, this);
            if (duration < Constants.MIN_CHAT_VIDEO_SECONDS)
            { RunOnUiThread(() => { Toast.MakeText(this, Globalization.LocalizedString("valVideoLengthError"), ToastLength.Short).Show(); }); return; }

            // The id returned here is the one given to DisplayChatMessage, which ties the bubble
            // to the stored row. A null filePath is stored as an empty string, but the bubble
            // still gets the raw filePath.
            int msgId = SaveChatMessage(
                0,
                MessageType.Video,
                DestinationType.Outgoing,
                SenderId,
                ReceiverId,
                SenderDisplayName,
                caption,
                DateTime.UtcNow,
                filePath ?? string.Empty,
                null,
                DeliveryStatusType.Pending,
                duration);

            RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.Video, text: caption, senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow,
                mediaAssetUrl: filePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: duration); });
        }

        /// <summary>
        /// Sends whatever forwarded content is waiting, attachments first and then text. Both can
        /// be sent in one call. Attachment_FinishedSendMedia is async but contains no await, so it
        /// runs to completion before the text step starts.
        /// </summary>
        protected void SendForwardMessages()
        {
            // A null list means nothing to send; Attachment_FinishedSendMedia sets it back to null
            // when it finishes.
            if (Attachments != null)
            {
                Attachment_FinishedSendMedia();
            }

            if (ForwardedTexts != null)
            {
                ForwardedTexts_FinishedSendText();
            }
        }

        /// <summary>
        /// Walks Attachments in order. Each item is classified by extension, saved as a Pending
        /// outgoing message of the matching type, and its bubble is posted to the UI thread.
        /// Attachments must not be null when this is called, because the loop itself is outside any
        /// try block. An exception inside one item's branch is logged and the loop goes on to the
        /// next item. Items rejected for being too short also do not stop the rest.
        /// </summary>
        protected async void Attachment_FinishedSendMedia()
        {
            foreach (FileData item in Attachments)
            {
                // Holds one of the category words image, video, audio, pdf or file. If the checks
                // below throw, fileEx keeps its last value, the raw extension or empty, and the
                // item is skipped unless that value equals a category word.
                string fileEx = string.Empty;
                try
                {
                    fileEx = item.FileExtension;
                    // The first matching check wins, in the order image, video, audio, pdf. Any
                    // extension none of them accepts falls through to the generic file type.
                    if (FileIOUtils.IsImage(item.FileExtension))
                        fileEx = "image";
                    else if (FileIOUtils.IsVideo(item.FileExtension))
                        fileEx = "video";
                    else if (FileIOUtils.IsAudio(item.FileExtension))
                        fileEx = "audio";
                    else if (FileIOUtils.IsPdf(item.FileExtension))
                        fileEx = "pdf";
                    else
                        fileEx = "file";
                }
                catch (Exception ex) { Logger.LogException(ex); }

                // Photos are stored with a caption taken from FileText. A blank caption is stored
                // as an empty string but shown as null, so the bubble gets no caption text.
                if (fileEx == "image")
                {
                    try
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        int msgId = SaveChatMessage(
                            0,
                            MessageType.Photo,
                            DestinationType.Outgoing,
                            SenderId,
                            ReceiverId,
                            SenderDisplayName,
                            (!string.IsNullOrWhiteSpace(item.FileText) ? item.FileText : string.Empty),
                            DateTime.UtcNow,
                            (item.FileDevicePath ?? string.Empty),
                            null,
                            DeliveryStatusType.Pending,
                            0);

                        // The lambda captures item. C# gives each foreach iteration its own
                        // variable, so each posted bubble uses its own attachment even though the
                        // UI thread runs it later.
                        RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.Photo, text: (!string.IsNullOrWhiteSpace(item.FileText) ? item.FileText : null), senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow, mediaAssetUrl: item.FileDevicePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: 0); });
                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
                else if (fileEx == "video")
                {
                    try
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        // Same minimum-length rule as OnGalleryVideoSelected. Here continue skips
                        // only this video, and the remaining attachments are still sent.
                        double duration = MediaHelpers.GetVideoDurationInSeconds(item.FileDevicePath, this);
                        if (duration < Constants.MIN_CHAT_VIDEO_SECONDS)
                        { RunOnUiThread(() => { Toast.MakeText(this, Globalization.LocalizedString("valVideoLengthError"), ToastLength.Short).Show(); }); continue; }

                        int msgId = SaveChatMessage(
                            0,
                            MessageType.Video,
                            DestinationType.Outgoing,
                            SenderId,
                            ReceiverId,
                            SenderDisplayName,
                            (!string.IsNullOrWhiteSpace(item.FileText)) ? item.FileText : string.Empty,
                            DateTime.UtcNow,
                            (item.FileDevicePath ?? string.Empty),
                            null,
                            DeliveryStatusType.Pending,
                            duration);

                        ((Activity)this).RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.Video, text: (!string.IsNullOrWhiteSpace(item.FileText) ? item.FileText : null), senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow, mediaAssetUrl: item.FileDevicePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: duration); });

                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
                else if (fileEx == "audio")
                {
                    // Duration in whole seconds, taken from the AMR helper.
                    long mediaItem = 0;
                    try
                    {
                        // The AMR duration in milliseconds is divided by 1000 to compare it with
                        // MIN_CHAT_VOICE_SECONDS. For example, a raw value of 35000 gives 35. The
                        // division is integer division, so any fractional part is dropped before
                        // the check.
                        mediaItem = ((MediaUtil.getAmrDuration(item.FileDevicePath) / 1000));
                        // Voice notes below Constants.MIN_CHAT_VOICE_SECONDS are skipped with
                        // their own toast; the loop continues with the next item.
                        if (mediaItem < Constants.MIN_CHAT_VOICE_SECONDS)
                        { RunOnUiThread(() => { Toast.MakeText(this, Globalization.LocalizedString("valVoiceNoteLengthError"), ToastLength.Short).Show(); }); continue; }

                        // Narrowed to int because this branch passes the duration to
                        // SaveChatMessage and the bubble as an int.
                        int duration = (int)mediaItem;
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        // Audio has no caption, and FileDevicePath is passed without the
                        // empty-string fallback the other branches use.
                        int msgId = SaveChatMessage(
                            0,
                            MessageType.Audio,
                            DestinationType.Outgoing,
                            SenderId,
                            ReceiverId,
                            SenderDisplayName,
                            string.Empty,
                            DateTime.UtcNow,
                            item.FileDevicePath,
                            null,
                            DeliveryStatusType.Pending,
                            duration);
                        ((Activity)this).RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.Audio, text: null, senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow, mediaAssetUrl: item.FileDevicePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: duration); });

                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
                else if (fileEx == "pdf")
                {
                    // PDFs are stored without a caption or duration. The bubble gets null text and
                    // a zero duration.
                    try
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        int msgId = SaveChatMessage(
                            0,
                            MessageType.Pdf,
                            DestinationType.Outgoing,
                            SenderId,
                            ReceiverId,
                            SenderDisplayName,
                            string.Empty,
                            DateTime.UtcNow,
                            (item.FileDevicePath ?? string.Empty),
                            null,
                            DeliveryStatusType.Pending,
                            0);
                        ((Activity)this).RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.Pdf, text: null, senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow, mediaAssetUrl: item.FileDevicePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: 0); });

                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
                else if (fileEx == "file")
                {
                    // Catch-all branch for any extension not recognised above, stored as
                    // MessageType.File with no caption.
                    try
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        int msgId = SaveChatMessage(
                            0,
                            MessageType.File,
                            DestinationType.Outgoing,
                            SenderId,
                            ReceiverId,
                            SenderDisplayName,
                            string.Empty,
                            DateTime.UtcNow,
                            (item.FileDevicePath ?? string.Empty),
                            null, //thumbnail Shared location absolute path
                            DeliveryStatusType.Pending,
                            0);
                        ((Activity)this).RunOnUiThread(() => { DisplayChatMessage(msgId: msgId, msgType: MessageType.File, text: null, senderId: SenderId, senderDisplayName: SenderDisplayName, creationDate: DateTime.UtcNow, mediaAssetUrl: item.FileDevicePath, isRemoteMedia: true, refreshUI: true, advanceTimer: true, status: DeliveryStatusType.Pending, mediaDurationInSeconds: 0); });

                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
            }

            // Clearing both lists marks the attachments as sent, so a later SendForwardMessages
            // call finds nothing to resend.
            Attachments = null;
            MainActivityBase.SharedFileList = null;
            // Runs once, after every item has been queued.
            HookKeyboardDismiess(chatLayout);
        }

        /// <summary>
        /// Opens the document picker. Whatever list it returns becomes Attachments and is sent at
        /// once. Each picked file is still classified by its extension, so the message type follows
        /// the file rather than the method name. Only exceptions thrown while starting the picker
        /// are caught here.
        /// </summary>
        private void ChoosePdfFromDevice()
        {
            try
            {
                DocumentPickerHelper pickFile = new DocumentPickerHelper();
                pickFile.PickFileData(async delegate (System.Collections.Generic.List<FileData> data)
                {

                    Attachments = data;
                    Attachment_FinishedSendMedia();
                });
            }
            catch (Exception ex) { Logger.LogException(ex); }
        }

        /// <summary>
        /// Opens the long-press menu for a bubble, but only when its status is Read, Sent or
        /// Received; other statuses do nothing. It builds selectedMessage, then shows the menu only
        /// if there is something to act on: file data that loaded with IsSuccess true for media, or
        /// non-empty text for plain messages. The bubble is then replaced on screen by a snapshot
        /// with the menu beside it until DismissPopup runs.
        /// </summary>
        public override void ShowPopup(int position, View view, View secondView, ChatMessageBubble message)
        {
            try
            {
                if (message.Status == DeliveryStatusType.Read || message.Status == DeliveryStatusType.Sent || message.Status == DeliveryStatusType.Received)
                {
                    // Kept so DismissPopup can make the original bubble visible again.
                    selectedCell = view;
                    selectedMessage = new ChatData();
                    // The id carried into Copy, Forward and Save is the consultation id, not the
                    // message id.
                    selectedMessage.id = this.ViewModel.ConsultationId;

                    // Each media type is tested separately. Only a non-null FileURL yields file
                    // data. Video and photo also carry the bubble text as FileText, while audio,
                    // PDF and generic files carry none. A null FileURL leaves file null, and the
                    // condition below then blocks the popup.
                    if (message.isMediaMessage)
                    {
                        if (message.Media is ChatVideoMediaItem)
                        {
                            ChatVideoMediaItem videoItem = message.Media as ChatVideoMediaItem;
                            if (videoItem.FileURL != null)
                            {
                                selectedMessage.file = FileIOUtils.GetFileData(videoItem.FileURL, this, false);
                                selectedMessage.file.FileText = message.Text;
                            }
                        }

                        if (message.Media is ChatAudioMediaItem)
                        {
                            ChatAudioMediaItem audioItem = message.Media as ChatAudioMediaItem;
                            if (audioItem.FileURL != null)
                            {
                                selectedMessage.file = FileIOUtils.GetFileData(audioItem.FileURL, this, false);
                            }
                        }

                        if (message.Media is ChatPdfMediaItem)
                        {
                            ChatPdfMediaItem pdfItem = message.Media as ChatPdfMediaItem;
                            if (pdfItem.FileURL != null)
                            {
                                selectedMessage.file = FileIOUtils.GetFileData(pdfItem.FileURL, this, false);
                            }
                        }
                        if (message.Media is ChatFileMediaItem)
                        {
                            ChatFileMediaItem fileItem = message.Media as ChatFileMediaItem;
                            if (fileItem.FileURL != null)
                            {
                                selectedMessage.file = FileIOUtils.GetFileData(fileItem.FileURL, this, false);
                            }
                        }
                        if (message.Media is ChatPhotoMediaItem)
                        {
                            ChatPhotoMediaItem photoItem = message.Media as ChatPhotoMediaItem;
                            if (photoItem.FileURL != null)
                            {
                                selectedMessage.file = FileIOUtils.GetFileData(photoItem.FileURL, this, false);
                                selectedMessage.file.FileText = message.Text;
                            }
                        }
                    }
                    else
                    {
                        selectedMessage.Message = message.Text;
                    }

                    // Media bubbles need successfully loaded file data, and text bubbles need
                    // non-empty text; otherwise nothing is shown.
                    if ((message.isMediaMessage && (selectedMessage.file != null && selectedMessage.file.IsSuccess == true)) ||
                        (!message.isMediaMessage && !string.IsNullOrEmpty(selectedMessage.Message)))
                    {
                        // topHeight is added to the views' parent-relative GetY values below to
                        // get the window offsets the popups use.
                        topHeight = GetTopHeight();
                        // Gap in pixels kept between the bubble snapshot and the menu.
                        int space = 20;
                        LayoutInflater layoutInflater = (LayoutInflater)GetSystemService(LayoutInflaterService);
                        View blankView = new View(this);
                        blankView.Background = new ColorDrawable(Android.Graphics.Color.Black);
                        blankView.Alpha = 0.5f;
                        DisplayMetrics displayMetrics = new DisplayMetrics();
                        WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
                        blankView.SetX(0);
                        blankView.SetY(0);
                        // Full-screen layer at half-opacity black. Its height adds statusBarHeight
                        // to the display height so the status bar area is covered too. Touching it
                        // dismisses everything.
                        backgroundWindow = new PopupWindow(blankView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        backgroundWindow.Height = displayMetrics.HeightPixels + statusBarHeight;
                        backgroundWindow.Width = displayMetrics.WidthPixels;
                        backgroundWindow.ContentView = blankView;
                        backgroundWindow.OutsideTouchable = true;
                        backgroundWindow.ContentView.Touch += contentView_Touch;
                        backgroundWindow.ShowAtLocation(blankView, GravityFlags.NoGravity, 0, 0);
                        backgroundWindow.AnimationStyle = Resource.Style.FadeMenuAnimation;
                        View popup = layoutInflater.Inflate(Resource.Layout.popup_layout, null);
                        RecyclerView recyclerView = popup.FindViewById<RecyclerView>(Resource.Id.popup_listview);
                        recyclerView.SetLayoutManager(new LinearLayoutManager(this));
                        recyclerView.Background = new ColorDrawable(Android.Graphics.Color.WhiteSmoke);
                        // Menu entries come from GetMenuList. Whichever entry is chosen,
                        // DismissPopup runs afterwards and closes all three windows.
                        Zaldazo.Droid.Core.Common.PopupAdapter adapter =
                             new Zaldazo.Droid.Core.Common.PopupAdapter(GetMenuList(message), this);
                        adapter.MenuClicked = menu =>
                        {
                            switch (menu.Type)
                            {
                                case MenuType.Copy:
                                    {
                                        // Repeats the delivery-status check at the moment the
                                        // entry is clicked, before copying.
                                        if (message.Status == DeliveryStatusType.Read || message.Status == DeliveryStatusType.Sent || message.Status == DeliveryStatusType.Received)
                                        {
                                            CopyData(selectedMessage);
                                        }
                                        break;
                                    }

                                case MenuType.Forward:
                                    {
                                        if (message.Status == DeliveryStatusType.Read || message.Status == DeliveryStatusType.Sent || message.Status == DeliveryStatusType.Received)
                                        {
                                            // ForwardData receives selectedMessage before
                                            // DismissPopup clears the field.
                                            ForwardData(selectedMessage);
                                        }
                                        break;
                                    }
                                case MenuType.Save:
                                    if (message.Status == DeliveryStatusType.Read || message.Status == DeliveryStatusType.Sent || message.Status == DeliveryStatusType.Received)
                                    {
                                        SaveData(selectedMessage);
                                    }
                                    break;
                            }
                            // Runs after every choice, even when the status check blocked the
                            // action.
                            DismissPopup();
                        };
                        recyclerView.SetAdapter(adapter);

                        // The snapshot stands in for the real bubble while the menu is open. It is
                        // clipped to the round_outline drawable.
                        selectedView = new ImageView(this);
                        // The menu's height is measured before it is shown, so the snapshot size
                        // and menu placement can account for it.
                        int popupViewHeight = GetHeightOfView(popup);
                        var bitmap = getBitmapFromView(view, displayMetrics, popupViewHeight, space);
                        selectedView.SetImageBitmap(bitmap);
                        selectedView.ClipToOutline = true;
                        selectedView.SetBackgroundResource(Resource.Drawable.round_outline);

                        selectedWindow = new PopupWindow(selectedView, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { ContentView = selectedView, OutsideTouchable = false };
                        selectedWindow.ContentView.Touch += contentView_Touch;

                        popupWindow = new PopupWindow(popup, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { OutsideTouchable = false, ContentView = popup };
                        popupWindow.ContentView.Touch += contentView_Touch;

                        // GetX and GetY are relative to each view's parent, so the bubble's and
                        // the container's positions are added together to get window coordinates.
                        float x = view.GetX() + secondView.GetX();
                        float y = view.GetY() + secondView.GetY() + topHeight;
                        // A snapshot at or past the left edge is pushed 20 px in. One at or above
                        // topHeight is moved 20 px down.
                        if (x <= 0)
                        {
                            x = 20;
                        }
                        if (y <= topHeight)
                        {
                            y = y + 20;
                        }
                        // Right-edge overflow. With x = 900, a width of 300 and a screen 1080
                        // wide, adjustmentX = 120, so x becomes 780 and the right edge lands
                        // exactly on 1080. If the overflow is exactly 0, a 20 px margin is
                        // subtracted instead.
                        float adjustmentX = x + view.Width - displayMetrics.WidthPixels;
                        if (adjustmentX >= 0)
                        {
                            if (adjustmentX == 0)
                            {
                                adjustmentX = adjustmentX + 20;
                            }
                            x = x - adjustmentX;
                        }
                        // Bottom overflow is handled the same way. The result is then clamped so
                        // the snapshot never starts above topHeight.
                        float adjustmentY = y + view.Height - displayMetrics.HeightPixels;
                        if (adjustmentY >= 0)
                        {
                            if (adjustmentY == 0)
                            {
                                adjustmentY = adjustmentY + 20;
                            }
                            y = y - adjustmentY;
                            if (y < topHeight)
                            {
                                y = topHeight;
                            }
                        }
                        selectedWindow.ShowAtLocation(view, GravityFlags.NoGravity, (int)x, (int)y);
                        var popupX = view.GetY();
                        // The menu goes below the snapshot by default. With y = 1500, a bitmap
                        // height of 300 and space = 20, imageY = 1820. If the menu is 400 tall on
                        // a 2000 px screen, 2220 − 2000 > 0, so it moves above instead: 1500 − 420
                        // = 1080. The x passed is half of the bubble's x plus the bitmap width.
                        var imageX = view.GetX() + bitmap.Width;
                        var imageY = y + bitmap.Height + space;
                        if (imageY + (popupViewHeight) - displayMetrics.HeightPixels > 0)
                        {
                            imageY = y - (popupViewHeight + space);
                        }
                        popupWindow.ShowAtLocation(selectedView, GravityFlags.NoGravity, (int)(imageX / 2), (int)imageY);
                        // Hides the real bubble so only the snapshot shows; DismissPopup makes it
                        // visible again through selectedCell.
                        view.Visibility = ViewStates.Invisible;
                    }
                }
            }
            catch (Exception ex) { Logger.LogException(ex); }
        }

        /// <summary>
        /// Opens tapped media. Photos open in PhotoBrowserActivity, videos are played only when
        /// IsReadyToPlay, and PDF or generic files open in the document preview. Any exception is
        /// shown to the user as an alert rather than only logged.
        /// </summary>
        public override void OnItemMediaClick(int position, View view, ChatMessageBubble message)
        {
            try
            {
                if (message.isMediaMessage)
                {
                    if (message.Media is ChatPhotoMediaItem)
                    {
                        ChatPhotoMediaItem photoItem = message.Media as ChatPhotoMediaItem;

                        // On Android 10 and later, a photo whose path contains the package name
                        // (compared in lower case) is first copied through SaveAndGetImagePathUri.
                        // Paths containing edited_images are excluded. The bubble and the stored
                        // row are then pointed at the new path.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
                        {
                            if (photoItem?.FileURL != null && photoItem != null)
                                if (photoItem.FileURL?.Path != null)
                                {
                                    if (photoItem.FileURL.Path.ToLower().Contains(Application.PackageName.ToLower()) &&
                                        !photoItem.FileURL.Path.ToLower().Contains("edited_images"))
                                    {
                                        var filePath = photoItem.FileURL.Path;
                                        var newUri = MediaHelpers.SaveAndGetImagePathUri(this, new Java.IO.File(photoItem.FileURL.Path));
                                        var pathFromUri = PathHelper.GetPath(this, newUri);
                                        // The bubble's FileURL is updated in memory before the
                                        // database row, so the viewer below opens the new
                                        // location.
                                        photoItem.FileURL = Android.Net.Uri.Parse(pathFromUri);

                                        var cMessage = ChatMessageRepository.GetChatMessage(message.Id);
                                        cMessage.LocalMediaItemFileUrl = pathFromUri;

                                        // The old file is deleted only when UpdateChatMessage does
                                        // not return -1, so a failed update leaves the row
                                        // pointing at a file that still exists.
                                        if (UpdateChatMessage(cMessage) != -1)
                                        {
                                            MediaHelpers.RemoveLocalMedia(filePath, this, this);
                                        }
                                    }
                                }
                        }

                        // After any move, this opens whatever FileURL now holds, passed to the
                        // viewer as the LocalPath extra.
                        if (photoItem.FileURL != null)
                        {
                            Intent intent = new Intent(this, typeof(PhotoBrowserActivity));
                            intent.PutExtra("LocalPath", photoItem.FileURL);
                            StartActivity(intent);
                        }
                    }
                    else if (message.Media is ChatVideoMediaItem)
                    {

                        ChatVideoMediaItem videoItem = message.Media as ChatVideoMediaItem;
                        // Videos that are not ready to play are ignored. Ready ones get the same
                        // Android 10+ move as photos, but with no edited_images exclusion.
                        if (videoItem.FileURL != null && videoItem.IsReadyToPlay)
                        {
                            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q &&
                                videoItem.FileURL != null)
                                if (videoItem.FileURL.Path != null &&
                                    videoItem.FileURL.Path.ToLower().Contains(Application.PackageName.ToLower()))
                                {
                                    var filePath = videoItem.FileURL.Path;
                                    var newUri = MediaHelpers.SaveAndGetVideoPathUri(this, null, new Java.IO.File(videoItem.FileURL.Path));
                                    var pathFromUri = PathHelper.GetPath(this, newUri);
                                    videoItem.FileURL = Android.Net.Uri.Parse(pathFromUri);

                                    var cMessage = ChatMessageRepository.GetChatMessage(message.Id);
                                    cMessage.LocalMediaItemFileUrl = pathFromUri;

                                    if (UpdateChatMessage(cMessage) != -1)
                                    {
                                        MediaHelpers.RemoveLocalMedia(filePath, this, this);
                                    }
                                }

                            // Plays from FileURL.Path, which after a move is the path written back
                            // to the row.
                            if (videoItem.FileURL != null)
                                MediaHelpers.PlayVideo(this, videoItem.FileURL.Path);
                        }
                    }
                    else if (message.Media is ChatPdfMediaItem)
                    {
                        ChatPdfMediaItem pdfMediaItem = message.Media as ChatPdfMediaItem;
                        if (pdfMediaItem.FileURL != null)
                        {
                            FileData fileData = FileIOUtils.GetFileData(pdfMediaItem.FileURL, this, false);
                            // The preview is opened from the URI's path string.
                            DocumentPreviewHelper.PreviewDocument(this, pdfMediaItem.FileURL.Path.ToString());
                        }
                    }
                    else if (message.Media is ChatFileMediaItem)
                    {
                        ChatFileMediaItem pdfMediaItem = message.Media as ChatFileMediaItem;
                        if (pdfMediaItem.FileURL != null)
                        {
                            FileData fileData = FileIOUtils.GetFileData(pdfMediaItem.FileURL, this, false);
                            DocumentPreviewHelper.PreviewDocument(this, pdfMediaItem.FileURL.Path.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Attached to the content views of all three popup windows, so any touch on them closes
        /// the whole popup.
        /// </summary>
        private void contentView_Touch(object sender, View.TouchEventArgs e)
        {
            DismissPopup();
        }

        /// <summary>
        /// Closes the menu, the snapshot and the background. Each dismiss is null-conditional, so
        /// windows that were never created are skipped. The hidden bubble is shown again, and
        /// selectedMessage is cleared so a stale selection is not reused. selectedCell itself keeps
        /// its last value.
        /// </summary>
        private void DismissPopup()
        {
            popupWindow?.Dismiss();
            if (selectedCell != null)
            {
                selectedCell.Visibility = ViewStates.Visible;
            }
            selectedWindow?.Dismiss();
            backgroundWindow?.Dismiss();
            selectedMessage = null;
        }

        private int GetHeightOfView(View contentview)
        {
            // A MeasureSpec of 0 means UNSPECIFIED with size 0, so the view reports its natural
            // height without a parent or layout pass.
            contentview.Measure(0, 0);
            int height = contentview.MeasuredHeight;
            return height;
        }

        /// <summary>
        /// Builds the menu entries in a fixed order: Save, then Forward, then Copy. Save appears
        /// only for the five known media types, Forward always appears, and Copy only for non-media
        /// bubbles with text. A photo gives Save and Forward; a text message gives Forward and
        /// Copy.
        /// </summary>
        private IList<MenuItem> GetMenuList(ChatMessageBubble message)
        {
            IList<MenuItem> menuList = new List<MenuItem>();

            if (message.isMediaMessage && (message.Media is ChatPhotoMediaItem ||
                message.Media is ChatVideoMediaItem ||
                message.Media is ChatAudioMediaItem ||
                message.Media is ChatPdfMediaItem ||
                message.Media is ChatFileMediaItem))
            {
                menuList.Add(new MenuItem { Type = MenuType.Save, MenuTitle = Globalization.LocalizedString("SaveTitle") });
            }
            menuList.Add(new MenuItem { Type = MenuType.Forward, MenuTitle = Globalization.LocalizedString("ForwardTitle") });

            if (!message.isMediaMessage && !string.IsNullOrEmpty(message.Text))
            {
                menuList.Add(new MenuItem { Type = MenuType.Copy, MenuTitle = Globalization.LocalizedString("CopyTitle") });
            }
            return menuList;
        }

        /// <summary>
        /// Saves the selected file. Without storage permission it only requests it, so the user has
        /// to choose Save again after granting. Images are saved to the gallery from ImgThumbnail
        /// and videos from FileUri. Any other type goes through ShareData. The extension is
        /// compared in lower case, and a null file does nothing.
        /// </summary>
        void SaveData(ChatData selectedData)
        {
            try
            {
                if (!CheckStoragePermission())
                {
                    RequestPermissionForStorage(this);
                }
                else
                {
                    if (selectedData?.file != null)
                    {
                        if (FileIOUtils.IsImage(selectedData.file.FileExtension?.ToLower()))
                            FileIOUtils.SaveImageToGallery(this, selectedData.file.ImgThumbnail, selectedData.file.FileName);
                        else if (Zaldazo.Droid.Core.Helpers.FilePreview.FileIOUtils.IsVideo(selectedData.file.FileExtension?.ToLower()))
                            FileIOUtils.SaveVideoToGallery(this, selectedData.file.FileUri, selectedData.file.FileName);
                        else
                            FileIOUtils.ShareData(this, selectedData.file.FileUri, selectedData.file.FileName);

                        // Clears the selection after a save; DismissPopup clears it again
                        // afterwards.
                        selectedMessage = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Forwards the selection to another consultation. Storage permission is requested only
        /// when a file is involved; plain text forwards without it. The data travels through the
        /// static RecipientConsultationBaseActivity.chatData field rather than the intent.
        /// SharedFileList is cleared first, and the activity is started for a result with
        /// RecipientConsultationId.
        /// </summary>
        void ForwardData(ChatData selectedData)
        {
            try
            {
                if (selectedData != null)
                {
                    if (selectedData.file != null && !CheckStoragePermission())
                    {
                        if (!CheckStoragePermission())
                        {
                            RequestPermissionForStorage(this);
                        }
                    }
                    else
                    {
                        Intent recipientIntent = new Intent(this, typeof(RecipientConsultationBaseActivity));
                        MainActivityBase.SharedFileList = null;
                        RecipientConsultationBaseActivity.chatData = selectedData;
                        StartActivityForResult(recipientIntent, RecipientConsultationId);
                        selectedMessage = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
