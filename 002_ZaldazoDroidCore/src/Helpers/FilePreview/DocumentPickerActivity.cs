/*
 * Shows the system document picker and reports what the user chose through two static events.
 * OnCreate opens an ACTION_OPEN_DOCUMENT chooser for openable files of any type and allows several
 * to be picked. The result comes back in OnActivityResult. There each returned URI is turned into
 * a FileData through FileIOUtils.GetFileData, and FilePicked is raised with the list.
 * FilePickCancelled is raised instead on a cancel or on any failure. Because the events are
 * static, a subscriber has to attach before the result arrives and detach itself afterwards;
 * DocumentPickerHelper does both.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;

namespace Zaldazo.Droid.Core.Helpers.FilePreview
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class DocumentPickerActivity : Activity
    {
        private Android.Content.Context context;
        /// <summary>
        /// Static event raised with a null sender. The list can be empty when none of the returned
        /// URIs produced a FileData.
        /// </summary>
        internal static event EventHandler<List<FileData>> FilePicked;

        /// <summary>
        /// Raised with both sender and args null, so handlers must not read either.
        /// </summary>
        internal static event EventHandler<EventArgs> FilePickCancelled;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Application.Context;
            Intent filesIntent = new Intent(Intent.ActionOpenDocument);
            // With multiple selection the picker returns items in ClipData rather than Data, which
            // is why OnActivityResult checks ClipData first.
            filesIntent.PutExtra(Intent.ExtraAllowMultiple, true);
            filesIntent.SetType("*/*");
            filesIntent.AddCategory(Intent.CategoryOpenable);
            try
            {
                StartActivityForResult(Intent.CreateChooser(filesIntent, "Select file"), 0);
            }
            catch (System.Exception e)
            {
                // If no chooser can be started, subscribers still get a result, as a cancel.
                Logger.LogException(e);
                OnFilePickCancelled();
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            List<FileData> fileData = new List<FileData>();
            // A cancel is reported and the activity closes without building any FileData.
            if (resultCode == Result.Canceled)
            {
                OnFilePickCancelled();
                Finish();
                return;
            }

            if (resultCode == Result.Ok)
            {
                try
                {
                    // When several files are selected they arrive in ClipData. A single pick may
                    // come only through Data, which the else branch handles.
                    if (data != null && data.ClipData != null && data.ClipData.ItemCount > 0)
                    {
                        for (int i = 0; i < data.ClipData.ItemCount; i++)
                        {
                            var uri = data.ClipData.GetItemAt(i).Uri;
                            if (uri != null)
                            {
                                // Items for which GetFileData returns null are skipped. If three
                                // files are chosen and one fails, the list holds two.
                                var fileItem = FileIOUtils.GetFileData(uri, this, false);
                                if (fileItem != null)
                                    fileData.Add(fileItem);
                            }
                        }
                    }
                    else
                    {
                        if (data != null && data.Data != null)
                        {
                            var uri = data.Data;
                            if (uri != null)
                            {
                                var fileItem = FileIOUtils.GetFileData(uri, this, false);
                                if (fileItem != null)
                                    fileData.Add(fileItem);
                            }
                        }

                    }
                    // Raised even when the list is empty, so an empty list means "picked, but
                    // nothing readable" and is not a cancel.
                    OnFilePicked(fileData);
                }
                catch (System.Exception e)
                {
                    Logger.LogException(e);
                    // Any exception while converting URIs is reported as a cancel, and the partly
                    // built list is dropped.
                    OnFilePickCancelled();
                }
                finally
                {
                    // The finally closes the picker after an Ok result whether or not the
                    // conversion succeeded.
                    Finish();
                }
            }
        }

        private static void OnFilePickCancelled()
        {
            FilePickCancelled?.Invoke(null, null);
        }

        /// <summary>
        /// Handler exceptions are caught here so that a failing subscriber does not reach the catch
        /// in OnActivityResult and also trigger a cancel.
        /// </summary>
        private static void OnFilePicked(List<FileData> e)
        {
            try
            {
                // Copying the event to a local first means a subscriber removing itself between
                // the null check and the call cannot cause a null invoke.
                EventHandler<List<FileData>> eventHandler = FilePicked;
                eventHandler?.Invoke(null, e);
            }
            catch (System.Exception exception)
            {
                Logger.LogException(exception);
            }
        }
    }
}
