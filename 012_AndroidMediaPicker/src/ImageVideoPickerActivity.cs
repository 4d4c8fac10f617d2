/*
 * Opens a multi-select gallery for images and videos, preselecting the unedited items already held
 * in the shared MediaPickerHelper.MediaDataList, and rebuilds that list from the user's choice. On
 * a successful result it keeps edited entries and those still selected. It turns each newly picked
 * path into a MediaData with a type, bitmap and thumbnail, and caps the list at ten entries,
 * showing a toast when more were chosen. It then opens MediaPreviewActivity. The activity has no
 * layout of its own and finishes after any result, so it only bridges the caller and the picker
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Android.OS;
using AndroidX.Core.Content;
using Android.Content.PM;
using Android;
using Android.Provider;
using Android.Runtime;
using Android.Widget;
using AndroidMediaPicker.Helpers;
using Com.Renbelio.Imagepicker.Features;
using Com.Renbelio.Imagepicker.Model;
using Android.App;
using Com.Renbelio.Imagepicker.Features.Common;

namespace AndroidMediaPicker
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ImageVideoPickerActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SupportActionBar?.Hide();
            CheckPermissionForStorageAndCamera(this);

            GetImagePicker();
        }

        public void GetImagePicker()
        {
            try
            {
                // Edited entries are left out of the preselection; OnActivityResult keeps them
                // separately when the result comes back, so the picker only manages originals.
                List<Com.Renbelio.Imagepicker.Model.Image> SelectedMedia = MediaPickerHelper.MediaDataList.Where(x => x.IsImageEdited == false).Select(x => x.PickerData).ToList();

                var imagePickerConfig = new ImagePickerConfig();
                imagePickerConfig.Mode = ImagePickerMode.Multiple;
                imagePickerConfig.Language = Resources.Configuration.Locale.ToString();
                imagePickerConfig.Theme = Resource.Style.ImagePickerTheme;
                imagePickerConfig.FolderMode = true;
                imagePickerConfig.IncludeVideo = true;
                imagePickerConfig.Limit = MediaPickerHelper.MaxAllowedMediaCount;
                imagePickerConfig.ShowCamera = false;
                imagePickerConfig.DoneButtonText = MediaPickerHelper.DoneText;
                // A caller-provided folder title takes priority; otherwise the picker's own folder
                // string is looked up for the current locale.
                imagePickerConfig.FolderTitle = !string.IsNullOrEmpty(MediaPickerHelper.FolderTitle) ? MediaPickerHelper.FolderTitle : MediaPickerHelper.LocalizedString(this, Resource.String.ef_title_folder, Resources.Configuration.Locale.ToString());
                imagePickerConfig.SelectedImages = SelectedMedia;

                var intent = ImagePickerLauncherKt.CreateImagePickerIntent(this, (BaseConfig)imagePickerConfig);
                // Request code 553 must match the check in OnActivityResult, or the result is
                // ignored.
                StartActivityForResult(intent, 553);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }


        static int PickMediaId = 300;
        /// <summary>
        /// Returns true on Android 13 (Tiramisu) or later only when both the image and the video
        /// read permissions are granted, and on earlier versions when external-storage read is
        /// granted. It only checks the permissions and requests nothing.
        /// </summary>
        static bool CheckPermissionForStorageAndCamera(Activity context)
        {
            var result1 = ContextCompat.CheckSelfPermission(context, Manifest.Permission.ReadExternalStorage);
            var result2 = ContextCompat.CheckSelfPermission(context, Manifest.Permission.ReadMediaImages);
            var result3 = ContextCompat.CheckSelfPermission(context, Manifest.Permission.ReadMediaVideo);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu && result2 == Permission.Granted && result3 == Permission.Granted)
            {
                return true;
            }
            if (Build.VERSION.SdkInt < BuildVersionCodes.Tiramisu && result1 == Permission.Granted)
            {
                return true;
            }
            return false;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // The result is processed only for the picker's request code and only with a
                // non-null intent.
                if (resultCode == Result.Ok && data != null && requestCode == 553)
                {
                    var SelectedMediaList = Com.Renbelio.Imagepicker.Features.ImagePicker.Instance.GetImages(data);

                    if (SelectedMediaList != null && SelectedMediaList.Count() > 0)
                    {
                        // Drops entries the user deselected: an entry survives if its Path is in
                        // the new selection or if it has been edited. Edited entries need this
                        // exception because GetImagePicker left them out of the preselection.
                        MediaPickerHelper.MediaDataList = MediaPickerHelper.MediaDataList.Where(x => SelectedMediaList.Any(y => y.Path == x.Path) || x.IsImageEdited).ToList();

                        // Counts what the list would hold with no cap: the kept entries plus the
                        // selected items whose Path is not already present. For example, 3 kept
                        // entries and 12 selections, 3 of which match, give 3 + 9 = 12.
                        int ActualMediaCount = MediaPickerHelper.MediaDataList.Count() + (SelectedMediaList.Where(x => !MediaPickerHelper.MediaDataList.Any(y => y.Path == x.Path)).Count());
                       
                        foreach (var image in SelectedMediaList)
                        {
                            // Builds a file-scheme Uri from the picked path; GetMediaData then
                            // derives the type and bitmaps from it.
                            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(new Java.IO.File(image.Path));

                            if (contentUri != null)
                            {
                                var media = GetMediaData(contentUri, image.Path);
                                media.PickerData = image;

                                // Skips items whose Uri text is already in the list, items without
                                // a Uri, and every item once the list holds 10. In the example
                                // above, only 7 of the 9 new items are added.
                                if (!MediaPickerHelper.MediaDataList.Any(y => y.MediaUri?.ToString() == media.MediaUri?.ToString()) && media.MediaUri != null && MediaPickerHelper.MediaDataList.Count < 10)
                                {
                                    MediaPickerHelper.MediaDataList.Add(media);
                                }
                            }
                        }

                        // Warns when the uncapped count went above ten, meaning some selections
                        // were dropped by the cap above.
                        if (ActualMediaCount > 10)
                        {
                            Toast.MakeText(this, MediaPickerHelper.MediaLimitErrorMessage, ToastLength.Long).Show();
                        }

                        if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList.Count > 0)
                        {
                            // The preview is started here, before the finally block below closes
                            // this activity.
                            Intent intent = new Intent(this, typeof(MediaPreviewActivity));
                            intent.SetFlags(ActivityFlags.NewTask);
                            this.StartActivity(intent);
                        }
                    }

                }

                if (resultCode == Result.Canceled)
                {
                    this.Finish();
                }

            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
            finally
            {
                // Runs on every path, including cancel and errors, so this activity never stays
                // open after the picker returns.
                this.Finish();
            }
        }

        public MediaData GetMediaData(Android.Net.Uri uri, string mediaPath = null)
        {
            try
            {
                var info = new MediaData();
                info.MediaUri = uri;
                info.Path = mediaPath;

                // GetFileExtensionFromUrl returns the extension without a dot and can return an
                // empty string. The fallbacks then use Path.GetExtension on the path, then on the
                // Uri text, and both keep the leading dot. IsVideo's substring test matches with
                // or without that dot.
                string ext = MimeTypeMap.GetFileExtensionFromUrl(info.Path);

                if (!string.IsNullOrEmpty(ext))
                {
                    info.SelectedMediaType = IsVideo(ext) ? FetchMediaType.Video : FetchMediaType.Image;
                }
                else if (!string.IsNullOrEmpty(mediaPath))
                {
                    string extension = System.IO.Path.GetExtension(mediaPath);

                    info.SelectedMediaType = IsVideo(extension) ? FetchMediaType.Video : FetchMediaType.Image;
                }
                else if (!string.IsNullOrEmpty(info?.MediaUri?.ToString()))
                {
                    string extension = System.IO.Path.GetExtension(info?.MediaUri?.ToString());

                    info.SelectedMediaType = IsVideo(extension) ? FetchMediaType.Video : FetchMediaType.Image;
                }

                if (info.SelectedMediaType == FetchMediaType.Image)
                {
                    try
                    {
                        // ImageHelper is tried first; if it throws, the one-eighth-scale decode in
                        // GetBitmap is used. The thumbnail reuses the same bitmap rather than a
                        // separate smaller one.
                        info.ImageBitmap = ImageHelper.GetBitmap(info.Path);
                    }
                    catch (Exception)
                    {
                        info.ImageBitmap = GetBitmap(info.Path);
                    }

                    info.ThumbImageBitmap = info.ImageBitmap;
                }
                else if (info.SelectedMediaType == FetchMediaType.Video)
                {
                    // Videos get only a thumbnail, a frame taken from the video, and ImageBitmap
                    // is not set for them.
                    info.ThumbImageBitmap = MediaPickerHelper.RetriveVideoFrameFromVideo(info.MediaUri, this);
                }

                return info;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                // On failure the caller still gets an object rather than null, so its PickerData
                // assignment does not throw.
                return new MediaData();
            }

        }


        public bool IsVideo(string path)
        {
            // Matches a fragment anywhere in the text rather than comparing exact extensions.
            // ".mp4" and "mp4" both match through "mp4", while ".jpg" contains none of the listed
            // fragments and so counts as an image.
            if (string.IsNullOrEmpty(path)) return false;

            if (
              path.Contains("mp4") ||
              path.Contains("mov") ||
              path.Contains("mpg") ||
              path.Contains("mp2") ||
              path.Contains("mpeg") ||
              path.Contains("mpe") ||
              path.Contains("mpv") ||
              path.Contains("m4p") ||
              path.Contains("m4v") ||
              path.Contains("wmv") ||
              path.Contains("ts") ||
              path.Contains("webm") ||
              path.Contains("flv") ||
              path.Contains("swf") ||
              path.Contains("3gp") ||
              path.Contains("mkv"))
            {
                return true;
            }
            return false;
        }
        private string GetRealPathFromURI(Android.Net.Uri uri)
        {
            try
            {
                string wholeID = "";

                using (var cursor1 = ContentResolver.Query(uri, null, null, null, null))
                {
                    cursor1.MoveToFirst();
                    string document_id1 = cursor1.GetString(0);
                    wholeID = document_id1.Substring(document_id1.LastIndexOf(":") + 1);
                }

                string path = null;
                string sel = "_id =? ";

                using (var cursor = ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri, null, sel, new string[] { wholeID }, null))
                {
                    if (cursor == null) return path;

                    var columnIndex = cursor.GetColumnIndexOrThrow("_data");
                    cursor.MoveToFirst();
                    path = cursor.GetString(columnIndex);
                }

                return path;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                return uri.Path;
            }
        }

        public Bitmap GetBitmap(string path)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // A sample size of 8 keeps every eighth pixel in each dimension. A 4000×3000 photo
                // decodes to 500×375, about 1/64 of the memory of a full decode.
                options.InSampleSize = 8;
                return BitmapFactory.DecodeFile(path, options);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                // Returns null on failure; GetMediaData then stores null as both the image and the
                // thumbnail.
                return null;
            }
        }
    }
}
