/*
 * Adds clipboard copying, storage-permission checks, view-to-bitmap capture and attachment
 * handling to the consultation chat activity. For gallery picking, GalleryButtonClick raises
 * CanSendFromGallery and sets static MediaPickerHelper options before opening the picker. The
 * picker's success callback passes the result to onGallerySelectedMedia, which lowers the flag and
 * sends each item through OnGalleryImageSelected or OnGalleryVideoSelected.
 * CopyToCacheAndSendFiles sorts chosen files by extension into supported and unsupported lists,
 * names the rejected ones in an alert, and hands the rest to Attachments and
 * Attachment_FinishedSendMedia. getBitmapFromView relies on GetTopHeight to crop a rendered view,
 * and most methods log exceptions through Logger instead of throwing.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Net;
using Android.Gms.Tasks;
using Android.App;
using AndroidMediaPicker.Helpers;
using AndroidX.RecyclerView.Widget;
using LorviRel;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Plugin.CurrentActivity;
using PubNubMessaging.Core;
using Square.Picasso;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using uk.co.deanwild.materialshowcaseview;
using Environment = Android.OS.Environment;
using Java.Net;
using Android.Media;
using Newtonsoft.Json.Linq;
using System.IO;
using AndroidUri = Android.Net.Uri;
using AndroidX.AppCompat.App;
using Zaldazo.Droid.Core.Helpers.FilePreview;
using Microsoft.AppCenter.Crashes;
using Java.Interop;
using AndroidX.Lifecycle;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase 
        : ChatBaseActivity
        , AdapterView.IOnItemClickListener
        , View.IOnTouchListener
        , MaterialShowcaseSequence.IOnSequenceItemShownListener
        , MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        #region Local Variables

        /// <summary>
        /// Request code for storage permission requests; unlike the three ids below it is not
        /// readonly, so other code can reassign it.
        /// </summary>
        public static int READWRITE_PERMISSION_REQUEST_CODE = 6;
        public static readonly int CaptureImageVideoId = 1000;
        public static readonly int PickVideoId = 2000;
        public static readonly int RecipientConsultationId = 3000;

        #endregion

        #region Copy Menu Data

        /// <summary>
        /// Puts the selected message's text on the clipboard as plain text labelled "messageText";
        /// a null selection does nothing.
        /// </summary>
        void CopyData(ChatData selectedData)
        {
            try
            {
                if (selectedData != null)
                {
                    Android.Content.ClipboardManager clipboard = (Android.Content.ClipboardManager)GetSystemService(ClipboardService);
                    ClipData clip = ClipData.NewPlainText("messageText", selectedData.Message);
                    clipboard.PrimaryClip = clip;
                    // The selection is cleared only after the clip is set, so a failed clipboard
                    // call leaves selectedMessage as it was.
                    selectedMessage = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion
        /// <summary>
        /// The permissions required depend on the API level. On 33 and above both ReadMediaImages
        /// and ReadMediaVideo must be granted. On 29 and below both read and write external storage
        /// are needed. On 30 to 32 only read external storage counts, so on API 31 a granted read
        /// returns true whatever write says.
        /// </summary>
        public bool CheckStoragePermission()
        {
            if ((int)Build.VERSION.SdkInt >= 33)
            {
                bool permissionGrantedImg = CheckSelfPermission(Android.Manifest.Permission.ReadMediaImages) == Permission.Granted;
                bool permissionGrantedVid = CheckSelfPermission(Android.Manifest.Permission.ReadMediaVideo) == Permission.Granted;
                if (permissionGrantedImg && permissionGrantedVid)
                {
                    return true;
                }
            }
            else if ((int)Build.VERSION.SdkInt <= 29)
            {
                bool permissionGrantedImg = CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == Permission.Granted;
                bool permissionGrantedVid = CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted;
                if (permissionGrantedImg && permissionGrantedVid)
                {
                    return true;
                }
            }
            else
            {
                bool permissionGrantedImg = CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == Permission.Granted;
                if (permissionGrantedImg)
                {
                    return true;
                }
            }
            return false;

        }
        #region screenshot

        /// <summary>
        /// Draws the view at its full size into an ARGB bitmap, then crops the top-left region to a
        /// size clamped against the screen. For example, a 1080-wide view on a 1080-pixel screen is
        /// cropped to 1040 wide. A 2400-high view on a 2400-pixel screen with menuHeight 150 and a
        /// top height of 80 is cropped to 2400 - 250 = 2150.
        /// </summary>
        public Bitmap getBitmapFromView(View view, DisplayMetrics displayMetrics, int menuHeight, int midSpace)
        {
            try
            {
            int width = view.Width;
            int height = view.Height;
            if (width >= displayMetrics.WidthPixels)
            {
                width = displayMetrics.WidthPixels - 40;
            }
            if (height >= displayMetrics.HeightPixels)
            {
                height = displayMetrics.HeightPixels - (menuHeight + GetTopHeight() + 20);
            }

                // The bitmap uses the view's real size, not the clamped size, so the whole view is
                // drawn before cropping.
                Bitmap returnedBitmap = Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Argb8888);

                Canvas canvas = new Canvas(returnedBitmap);
                // The background is painted first, or white if there is none, so the capture never
                // has transparent gaps behind the content.
                Android.Graphics.Drawables.Drawable bgDrawable = view.Background;
                if (bgDrawable != null)
                {
                    bgDrawable.Draw(canvas);
                }
                else
                {
                    canvas.DrawColor(Color.White);
                }
                view.Draw(canvas);

                // The clamped width and height are never larger than the view's, so this crop
                // stays inside the source. If the height works out to zero or less, CreateBitmap
                // throws and the catch returns null.
                returnedBitmap = Bitmap.CreateBitmap(returnedBitmap, 0, 0, width, height);

                return returnedBitmap;
            }
            catch (Exception ex)
            {
                // Callers must handle a null bitmap on any failure.
                Logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the status bar height plus the top offset of the content view. As a side effect
        /// it stores the status bar height in statusBarHeight. Returns 0 if the window cannot be
        /// read.
        /// </summary>
        public int GetTopHeight()
        {
            try
            {
                Rect rectangle = new Rect();
                Window window = Window;
                // The top of the visible display frame is the space taken by the status bar.
                window.DecorView.GetWindowVisibleDisplayFrame(rectangle);
                statusBarHeight = rectangle.Top;
                int contentViewTop = window.FindViewById(Window.IdAndroidContent).Top;
                // The status bar height is reused here as the title bar height, so the result is
                // the content view's top plus the status bar height.
                int titleBarHeight = statusBarHeight;
                return contentViewTop + titleBarHeight;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// The document button goes straight to the PDF chooser.
        /// </summary>
        public override void DocumentButtonClick()
        {
            ChoosePdfFromDevice();
        }

        /// <summary>
        /// Handles the media picker's result. Items are processed only while CanSendFromGallery is
        /// set, and the flag is cleared before the loop, so a second delivery of the same result
        /// sends nothing. A null list is ignored.
        /// </summary>
        public void onGallerySelectedMedia(IList<MediaData> res)
        {
            try
            {
                IList<MediaData> medias = new List<MediaData>();
                medias = res;
                if (medias != null)
                {
                    if (medias != null && CanSendFromGallery)
                    {
                        // Clearing the flag here means GalleryButtonClick must run again before
                        // another batch is accepted.
                        CanSendFromGallery = false;
                        foreach (var media in medias)
                        {
                            // Each item has its own try, so one bad URI is logged and the rest of
                            // the batch is still sent.
                            try
                            {
                                if (media.MediaUri != null)
                                {
                                    if (media != null && media.SelectedMediaType == FetchMediaType.Images)
                                    {
                                        // For images, a non-empty picker path is used as given;
                                        // otherwise the path is resolved from the content URI. A
                                        // caption of only whitespace is sent as null.
                                        string path = string.IsNullOrEmpty(media.Path) ? Droid.Core.Helpers.FilePreview.FileIOUtils.getPath(this, media.MediaUri) : media.Path;
                                        OnGalleryImageSelected(this, path, !string.IsNullOrWhiteSpace(media.Caption) ? media.Caption : null);
                                    }
                                    else
                                    {
                                        // Every item not marked as an image takes the video path,
                                        // which is always resolved from the URI.
                                        var androidUri = media.MediaUri;
                                        if (androidUri != null)
                                        {
                                            string path = Droid.Core.Helpers.FilePreview.FileIOUtils.getPath(this, androidUri);
                                            OnGalleryVideoSelected(this, path, !string.IsNullOrWhiteSpace(media.Caption) ? media.Caption : null);

                                        }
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
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Arms CanSendFromGallery so that the next picker result is accepted. The picker options
        /// are static properties on MediaPickerHelper, so they are set on the class before
        /// PickImagesAndVideos is called on the new instance.
        /// </summary>
        public override void GalleryButtonClick()
        {
            try
            {
                var isRtl = Globalization.isArabic;
                CanSendFromGallery = true;
                MediaPickerHelper mediaPickerHelper = new MediaPickerHelper();
                MediaPickerHelper.FolderTitle = Globalization.LocalizedString("ImagePickerCustomTitle");
                MediaPickerHelper.DoneText = Globalization.LocalizedString("Submit");
                MediaPickerHelper.IsRTL = isRtl;
                MediaPickerHelper.IsCaptionAllowed = true;
                MediaPickerHelper.MediaLimitErrorMessage = Globalization.LocalizedString("MediaLimitErrorMessage");
                mediaPickerHelper.PickImagesAndVideos((res) =>
                {
                    onGallerySelectedMedia(res);
                }, (ex) =>
                {
                    // On a picker error the flag is lowered again, so a later stray result cannot
                    // be sent.
                    CanSendFromGallery = false;
                    Logger.LogException(ex);
                }
                );
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sends the chosen files as attachments. A batch of more than 10 is rejected with an alert
        /// and nothing is sent. Otherwise each file whose extension is audio, image, video, PDF or
        /// document is kept. Files with a missing or other extension are listed as unsupported by
        /// name.
        /// </summary>
        private async void CopyToCacheAndSendFiles(List<FileData> data)
        {
            try
            {
                if (data != null && data.Count > 0)
                {
                    if (data.Count > 10)
                    {
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("ZaldazoTabTitle"), Globalization.LocalizedString("FileSelectionRestriction"));
                    }
                    else
                    {
                        List<string> fileUnSupportedList = new List<string>();
                        List<FileData> SharedFileList = new List<FileData>();
                        List<FileData> TempSharedFileList = new List<FileData>();
                        if (data != null && data.Count > 0)
                        {
                            foreach (var item in data)
                            {
                                try
                                {
                                    if (item != null)
                                    {

                                        // An empty extension counts as unsupported even if the
                                        // file would otherwise match a type.
                                        if (!string.IsNullOrEmpty(item.FileExtension) &&
                                            (FileIOUtils.IsAudio(item.FileExtension) || FileIOUtils.IsImage(item.FileExtension) || FileIOUtils.IsVideo(item.FileExtension) ||
                                                FileIOUtils.IsPdf(item.FileExtension) || FileIOUtils.IsDocument(item.FileExtension)))
                                        {
                                            SharedFileList.Add(item);
                                        }
                                        else
                                        {
                                            fileUnSupportedList.Add(item.FileName);
                                        }
                                    }
                                    if (item == null)
                                    {
                                        Java.IO.File file = new Java.IO.File(item?.FileUri?.Path);
                                        string Name = file?.Name;
                                        fileUnSupportedList.Add(Name);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one item is logged and that item is skipped,
                                    // leaving it in neither list.
                                    Logger.LogException(ex);
                                }
                            }


                            // Joins the unsupported names with ", ". For example, a.exe and b.zip
                            // give "a.exe, b.zip".
                            string generatedUnSuportedList = "";
                            if (fileUnSupportedList != null && fileUnSupportedList.Count > 0)
                            {
                                int i = 0;
                                foreach (string unreadedFile in fileUnSupportedList)
                                {
                                    generatedUnSuportedList = generatedUnSuportedList + unreadedFile;
                                    // The separator is added after every name except the last, so
                                    // a single name gets none.
                                    if (fileUnSupportedList.Count > 1 && i + 1 != fileUnSupportedList.Count)
                                    {
                                        generatedUnSuportedList = generatedUnSuportedList + ", ";
                                    }
                                    i++;
                                }
                            }
                            if (fileUnSupportedList != null && fileUnSupportedList.Count > 0)
                            {
                                // When any file is rejected, the supported files are sent only
                                // from the alert's callback, after the user has seen the list.
                                DialogHelper.ShowAlert(this, Globalization.LocalizedString("UnsupportdFilesShared"), generatedUnSuportedList, () =>
                                {
                                    if (SharedFileList.Count > 0)
                                    {
                                        // Attachments is replaced with only the supported files
                                        // before the send step runs.
                                        Attachments = SharedFileList;
                                        Attachment_FinishedSendMedia();
                                    }
                                });
                            }
                            else if (SharedFileList.Count > 0)
                            {
                                Attachments = SharedFileList;
                                // With nothing rejected, the supported files are sent at once
                                // without an alert.
                                Attachment_FinishedSendMedia();
                            }
                        }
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
