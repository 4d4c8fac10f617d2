/*
 * Turns Android content, document and file URIs into local file system paths, and copies the
 * content into an app-specific Downloads subfolder when no path can be read from a provider.
 * getPath picks a branch by URI authority and scheme. Provider branches read the _data column
 * through getDataColumn. The copy fallback, saveFileIntoExternalStorageByUri, chains GetFileName,
 * GetByteFromStream and SaveByteData into the folder from GetExternalStoragePath. Most methods
 * catch every exception and return null, an empty array or 0 instead of throwing, so callers must
 * check results. The file-reading, extension-check and bitmap helpers do not depend on the URI
 * logic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.Content.Res;
using Android.Media;


namespace AndroidMediaPicker.Helpers
{
    public class PathHelper
    {
        public static string DIR_NAME = "Zaldazo App";

        /// <summary>getPath under the name the app's chat calls it by.</summary>
        public static string GetPath(Context context, Android.Net.Uri uri) => getPath(context, uri);

        /// <summary>
        /// Returns a readable path or null. Document URIs are matched by authority, other URIs by
        /// scheme, and any branch that cannot name an existing file copies the content locally and
        /// returns the copy's path.
        /// </summary>
        public static string getPath(Context context, Android.Net.Uri uri)
        {
            // The document-provider branch is taken only on KitKat or later; on older releases,
            // document URIs fall through to the scheme checks.
            bool isKitKat = Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat;

            try
            {
                // DocumentProvider
                if (isKitKat && DocumentsContract.IsDocumentUri(context, uri))
                {
                    // ExternalStorageProvider
                    if (isExternalStorageDocument(uri))
                    {
                        // A document id such as "primary:DCIM/photo.jpg" splits into "primary" and
                        // "DCIM/photo.jpg", giving the external storage root plus
                        // "/DCIM/photo.jpg". An id with no colon makes split[1] throw, and the
                        // outer catch returns null.
                        string[] split = DocumentsContract.GetDocumentId(uri).Split(':');
                        string type = split[0];

                        // Any volume other than primary matches no return here, so the method
                        // falls through to return null.
                        if ("primary".Equals(type, StringComparison.OrdinalIgnoreCase))
                        {
                            return Android.OS.Environment.ExternalStorageDirectory + "/" + split[1];
                        }
                    }
                    // DownloadsProvider
                    else if (isDownloadsDocument(uri))
                    {
                        var id = DocumentsContract.GetDocumentId(uri);
                        Android.Net.Uri contentUri = Android.Net.Uri.Parse("content://downloads/public_downloads");

                        try
                        {
                            var file = new Java.IO.File(uri.Path);
                            // When uri.Path names an existing local file, the id is parsed as a
                            // long and appended to the public downloads URI before _data is
                            // queried. A missing file, or an id that is not numeric (which makes
                            // long.Parse throw), leads to the local copy instead.
                            if (file.Exists())
                            {
                                contentUri = ContentUris.WithAppendedId(contentUri, long.Parse(id));
                                return getDataColumn(context, contentUri, null, null);
                            }
                            else
                            {
                                return saveFileIntoExternalStorageByUri(context, uri);
                            }
                        }
                        catch (Exception ex)
                        {
                            return saveFileIntoExternalStorageByUri(context, uri);
                        }
                    }
                    // MediaProvider
                    else if (isMediaDocument(uri))
                    {
                        // An id such as "image:42" selects the external images table and queries
                        // the row whose _id is 42.
                        string[] split = DocumentsContract.GetDocumentId(uri).Split(':');
                        string type = split[0];

                        Android.Net.Uri contentUri = null;
                        if ("image".Equals(type))
                        {
                            contentUri = MediaStore.Images.Media.ExternalContentUri;
                        }
                        else if ("video".Equals(type))
                        {
                            contentUri = MediaStore.Video.Media.ExternalContentUri;
                        }
                        else if ("audio".Equals(type))
                        {
                            contentUri = MediaStore.Audio.Media.ExternalContentUri;
                        }
                        else
                        {
                            // Any media type other than image, video or audio has no table to
                            // query, so the content is copied.
                            return saveFileIntoExternalStorageByUri(context, uri);
                        }

                        // The placeholder is bound to the part of the id after the colon.
                        string selection = "_id=?";
                        string[] selectionArgs = new string[] { split[1] };

                        return getDataColumn(context, contentUri, selection, selectionArgs);
                    }
                    else if (isGoogleDrive(uri))
                    {
                        // This authority gives no _data path, so its content is always copied.
                        return saveFileIntoExternalStorageByUri(context, uri);
                    }
                }
                // MediaStore (and general)
                else if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
                {
                    // Plain content URIs are queried directly only when their path also exists as
                    // a local file; otherwise the content is copied.
                    var file = new Java.IO.File(uri.Path);
                    if (file.Exists())
                    {
                        return getDataColumn(context, uri, null, null);
                    }
                    else
                    {
                        return saveFileIntoExternalStorageByUri(context, uri);
                    }
                }
                // File
                else if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
                {
                    return uri.Path;
                }
            }
            catch (Exception ex)
            {

            }

            // Reached for schemes other than content and file, for document URIs with unmatched
            // authorities, and after any exception inside the try.
            return null;
        }

        /// <summary>
        /// Queries only the _data column and returns its value from the first row, or null when the
        /// cursor is null or empty. If the query or column lookup throws, the content is copied
        /// instead; the finally block still closes the cursor after that copy returns.
        /// </summary>
        public static string getDataColumn(Context context, Android.Net.Uri uri, string selection, string[] selectionArgs)
        {

            ICursor cursor = null;
            string column = "_data";
            string[] projection =
            {
                column
            };

            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    int columnIndex = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(columnIndex);
                }
            }
            catch (Exception ex)
            {
                return saveFileIntoExternalStorageByUri(context, uri);
            }
            finally
            {
                if (cursor != null) cursor.Close();
            }
            return null;
        }

        public static bool isExternalStorageDocument(Android.Net.Uri uri)
        {
            return "com.android.externalstorage.documents".Equals(uri.Authority);
        }

        public static bool isGoogleDrive(Android.Net.Uri uri)
        {
            return "com.google.android.apps.docs.storage".Equals(uri.Authority);
        }

        public static bool isDownloadsDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority);
        }

        public static bool isMediaDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.media.documents".Equals(uri.Authority);
        }

        /// <summary>
        /// Catches the failure to open the file, which the File overload lets escape because its
        /// RandomAccessFile is created outside its try, and turns it into an empty array.
        /// </summary>
        public static byte[] readFile(string file)
        {
            try
            {
                return readFile(new Java.IO.File(file));
            }
            catch (Exception ex)
            {
                return (new byte[0]);
            }
        }

        /// <summary>
        /// Reads the whole file into one array. A read or size failure returns an empty array, and
        /// the file handle is closed in every case once it is open.
        /// </summary>
        public static byte[] readFile(Java.IO.File file)
        {
            // Open file 
            Java.IO.RandomAccessFile f = new Java.IO.RandomAccessFile(file, "r");
            try
            {
                // Get and check length 
                long longlength = f.Length();
                // A file of 3,000,000,000 bytes does not fit in an int, so the cast changes the
                // value, the check throws, and the catch returns an empty array.
                int length = (int)longlength;
                if (length != longlength)
                    throw new Java.IO.IOException("Filesize exceeds allowed size");
                // Read file and return data 
                byte[] data = new byte[length];
                f.ReadFully(data);
                return data;
            }
            catch (Exception ex)
            {
                return (new byte[0]);
            }
            finally
            {
                f.Close();
            }
        }

        /// <summary>
        /// Returns the provider's display name. When the query returns no cursor, the last segment
        /// of the URI path is used instead. An empty cursor gives string.Empty, and an exception
        /// while reading the cursor gives null.
        /// </summary>
        public static string GetFileName(Context ctx, Android.Net.Uri uri)
        {
            string[] projection = { Android.Provider.MediaStore.MediaColumns.DisplayName };
            var contentResolver = ctx.ContentResolver;
            string fileName = string.Empty;

            ICursor metaCursor = contentResolver.Query(uri, projection, null, null, null);

            if (metaCursor != null)
            {
                try
                {
                    if (metaCursor.MoveToFirst())
                    {
                        int nameIndex = metaCursor.GetColumnIndex(Android.Provider.MediaStore.MediaColumns.DisplayName);
                        fileName = metaCursor.GetString(nameIndex);
                    }
                }
                catch (Exception ex)
                {
                    return null;
                }
                finally
                {
                    metaCursor.Close();
                }

            }
            else
            {
                try
                {
                    // For a path such as "/a/b/photo.jpg", the text after the last slash gives
                    // "photo.jpg". A path with no slash leaves the name empty.
                    string path = uri.Path;
                    int startPos = path.LastIndexOf('/');
                    if (startPos != -1)
                    {
                        fileName = path?.Substring(startPos + 1);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return fileName;

        }

        /// <summary>
        /// Builds a subfolder of the app's external files directory for Downloads, creating it on
        /// first use, so every copy made by SaveByteData lands there.
        /// </summary>
        public static string GetExternalStoragePath(Context context)
        {
            string internalPath = System.IO.Path.Combine(context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).AbsolutePath, "ZaldazoApp");
            if (!Directory.Exists(internalPath))
            {
                Directory.CreateDirectory(internalPath);

            }

            return internalPath;
        }

        /// <summary>
        /// Returns the path of the local copy, or null if opening the stream, reading it or saving
        /// fails.
        /// </summary>
        public static string saveFileIntoExternalStorageByUri(Context context, Android.Net.Uri uri)
        {
            try
            {
                using (var inputStream = context.ContentResolver.OpenInputStream(uri))
                {
                    string fileName = GetFileName(context, uri);
                    // The whole stream is buffered in memory before anything is written, so large
                    // content needs matching memory.
                    var byteData = GetByteFromStream(inputStream);
                    return SaveByteData(context, byteData, fileName);
                }
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Has no exception handling of its own; a read failure propagates to the caller.
        /// </summary>
        public static byte[] GetByteFromStream(Stream input)
        {
            using (var ms = new MemoryStream())
            {
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the bytes under the given name inside the storage folder and returns the full
        /// path. It returns null when the name is null, when the resolved path is not under the
        /// folder, or when the write fails.
        /// </summary>
        public static string SaveByteData(Context context, byte[] byteData, string fileName)
        {
            try
            {
                string internalPath = System.IO.Path.GetFullPath(GetExternalStoragePath(context));
                // Path.GetFileName keeps only the last segment, so a name such as "../../x.jpg"
                // becomes "x.jpg". A null name makes Path.Combine throw, and the catch returns
                // null.
                string filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(internalPath, System.IO.Path.GetFileName(fileName)));
                string basePath = internalPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                    ? internalPath
                    : internalPath + System.IO.Path.DirectorySeparatorChar;
                // The base path always ends in a separator, so an empty name, which resolves to
                // the folder itself without a trailing separator, fails this check and returns
                // null.
                if (!filePath.StartsWith(basePath, StringComparison.Ordinal))
                {
                    return null;
                }
                // An existing file with the same name is overwritten.
                File.WriteAllBytes(filePath, byteData);
                return filePath;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Renders the first page of a PDF at the page's own width and height into an ARGB_8888
        /// bitmap. It returns null if opening or rendering fails, and null for a document with no
        /// pages.
        /// </summary>
        public static Bitmap GetPdfThumbnailImage(string filePath)
        {
            Bitmap bitmap = null;
            ParcelFileDescriptor fd = null;
            PdfRenderer renderer = null;
            PdfRenderer.Page pdfPage = null;
            try
            {
                fd = GetSeekableFileDescriptor(filePath);
                renderer = new PdfRenderer(fd);
                if (renderer != null && renderer.PageCount > 0)
                {
                    pdfPage = renderer.OpenPage(0);

                    bitmap = Android.Graphics.Bitmap.CreateBitmap(pdfPage.Width, pdfPage.Height,
                                                 Android.Graphics.Bitmap.Config.Argb8888);
                    pdfPage.Render(bitmap, null, null, PdfRenderMode.ForDisplay);
                }
                return bitmap;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // The page is closed first: a renderer with an open page refuses to close.
                pdfPage?.Close();
                if (renderer != null) renderer.Close();
                else if (fd != null) fd.Close();
            }
        }

        /// <summary>
        /// Opens the file read-only and returns null instead of throwing when the file does not
        /// exist.
        /// </summary>
        private static ParcelFileDescriptor GetSeekableFileDescriptor(string filePath)
        {
            ParcelFileDescriptor fd = null;
            try
            {
                var file = new Java.IO.File(filePath);
                fd = ParcelFileDescriptor.Open(file, ParcelFileMode.ReadOnly); // open read-only
            }
            catch (Java.IO.FileNotFoundException e)
            {
            }
            return fd;
        }

        /// <summary>
        /// Compares the whole argument with each extension, so it expects a lowercase extension
        /// with its leading dot. "a.mp4" and ".MP4" both return false. ".m4p" returns true here and
        /// in IsAudio.
        /// </summary>
        public static bool IsVideo(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".mp4" || path == ".mov" || path == ".mpg" || path == ".mp2" ||
                path == ".mpeg" || path == ".mpe" || path == ".mpv" || path == ".m4p" ||
                path == ".m4v" || path == ".wmv" || path == ".ts" || path == ".webm" ||
                path == ".flv" || path == ".swf" || path == ".3gp" || path == ".mkv")
            {
                return true;
            }
            return false;
        }

        public static bool IsAudio(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".mp3" || path == ".m4a" || path == ".m4b" || path == ".m4p" ||
                path == ".wav" || path == ".wma" || path == ".aac" || path == ".aa" ||
                path == ".pcm" || path == ".aiff" || path == ".ogg" || path == ".flac" ||
                path == ".alac")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ".tar.gz" matches only when the caller passes the double extension whole.
        /// </summary>
        public static bool IsDocument(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".rar" || path == ".zip" || path == ".doc" || path == ".docx" ||
                path == ".txt" || path == ".7z" || path == ".ppt" || path == ".pptx" ||
                path == ".xls" || path == ".xlsx" || path == ".ods" || path == ".tar.gz" ||
                path == ".xlsm" || path == ".odt" || path == ".rtf")
            {
                return true;
            }
            return false;
        }

        public static bool IsPdf(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".pdf")
            {
                return true;
            }
            return false;
        }

        public static bool IsImage(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".jpeg" || path == ".jpg" || path == ".png" || path == ".bmp" ||
                path == ".webp" || path == ".gif" || path == ".heif")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the frame closest to 1 microsecond into the video and returns null if the source
        /// cannot be read. The retriever is released in every case.
        /// </summary>
        public static Bitmap RetriveVideoFrameFromVideo(Android.Net.Uri videoUri, Context context)
        {
            MediaMetadataRetriever mediaMetadataRetriever = new MediaMetadataRetriever();
            try
            {
                var file = new Java.IO.File(videoUri.Path);
                mediaMetadataRetriever.SetDataSource(context, videoUri);
                return mediaMetadataRetriever.GetFrameAtTime(1, Android.Media.Option.Closest);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (mediaMetadataRetriever != null)
                {
                    mediaMetadataRetriever.Release();

                }
            }

        }

        /// <summary>
        /// Doubles the sample size while half of each dimension, divided by it, still reaches the
        /// requested size. For a 3000x4000 image and a 500x500 request, the halves are 1500 and
        /// 2000: size 1 gives 1500 and 2000, so it becomes 2; size 2 gives 750 and 1000, so it
        /// becomes 4; size 4 gives 375, which is below 500, so 4 is returned. An image already
        /// within the request gives 1.
        /// </summary>
        public static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                // Raw height and width of image
                int height = options.OutHeight;
                int width = options.OutWidth;
                int inSampleSizeN = 1;
                if (height > reqHeight || width > reqWidth)
                {
                    int heightRatio = height / 2;
                    int widthRatio = width / 2;
                    //Find the max.sample size value that is a power of 2.
                    while (heightRatio / inSampleSizeN >= reqHeight
                            && widthRatio / inSampleSizeN >= reqWidth)
                        inSampleSizeN *= 2;
                }
                return inSampleSizeN;
            }
            catch (Exception ex)
            {
                // An exception, such as null options, gives 0.
                return 0;
            }
        }

        public static Bitmap decodeBitmapFromPath(String path, int reqWidth, int reqHeight)
        {
            try
            {
                // The first pass only fills in the image dimensions without allocating pixels. The
                // second pass decodes with the computed sample size, so the full-size bitmap is
                // never held in memory.
                BitmapFactory.Options options = new BitmapFactory.Options() { InJustDecodeBounds = true };
                BitmapFactory.DecodeFile(path, options);
                options.InSampleSize = calculateInSampleSize(options, reqWidth, reqHeight);
                options.InJustDecodeBounds = false;
                return BitmapFactory.DecodeFile(path, options);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static Bitmap GetBitmap(string path)
        {
            // Images are decoded near a 500x500 bound, with the sample size chosen by
            // calculateInSampleSize.
            return decodeBitmapFromPath(path, 500, 500);
        }

        /// <summary>
        /// Writes the bitmap as PNG and closes the stream whether compression succeeds or throws. A
        /// null stream does nothing, and any failure is swallowed.
        /// </summary>
        public static void SaveImageToStream(Bitmap bitmap, Stream outputStream)
        {
            if (outputStream != null)
                try
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, outputStream);
                    outputStream.Close();
                }
                catch (Exception ex)
                {
                    outputStream.Close();
                }
        }

    }

}
