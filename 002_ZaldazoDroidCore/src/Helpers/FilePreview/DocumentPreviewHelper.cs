using System;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core.Helpers.FilePreview
{
    public class DocumentPreviewHelper
    {

        public static void PreviewDocument(Context context, string filePath)
        {
            try
            {
                Java.IO.File file = new Java.IO.File(filePath);
                // A missing file does nothing at all: no intent and no toast.
                if (file.Exists())
                {
                    file.SetReadable(true);

                    var uri = Android.Net.Uri.FromFile(file);
                    Intent intent = new Intent();
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    // The URL is lowercased so the extension lookup matches; for example,
                    // "Report.PDF" yields "pdf" and then "application/pdf". The file itself is
                    // still opened by its real path.
                    var urlString = uri?.ToString()?.ToLower();
                    string extension = MimeTypeMap.GetFileExtensionFromUrl(urlString);

                    // A null extension ends the preview silently.
                    if (extension != null)
                    {
                        string mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                       
                      
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                         {
                             // The authority must match a FileProvider declared in the manifest. A
                             // mismatch throws, which is caught below and shown as the toast.
                             Android.Net.Uri contentUri = FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileProvider", file);
                              intent.SetAction(Intent.ActionView);
                              intent.SetDataAndType(contentUri, mimeType);
                              intent.AddFlags(ActivityFlags.NoHistory);

                         }
                        else
                        {
                            Android.Net.Uri uriNew = Android.Net.Uri.FromFile(file);
                            // This branch builds a fresh intent, so the flags added to the earlier
                            // one do not apply here. NewTask lets the start succeed when the
                            // context is not an activity.
                            intent = new Intent(Intent.ActionView);
                            intent.SetDataAndType(uriNew, mimeType);
                            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                        }
                      
                        context.StartActivity(intent);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                // The toast uses the application context, so it works even if the passed context
                // is unusable.
                Toast.MakeText(Android.App.Application.Context, Globalization.LocalizedString("FilePreviewError"), ToastLength.Short).Show();
            }
        }

        public static void PreviewDocumentByte(Context context, byte[] byteData, string fileName)
        {
            try
            {
                // Save failures are only logged, with no toast. Errors inside PreviewDocument
                // still show its own toast.
                var filePath = FileIOUtils.SaveByteData(context, byteData, fileName);
                PreviewDocument(context, filePath);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
