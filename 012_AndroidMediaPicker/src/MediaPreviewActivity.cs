/*
 * Hosts the preview-and-edit screen for the media items gathered in the shared
 * MediaPickerHelper.MediaDataList. A ViewPager of full-size pages and a horizontal thumbnail
 * RecyclerView both read that one list. Picking a thumbnail moves the pager. Each page change
 * moves the thumbnail selection, loads that item's caption and sets the edit, crop and delete
 * buttons. Deleting, cropping through uCrop and painting through EditActivity each change the list
 * in place and then rebuild the pager through SetViewPagerAdapter. Done hands the list to the
 * static MediaDataPicked event and closes; Add More opens the picker activity and closes this one.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using AndroidMediaPicker.Adapter;
using AndroidX.RecyclerView.Widget;
using AndroidMediaPicker.Helpers;
using Org.Json;
using Yalantis.UCropLib;
using System.IO;
using Android.Content.PM;
using Android.Graphics;
using File = Java.IO.File;
using Uri = Android.Net.Uri;
using AndroidX.Core.Content;

namespace AndroidMediaPicker
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class MediaPreviewActivity : AppCompatActivity
    {
        #region Private Members
        /// <summary>
        /// Static, so subscribers outlive any one activity instance. DoneButton_Click raises it
        /// with the whole shared list.
        /// </summary>
        internal static EventHandler<IList<MediaData>> MediaDataPicked;

        private ViewPager MainViewPager;
        private int currentMode;
        int requestCodePix = 2201;
        private int filterLayoutHeight;
        private ImageView DeleteImageView, CropImageView, AddMoreImageView;
        private PreviewViewPagerAdapter PreviewViewAdapter;
        private ImageView DoneButton, BackButton, EditButton;
        private RecyclerView EditRecyclerView;
        private PreviewImageAdapter previewImageAdapter;
        private EditText CaptionText;
        /// <summary>
        /// Holds the EditFinished subscription made by the latest edit, so the next edit press and
        /// OnDestroy can detach it from the static event.
        /// </summary>
        private EventHandler<Bitmap> pendingImageEdited;
        /// <summary>
        /// Crop output files go in a hidden .tmp folder under the app cache directory.
        /// CreateTempFile creates the folder on first use.
        /// </summary>
        private readonly string _cacheDir = System.IO.Path.Combine(Application.Context.CacheDir.AbsolutePath, ".tmp");
        #endregion

        #region Override Methods
        /// <summary>
        /// PageSelected sets this just before it writes the new item's caption into the EditText.
        /// The TextChanged event that the write raises sees the flag, clears it and skips saving,
        /// so loading a caption is not stored back as an edit.
        /// </summary>
        private bool IsFromScroll = false;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.activity_pix_editor);

                this.SupportActionBar.Hide();

                MainViewPager = FindViewById<ViewPager>(Resource.Id.mainViewPager);
                // This adapter and the thumbnail adapter below get the same list instance.
                // Removals and edits made through MediaPickerHelper reach both once each one is
                // refreshed.
                PreviewViewAdapter = new PreviewViewPagerAdapter(this, MediaPickerHelper.MediaDataList);

                MainViewPager.Adapter = PreviewViewAdapter;

                DeleteImageView = FindViewById<ImageView>(Resource.Id.delete_image);
                CropImageView = FindViewById<ImageView>(Resource.Id.crop_btn);
                DoneButton = FindViewById<ImageView>(Resource.Id.done_btn);
                AddMoreImageView = FindViewById<ImageView>(Resource.Id.add_more_btn);
                BackButton = FindViewById<ImageView>(Resource.Id.back_iv);
                EditButton = FindViewById<ImageView>(Resource.Id.paint_btn);
                CaptionText = FindViewById<EditText>(Resource.Id.caption_edittext);
                EditRecyclerView = FindViewById<RecyclerView>(Resource.Id.editRecyclerView);


                LinearLayoutManager layoutManager = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
                EditRecyclerView.SetLayoutManager(layoutManager);
                previewImageAdapter = new PreviewImageAdapter(this, MediaPickerHelper.MediaDataList);
                EditRecyclerView.SetAdapter(previewImageAdapter);
                // Choosing thumbnail e moves the pager to that page, and PageSelected then updates
                // the caption and buttons.
                previewImageAdapter.SelectionEventHandler = (s, e) =>
                        {
                            if (MainViewPager != null)
                            {
                                MainViewPager.CurrentItem = e;
                            }
                        };
                // Unregistering first keeps the method-group handlers from being attached twice.
                // Removing a handler that was never added does nothing.
                UnregisterEventHandlers();
                RegisterEventHandlers();
                if (MediaPickerHelper.IsCaptionAllowed)
                    CaptionText.Visibility = ViewStates.Visible;
                else
                    CaptionText.Visibility = ViewStates.Invisible;

                if (MediaPickerHelper.MediaDataList!=null && MediaPickerHelper.MediaDataList.Count > 0)
                {
                    EditRecyclerView.Visibility = ViewStates.Visible;

                    // With exactly one item the delete button stays hidden, and
                    // DeleteImageView_Click also refuses to remove the last item.
                    if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList.Count == 1)
                        DeleteImageView.Visibility = ViewStates.Gone;
                    else
                        DeleteImageView.Visibility = ViewStates.Visible;
                }


                if(MediaPickerHelper.IsRTL)
                {
                    // A horizontal scale of -1 mirrors the back arrow for right-to-left layouts.
                    BackButton.ScaleX = -1.0f;
                }
                else
                {
                    BackButton.ScaleX = 1.0f;
                }
                //Hide Edit Button if First file is video
                HideEditForVideos();
            }
           catch(Exception ex)
           { 
                ExceptionHandler.Invoke(ex);
           }
}

        /// <summary>
        /// Must run after OnCreate has found every view, because each field is dereferenced here.
        /// </summary>
        public void RegisterEventHandlers()
        {
            DeleteImageView.Click += DeleteImageView_Click;
            CropImageView.Click += CropImageView_Click;
            AddMoreImageView.Click += AddMoreImageView_Click;
            DoneButton.Click += DoneButton_Click;
            BackButton.Click += BackButton_Click;
            EditButton.Click += EditButton_Click;
            MainViewPager.PageSelected += MainViewPager_PageSelected;
            MainViewPager.ViewAttachedToWindow += MainViewPager_ViewAttachedToWindow;
            MainViewPager.ViewDetachedFromWindow += MainViewPager_ViewDetachedFromWindow;
            CaptionText.TextChanged += CaptionText_TextChanged;
        }

        public void UnregisterEventHandlers()
        {
            try
            {
                DeleteImageView.Click -= DeleteImageView_Click;
                CropImageView.Click -= CropImageView_Click;
                AddMoreImageView.Click -= AddMoreImageView_Click;
                DoneButton.Click -= DoneButton_Click;
                BackButton.Click -= BackButton_Click;
                EditButton.Click -= EditButton_Click;
                MainViewPager.ViewAttachedToWindow -= MainViewPager_ViewAttachedToWindow;
                MainViewPager.ViewDetachedFromWindow -= MainViewPager_ViewDetachedFromWindow;
                MainViewPager.PageSelected -= MainViewPager_PageSelected;
                CaptionText.TextChanged -= CaptionText_TextChanged;

                for (int i = 0; i < MainViewPager.ChildCount; i++)
                {
                    var child = MainViewPager.GetChildAt(i) as ViewGroup;

                    View view = child as View;
                    ImageView playIcon = view.FindViewById<ImageView>(Resource.Id.playIcon);
                    VideoView videoView = view.FindViewById<VideoView>(Resource.Id.videoView);
                    playIcon.Click -= (s, e) => { };
                    videoView.Click -= (s, e) => { };
                }
            }
            catch (Exception ex)
            {

                ExceptionHandler.Invoke(ex);
            }
        }



        private void CaptionText_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            EditText editText = (EditText)sender;
            if(!IsFromScroll)
            { 
                int currentIndex = MainViewPager.CurrentItem;
                if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[currentIndex] != null)
                    MediaPickerHelper.MediaDataList[currentIndex].Caption = editText.Text;
            }
            else
            {
                IsFromScroll = false;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Detaching pendingImageEdited from the static EditFinished event keeps a late edit
            // result from reaching this destroyed activity's pager.
            UnregisterEventHandlers();
            EditActivity.EditFinished -= pendingImageEdited;
            pendingImageEdited = null;
        }
        /// <summary>
        /// Each text change saves the whole text as the caption of the item the pager is showing.
        /// There is no bounds check here; the list index comes straight from CurrentItem.
        /// </summary>
        private void CaptionText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            EditText editText = (EditText)sender;
            if (!IsFromScroll)
            {
                int currentIndex = MainViewPager.CurrentItem;
                if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[currentIndex] != null)
                    MediaPickerHelper.MediaDataList[currentIndex].Caption = editText.Text;
            }
            else
            {
                IsFromScroll = false;
            }
        }

        private void MainViewPager_ViewDetachedFromWindow(object sender, View.ViewDetachedFromWindowEventArgs e)
        {
        }
        private void MainViewPager_ViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {
        }

        /// <summary>
        /// Only item 0 is checked because the pager opens on the first page; later pages set the
        /// buttons in MainViewPager_PageSelected. Any exception, such as one from an empty list, is
        /// swallowed and leaves the buttons as the layout set them.
        /// </summary>
        private void HideEditForVideos()
        {
            try
            {
                var pickerModel = MediaPickerHelper.MediaDataList[0];
                if (pickerModel != null)
                {
                    if (pickerModel.SelectedMediaType == FetchMediaType.Image)
                    {
                        EditButton.Visibility = ViewStates.Visible;
                        CropImageView.Visibility = ViewStates.Visible;
                    }
                    else if (pickerModel.SelectedMediaType == FetchMediaType.Video)
                    {
                        EditButton.Visibility = ViewStates.Gone;
                        CropImageView.Visibility = ViewStates.Gone;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Also called directly by DeleteImageView_Click to refresh the screen after a removal.
        /// </summary>
        private void MainViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            try
            {
                int currentPosition = e.Position;
                int oldPosition = MainViewPager.CurrentItem;
                IsFromScroll = true;
                // Setting the text raises TextChanged, which consumes the IsFromScroll flag set
                // just above.
                CaptionText.Text = MediaPickerHelper.MediaDataList[currentPosition]?.Caption;
                var pickerModel = MediaPickerHelper.MediaDataList[currentPosition];
                // Keeps the thumbnail strip's highlight on the page now shown.
                previewImageAdapter.SetSelected(currentPosition);
                if (pickerModel != null)
            {
                    // Paint and crop are offered only for images. Videos hide both buttons.
                    if (pickerModel.SelectedMediaType == FetchMediaType.Image)
                {
                        EditButton.Visibility = ViewStates.Visible;
                        CropImageView.Visibility = ViewStates.Visible;
                    }
                    else if (pickerModel.SelectedMediaType == FetchMediaType.Video)
                    {
                        EditButton.Visibility = ViewStates.Gone;
                        CropImageView.Visibility = ViewStates.Gone;
                    }

                    if (MediaPickerHelper.MediaDataList != null &&
                        MediaPickerHelper.MediaDataList.Count == 1)
                        DeleteImageView.Visibility = ViewStates.Gone;
                    else
                        DeleteImageView.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }


        #endregion
        #region Event Handlers
        /// <summary>
        /// Opens EditActivity for the current item and subscribes a one-shot handler for its
        /// result.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            EventHandler<Bitmap> ImageEdited;
            try
            {
                // Drops any handler from an earlier edit that never finished, so a single
                // EditFinished cannot apply two results.
                EditActivity.EditFinished -= pendingImageEdited;
                pendingImageEdited = null;
                Intent newIntent = new Intent(this, typeof(EditActivity));
                int pos = MainViewPager.CurrentItem;

                if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[pos] != null)
                {
                    // The bitmap and URI go to EditActivity through its static fields, not through
                    // intent extras.
                    EditActivity.CurrentBitmap = MediaPickerHelper.MediaDataList[pos].ImageBitmap;
                    EditActivity.CurrentUri = MediaPickerHelper.MediaDataList[pos].MediaUri;
                    newIntent.SetFlags(ActivityFlags.NewTask);
                    StartActivity(newIntent);
                }
                ImageEdited = null;
                // The index is read when the edit finishes, not when it starts, so the result goes
                // to whichever page is showing then.
                ImageEdited = (s, bitmap) =>
                {
                    int index = MainViewPager.CurrentItem;
                    // The list update runs through the pager's message queue 250 ms after the
                    // event fires.
                    MainViewPager.PostDelayed(() =>
                    {
                        if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[index] != null)
                        {
                            MediaPickerHelper.MediaDataList[index].ImageBitmap = bitmap;
                            MediaPickerHelper.MediaDataList[index].ThumbImageBitmap = bitmap;
                            MediaPickerHelper.MediaDataList[index].IsImageEdited = true;
                            // The edited bitmap is saved to a new file, and the item's URI and
                            // path are replaced with that file's. A later crop or Done then uses
                            // the edited image.
                            MediaPickerHelper.MediaDataList[index].MediaUri=ImageHelper.SaveBitmapAndGetImageUri(this,MediaPickerHelper.MediaDataList[index].ImageBitmap);
                            MediaPickerHelper.MediaDataList[index].Path = PathHelper.getPath(this, MediaPickerHelper.MediaDataList[index].MediaUri);
                            SetViewPagerAdapter(index);
                            previewImageAdapter.UpdateData(index, MediaPickerHelper.MediaDataList?[index]);
                            
                        }
                    }, 250);
                    // The handler removes itself on its first call.
                    EditActivity.EditFinished-= ImageEdited;
                };
                EditActivity.EditFinished -= ImageEdited;
                EditActivity.EditFinished+= ImageEdited;
                pendingImageEdited = ImageEdited;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
           
            this.Finish();
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            try
            {
                MediaDataPicked?.Invoke(this, MediaPickerHelper.MediaDataList);
            }
            catch(Exception ex )
            {
                ExceptionHandler.Invoke(ex);
            }
            finally
            {
                // Finish runs in finally, so the screen closes even if a subscriber throws.
                this.Finish();
            }
        }

        private void AddMoreImageView_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker is opened as a new task, and this screen is finished in either case.
                Intent newIntent = new Intent(this, typeof(ImageVideoPickerActivity));
                newIntent.SetFlags(ActivityFlags.NewTask);
                StartActivity(newIntent);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
            finally
            {
                this.Finish();
            }

        }

        private void CropImageView_Click(object sender, EventArgs e)
        {
            try
            {
                int position = MainViewPager.CurrentItem;

                // If the list is null or the current item is null, nothing is launched.
                if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[position] != null)
                {
                    // Each crop writes to a new temp file in the hidden cache folder.
                    Uri destinationUri = Uri.FromFile(CreateTempFile(_cacheDir, "edited_images"));
                    var options = new UCrop.Options();
                    options.SetToolbarTitle("");
                    options.SetToolbarWidgetColor(Color.White);
                    options.SetLogoColor(ContextCompat.GetColor(this,Resource.Color.theme_light_color));
                    options.SetToolbarColor(ContextCompat.GetColor(this, Resource.Color.theme_light_color));
                    options.SetStatusBarColor(ContextCompat.GetColor(this, Resource.Color.theme_light_color));
                    options.SetActiveControlsWidgetColor(ContextCompat.GetColor(this, Resource.Color.theme_light_color));
                    // Output is forced square and capped at 2000 by 2000 pixels, with compression
                    // quality 80.
                    options.WithAspectRatio(1, 1);
                    options.WithMaxResultSize(2000, 2000);
                    options.SetCompressionQuality(80);
                    // Start(this) launches the crop screen for a result, which returns to
                    // OnActivityResult.
                    UCrop.Of(MediaPickerHelper.MediaDataList[position].MediaUri, destinationUri)
                            .WithOptions(options).Start(this);

                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        private void DeleteImageView_Click(object sender, EventArgs e)
        {
            try
            {
                int currentPosition = MainViewPager.CurrentItem;

                // Removal needs at least two items and a valid position. Example: with 3 items and
                // position 2, item 2 is removed and SetViewPagerAdapter(2) lands on the new last
                // page, 1.
                if (MediaPickerHelper.MediaDataList.Count > 1 && MediaPickerHelper.MediaDataList.Count > currentPosition)
                {
                    MediaPickerHelper.MediaDataList.RemoveAt(currentPosition);
                    SetViewPagerAdapter(currentPosition);
                    previewImageAdapter.SetSelected(MainViewPager.CurrentItem);
                    // Called by hand so the caption, the buttons and the thumbnail selection
                    // follow the item now shown.
                    MainViewPager_PageSelected(MainViewPager, new ViewPager.PageSelectedEventArgs(MainViewPager.CurrentItem));

                }


                if (MediaPickerHelper.MediaDataList != null &&
                    MediaPickerHelper.MediaDataList.Count == 1)
                    DeleteImageView.Visibility = ViewStates.Gone;
                else
                    DeleteImageView.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Setting Adapter to null and back makes ViewPager drop and re-create every page. The
        /// adapter's GetItemPosition never reports a page as changed, so this is what refreshes the
        /// pages.
        /// </summary>
        private void SetViewPagerAdapter(int index)
        {
            try
            {
                MainViewPager.Adapter = null;
                PreviewViewAdapter.MediaList = MediaPickerHelper.MediaDataList;
                MainViewPager.Adapter = PreviewViewAdapter;
                // ViewPager clamps an index past the end to the last page, which is what deleting
                // the last item relies on.
                MainViewPager.CurrentItem = index;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Only an Ok result (-1) for request code 69 is treated as a finished crop.
            if ((int)resultCode == -1 && requestCode == 69)
            {
                HandleCropResult(data);
            }

            // This string comparison works because a Result value with no named member formats as
            // its number. It matches result code 96 for any request code.
            if (resultCode.ToString().Equals(96.ToString()))
            {
                HandleCropError(data);
            }
        }

        private void HandleCropResult(Intent result)
        {
            // A result with no output URI is ignored.
            Android.Net.Uri resultUri = UCrop.GetOutput(result);
            if (resultUri != null)
            {
                Bitmap croppedBitmap = null;
                try
                {
                    // If ImageHelper.GetBitmap throws, the local GetBitmap decodes the file at
                    // one-eighth size instead.
                    croppedBitmap = ImageHelper.GetBitmap(resultUri.Path);
                }
                catch (Exception)
                {
                    croppedBitmap = GetBitmap(resultUri.Path);
                }

                int index = MainViewPager.CurrentItem;

                if (MediaPickerHelper.MediaDataList != null && MediaPickerHelper.MediaDataList[index] != null)
                {
                    MediaPickerHelper.MediaDataList[index].MediaUri = resultUri;
                    MediaPickerHelper.MediaDataList[index].ImageBitmap = croppedBitmap;
                    MediaPickerHelper.MediaDataList[index].ThumbImageBitmap = croppedBitmap;
                    MediaPickerHelper.MediaDataList[index].IsImageEdited = true;
                    // Path is cleared rather than resolved, unlike the edit flow, so only MediaUri
                    // points at the cropped file.
                    MediaPickerHelper.MediaDataList[index].Path = string.Empty;
                    SetViewPagerAdapter(index);
                    previewImageAdapter.UpdateData(index, MediaPickerHelper.MediaDataList[index]);

                }
            }
        }
        private void HandleCropError(Intent result)
        {
            var cropError = UCrop.GetError(result);
            if (cropError != null)
            {
                ExceptionHandler.Invoke(cropError);
            }
        }

        /// <summary>
        /// An InSampleSize of 8 keeps one pixel in eight in each direction, so a 2000x2000 crop
        /// decodes to 250x250. On failure the error is reported and null is returned.
        /// </summary>
        public Bitmap GetBitmap(string path)
        {
            try
            {
                var options = new BitmapFactory.Options();
                options.InSampleSize = 8;
                return BitmapFactory.DecodeFile(path, options);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                return null;
            }
        }

        /// <summary>
        /// Makes the directory if it is missing, then creates a uniquely named empty file in it.
        /// The suffix is the extension that MimeTypeMap finds in the directory path, or ".png" if
        /// it finds none. java.io.File.createTempFile throws for a prefix shorter than three
        /// characters, so the empty default prefix cannot be used as is.
        /// </summary>
        private static File CreateTempFile(string path, string prefix = "")
        {
            var file = new File(path);
            if (!file.Exists())
            {
                file.Mkdirs();
            }
            var extension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(path);
            return File.CreateTempFile(prefix, !string.IsNullOrEmpty(extension) ? extension : ".png", file);
        }
        #endregion
    }
}
