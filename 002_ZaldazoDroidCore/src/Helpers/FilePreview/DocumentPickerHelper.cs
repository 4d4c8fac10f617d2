/*
 * Turns the picker activity's static events into a single callback per request. The callback
 * receives the list of FileData on success, or null on cancel or when starting the activity fails.
 * Each call creates a pair of handlers, and each handler removes both of them after it runs.
 */
using System;
using System.Collections.Generic;
using Android.Content;

namespace Zaldazo.Droid.Core.Helpers.FilePreview
{
    public class DocumentPickerHelper
    {
        private readonly Context _context;

        public DocumentPickerHelper()
        {
            _context = Android.App.Application.Context;
        }

        /// <summary>
        /// The callback gets a list (possibly empty) when files were picked, or null otherwise.
        /// </summary>
        public void PickFileData(Action<List<FileData>> fileData)
        {
            try
            {
                Intent pickPhotoIntent = new Intent(_context, typeof(DocumentPickerActivity));
                // NewTask is needed because the activity is started from the application context
                // rather than from an activity.
                pickPhotoIntent.SetFlags(ActivityFlags.NewTask);
                _context.StartActivity(pickPhotoIntent);

                // Both delegates are declared null first so that each lambda can refer to the
                // other when unsubscribing.
                EventHandler<List<FileData>> handler = null;
                EventHandler<EventArgs> canceledHandler = null;

                handler = (s, e) =>
                {
                    fileData?.Invoke(e);
                    DocumentPickerActivity.FilePickCancelled -= canceledHandler;
                    DocumentPickerActivity.FilePicked -= handler;
                };

                canceledHandler = (s, e) =>
                {
                    fileData?.Invoke(null);
                    DocumentPickerActivity.FilePickCancelled -= canceledHandler;
                    DocumentPickerActivity.FilePicked -= handler;
                };

                DocumentPickerActivity.FilePickCancelled -= canceledHandler;
                DocumentPickerActivity.FilePicked -= handler;

                DocumentPickerActivity.FilePickCancelled += canceledHandler;
                DocumentPickerActivity.FilePicked += handler;
            }
            catch (Exception ex)
            {
                fileData?.Invoke(null);
                Logger.LogException(ex);
            }
        }
    }
}
