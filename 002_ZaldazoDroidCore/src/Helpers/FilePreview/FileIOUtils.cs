/*
 * Static helpers that turn a user-chosen content or file URI into a readable local file and the
 * data needed to preview, share or save it. getPath maps a URI to a filesystem path by provider
 * authority or scheme, querying the _data column through getDataColumn. Where no usable path
 * exists, saveFileIntoExternalStorageByUri copies the stream into an app-specific Downloads
 * subfolder through SaveByteData. GetFileData chains getPath, readFile and GetFileName, then picks
 * a thumbnail from the extension: first PDF page, video frame or downsampled image. Other helpers
 * share files through a FileProvider and save media to the gallery. Most methods log exceptions
 * and return null, an empty array or nothing.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using LorviRel;
using Java.IO;
using ServiceStack;
using Square.Picasso;
using System;
using System.IO;
#pragma warning disable

namespace Zaldazo.Droid.Core.Helpers.FilePreview
{
    public class FileIOUtils
    {
        /// <summary>
        /// Returns a filesystem path for the URI, or null when no branch gives one or an exception
        /// is logged. Document URIs are split by provider authority, and other URIs by scheme.
        /// GetFileData treats null or empty as a signal to use the raw URI path instead.
        /// </summary>
        public static String getPath(Context context, Android.Net.Uri uri)
        {
            // API level 19 is the first with DocumentsContract; on lower levels every URI takes
            // the scheme-based branch.
            bool isKitKat = ((int)Build.VERSION.SdkInt) >= 19;

            try
            {
                if (isKitKat && DocumentsContract.IsDocumentUri(context, uri))
                {
                    if (isExternalStorageDocument(uri))
                    {
                        // Ids from this provider have the form "volume:relative/path", and only
                        // the primary volume is mapped. For example, "primary:Download/a.pdf"
                        // becomes the external storage root plus "/Download/a.pdf". Any other
                        // volume falls through to the final null.
                        String[] split = DocumentsContract.GetDocumentId(uri).Split(':');
                        String type = split[0];

                        if ("primary".Equals(type, StringComparison.OrdinalIgnoreCase))
                        {
                            return Android.OS.Environment.ExternalStorageDirectory + "/" + split[1];
                        }
                    }
                    else if (isDownloadsDocument(uri))
                    {
                        var id = DocumentsContract.GetDocumentId(uri);
                        Android.Net.Uri contentUri = Android.Net.Uri.Parse("content://downloads/public_downloads");

                        // The id is parsed as a long and appended to the public downloads URI only
                        // when a file exists at the URI's own path. A missing file, or any failure
                        // such as a non-numeric id, leads to a local copy instead.
                        try
                        {
                            var file = new Java.IO.File(uri.Path);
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
                        catch (Exception e)
                        {
                            return saveFileIntoExternalStorageByUri(context, uri);
                        }
                    }
                    else if (isMediaDocument(uri))
                    {
                        // Ids look like "image:123". The prefix picks the MediaStore table and the
                        // number is matched against _id. Any other prefix is copied locally
                        // instead of queried.
                        String[] split = DocumentsContract.GetDocumentId(uri).Split(':');
                        String type = split[0];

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
                            return saveFileIntoExternalStorageByUri(context, uri);
                        }

                        var selection = "_id=?";
                        var selectionArgs = new string[] { split[1] };
                        return getDataColumn(context, contentUri, selection, selectionArgs);
                    }
                    else if (isGoogleDrive(uri))
                    {
                        // For this authority no lookup is tried; the content is always copied into
                        // app storage.
                        return saveFileIntoExternalStorageByUri(context, uri);
                    }
                }
                else
                {
                    // A plain content URI is queried for _data only if its path also exists as a
                    // file; otherwise the stream is copied. A file URI already holds the path.
                    if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
                    {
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
                    else if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
                    {
                        return uri.Path;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            // Reached for document URIs from unlisted authorities, non-primary volumes, schemes
            // other than content and file, and after a logged exception.
            return null;
        }

        /// <summary>
        /// Reads the first row of the _data column, which holds an absolute path, and returns it;
        /// an empty or null cursor gives null. If the query or read throws, the content is copied
        /// into app storage and the copy's path is returned. The cursor is closed on every path
        /// once it exists.
        /// </summary>
        public static String getDataColumn(Context context, Android.Net.Uri uri, String selection,
                                           String[] selectionArgs)
        {
            ICursor cursor = null;
            var column = "_data";
            var projection = new string[] { column };

            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    // When the provider has no _data column this throws, and the catch block makes
                    // a copy instead.
                    int index = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(index);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return saveFileIntoExternalStorageByUri(context, uri);
            }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return null;
        }

        /// <summary>
        /// Each of these four predicates compares the URI authority with a fixed literal by ordinal
        /// equality; a null authority gives false.
        /// </summary>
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
        /// Reads the whole file at the path. Any failure, including one raised while opening it, is
        /// logged and gives an empty array, not null.
        /// </summary>
        public static byte[] readFile(String file)
        {
            try
            {
                return readFile(new Java.IO.File(file));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return new byte[0];
            }
        }

        public static byte[] readFile(Java.IO.File file)
        {
            // The file is opened before the try, so an open failure escapes this overload; the
            // string overload catches it.
            var f = new RandomAccessFile(file, "r");
            try
            {
                long longlength = f.Length();
                // A file of 2 GiB or more cannot fit one array. For example, 3,000,000,000 cast to
                // int differs from the long, so the IOException is thrown, caught below and turned
                // into an empty array.
                int length = (int)longlength;
                if (length != longlength)
                    throw new Java.IO.IOException("Filesize exceeds allowed size");
                byte[] filecontent = new byte[length];
                // ReadFully fills the whole array or throws on an early end of file.
                f.ReadFully(filecontent);
                return filecontent;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return new byte[0];
            }
            finally
            {
                // Runs on success and after every caught failure, releasing the file handle.
                f.Close();
            }

        }

        /// <summary>
        /// Asks the content resolver for the display name. If the query returns a cursor, that
        /// result is final: an empty cursor gives the empty string and a read error gives null.
        /// Only a null cursor falls back to the text after the last '/' in the URI path. For
        /// example, "/storage/x/report.pdf" gives "report.pdf", and a path with no '/' leaves the
        /// name empty.
        /// </summary>
        public static string GetFileName(Context ctx, Android.Net.Uri uri)
        {
            string[] projection = { MediaStore.MediaColumns.DisplayName };
            var contentResolver = ctx.ContentResolver;
            var name = string.Empty;
            var metaCursor = contentResolver.Query(uri, projection, null, null, null);
            if (metaCursor != null)
            {
                try
                {
                    if (metaCursor.MoveToFirst())
                    {
                        var nameIndex = metaCursor.GetColumnIndex(MediaStore.MediaColumns.DisplayName);
                        name = metaCursor.GetString(nameIndex);
                    }
                    return name;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    return null;
                }
                finally
                {
                    metaCursor.Close();
                }
            }

            try
            {
                var path = uri.Path;
                var slash = path.LastIndexOf('/');
                if (slash != -1)
                {
                    name = path.SafeSubstring(slash + 1);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }


            return name;
        }

        /// <summary>
        /// Folder name used under the public Pictures and Movies directories by the gallery save
        /// methods. It is a mutable static, so changing it redirects later saves.
        /// </summary>
        public static string DIR_NAME = StorageUtils.FOLDER_NAME;

        /// <summary>
        /// Returns a fixed subfolder of the app-specific Downloads directory and creates it if
        /// absent; SaveByteData writes its copies here.
        /// </summary>
        public static string GetExternalStoragePath(Context context)
        {
            var newPath = System.IO.Path.Combine(context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads)
                                                 .AbsolutePath, "ZaldazoApp");
            if (!Directory.Exists(newPath))
            {
                Directory.CreateDirectory(newPath);
            }

            return newPath;
        }

        /// <summary>
        /// Copies the URI's content into app storage under its display name and returns the new
        /// path, or null on any failure. The name is looked up while the stream is open, and all
        /// bytes are read into memory before writing.
        /// </summary>
        public static String saveFileIntoExternalStorageByUri(Context context, Android.Net.Uri uri)
        {
            try
            {
                using (var stream = context.ContentResolver.OpenInputStream(uri))
                {
                    var fileName = GetFileName(context, uri);
                    var byteData = GetByteFromStream(stream);

                    return SaveByteData(context, byteData, fileName);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// Buffers the whole stream in memory. The input is not closed here, so the caller still
        /// owns it.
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
        /// Writes the bytes into the app folder and returns the full path, replacing any file of
        /// that name. A name that resolves outside the folder, such as "../x" or an absolute path,
        /// is rejected with null. So is an empty name, which resolves to the folder itself. A null
        /// name makes Path.Combine throw, which is logged and gives null.
        /// </summary>
        public static String SaveByteData(Context context, byte[] byteData, string fileName)
        {
            try
            {
                var basePath = GetExternalStoragePath(context);
                var newPath = System.IO.Path.Combine(basePath, fileName);
                if (!IsInsideFolder(basePath, newPath))
                {
                    return null;
                }
                System.IO.File.WriteAllBytes(newPath, byteData);

                return newPath;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }
        }

        private static bool IsInsideFolder(string baseFolder, string fullPath)
        {
            // A trailing separator is appended so that a sibling like ".../ZaldazoAppX" does not
            // pass the prefix test for ".../ZaldazoApp".
            var basePath = System.IO.Path.GetFullPath(baseFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // Both paths are made absolute first, so ".." segments are resolved before the ordinal
            // prefix test.
            return System.IO.Path.GetFullPath(fullPath).StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Builds a FileData for a URI. The path comes from getPath, falling back to the raw URI
        /// path, then the bytes from readFile and the display name from GetFileName. MIME type,
        /// extension and thumbnail follow. With outsource set, type and extension come from the
        /// display name; otherwise they come from the device path. The catch returns a new
        /// FileData, not the partly filled one.
        /// </summary>
        public static FileData GetFileData(Android.Net.Uri uri, Context context, bool outsource = false)
        {
            FileData newFileData = new FileData();
            try
            {
                newFileData.FileUri = uri;

                if (newFileData.FileUri != null)
                {
                    newFileData.file = new Java.IO.File(newFileData.FileUri.Path);
                    newFileData.FileDevicePath = getPath(context, newFileData.FileUri);

                    if (string.IsNullOrEmpty(newFileData.FileDevicePath))
                    {
                        newFileData.FileDevicePath = newFileData.FileUri.Path;
                    }

                    // Loads the whole file into memory; an unreadable path gives an empty array
                    // instead of throwing.
                    newFileData.FileByteData = readFile(newFileData.FileDevicePath);
                    newFileData.FileName = GetFileName(context, newFileData.FileUri);
                }

                if (outsource)
                {
                    newFileData.FileType = MimeTypes.GetMimeType(System.IO.Path.GetExtension(newFileData.FileName.ToString()));
                    // GetExtension keeps the dot, so "Scan.PDF" becomes ".pdf" after lowering,
                    // which is the form the Is* predicates expect.
                    newFileData.FileExtension = System.IO.Path.GetExtension(newFileData.FileName.ToString()).ToLower();
                }
                else
                {
                    newFileData.FileType = MimeTypes.GetMimeType(System.IO.Path.GetExtension(newFileData?.FileDevicePath?.ToString()));
                    newFileData.FileExtension = System.IO.Path.GetExtension(newFileData?.FileDevicePath?.ToString())?.ToLower();
                }

                // Any MIME type containing "pdf", such as application/pdf, gets its first page
                // rendered as the thumbnail.
                if (newFileData.FileType.Contains("pdf"))
                {
                    newFileData.ImgThumbnail = GetPdfThumbnailImage(newFileData.FileDevicePath);
                }

                var extension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(newFileData.FileDevicePath);

                // A video extension gives a frame read through the URI. An image extension gives a
                // bitmap decoded from the device path and downsampled toward 500x500.
                if (IsVideo(newFileData.FileExtension?.ToLower()))
                {
                    newFileData.ImgThumbnail = RetriveVideoFrameFromVideo(newFileData.FileUri, context);
                }
                else if (IsImage(newFileData.FileExtension?.ToLower()))
                {
                    // An image decode error is logged here, so the method still reports success,
                    // only without a thumbnail.
                    try
                    {
                        newFileData.ImgThumbnail = GetBitmap(newFileData.FileDevicePath);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                    }
                }

                newFileData.IsSuccess = true;
                return newFileData;
            }
            catch (Exception e)
            {
                newFileData.IsSuccess = false;
                Logger.LogException(e);
                return new FileData();
            }
        }

        /// <summary>
        /// Renders the first PDF page into an ARGB_8888 bitmap sized from the page's own width and
        /// height. An A4 page reported as 595x842 gives a 595x842 bitmap of about 2 MB (595*842*4
        /// bytes). A document with no pages gives null, and any failure is logged and gives null.
        /// </summary>
        public static Bitmap GetPdfThumbnailImage(string filePath)
        {
            Bitmap bitmap = null;
            ParcelFileDescriptor fd = null;
            Android.Graphics.Pdf.PdfRenderer pdfiumCore = null;
            Android.Graphics.Pdf.PdfRenderer.Page currentPage = null;

            try
            {
                // If the file cannot be opened the descriptor is null, the PdfRenderer constructor
                // throws and the catch returns null.
                fd = GetSeekableFileDescriptor(filePath);
                pdfiumCore = new Android.Graphics.Pdf.PdfRenderer(fd);

                if (pdfiumCore != null && pdfiumCore.PageCount > 0)
                {
                    currentPage = pdfiumCore.OpenPage(0);

                    bitmap = Bitmap.CreateBitmap(currentPage.Width, currentPage.Height, Bitmap.Config.Argb8888);
                    currentPage.Render(bitmap, null, null, Android.Graphics.Pdf.PdfRenderMode.ForDisplay);
                }

                return bitmap;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }
            finally
            {
                // The renderer owns the descriptor and closes it; the page must be closed first.
                currentPage?.Close();
                // The descriptor is closed directly only when the renderer was never created;
                // otherwise closing the renderer releases it.
                if (pdfiumCore != null) pdfiumCore.Close();
                else if (fd != null) fd.Close();
            }
        }

        /// <summary>
        /// Opens the file read-only. A missing file is logged and gives null; other exceptions
        /// reach the caller.
        /// </summary>
        private static ParcelFileDescriptor GetSeekableFileDescriptor(string filePath)
        {
            ParcelFileDescriptor parcelFileDescriptor = null;
            try
            {
                parcelFileDescriptor = ParcelFileDescriptor.Open(new Java.IO.File(filePath), ParcelFileMode.ReadOnly);
            }
            catch (Java.IO.FileNotFoundException e)
            {
                Logger.LogException(e);
            }
            return parcelFileDescriptor;
        }

        /// <summary>
        /// These predicates take an extension with its leading dot, not a path, and compare
        /// case-sensitively. ".MP4" or "mp4" therefore returns false, and callers lower-case first.
        /// </summary>
        public static bool IsVideo(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".mp4" || path == ".mov" || path == ".mpg" || path == ".mp2" || path == ".mpeg" || path == ".mpe" || path == ".mpv" || path == ".m4p" || path == ".m4v" || path == ".wmv" || path == ".ts" || path == ".webm" || path == ".flv" || path == ".swf" || path == ".3gp" || path == ".mkv")
            {
                return true;
            }
            return false;
        }

        public static bool IsAudio(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            // ".m4p" is in both this list and the video list, so it returns true from both
            // predicates.
            if (path == ".mp3" || path == ".m4a" || path == ".m4b" || path == ".m4p" || path == ".wav" || path == ".wma" || path == ".aac" || path == ".aa" || path == ".pcm" || path == ".aiff" || path == ".ogg" || path == ".flac" || path == ".alac")
            {
                return true;
            }
            return false;
        }

        public static bool IsDocument(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            if (path == ".rar" || path == ".zip" || path == ".doc" || path == ".docx" || path == ".txt" || path == ".7z" || path == ".ppt" || path == ".pptx" || path == ".xls" || path == ".xlsx" || path == ".ods" || path == ".tar.gz" || path == ".xlsm" || path == ".odt" || path == ".rtf")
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
            if (path == ".jpeg" || path == ".jpg" || path == ".png" || path == ".bmp" || path == ".webp" || path == ".gif" || path == ".heif")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decodes the frame closest to 1 microsecond, in practice the first frame, reading through
        /// the content resolver rather than a file path. The retriever is released on every path,
        /// and any failure gives null.
        /// </summary>
        public static Bitmap RetriveVideoFrameFromVideo(Android.Net.Uri videoUri, Context context)
        {
            MediaMetadataRetriever mediaMetadataRetriever = new MediaMetadataRetriever();

            try
            {
                var newFile = new Java.IO.File(videoUri.Path);

                mediaMetadataRetriever.SetDataSource(context, videoUri);
                return mediaMetadataRetriever.GetFrameAtTime(1, Option.Closest);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }
            finally
            {
                if (mediaMetadataRetriever != null)
                    mediaMetadataRetriever.Release();
            }
        }

        /// <summary>
        /// Picks a power-of-two decode step. For a 4000x3000 image and a 500x500 target, the halves
        /// are 2000 and 1500. The step doubles 1, 2, 4 while both halves divided by it stay at
        /// least 500. At 4, 1500/4 = 375 stops the loop, so 4 is returned and the image decodes at
        /// 1000x750. Images already within the target return 1, and an exception gives 0.
        /// </summary>
        public static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                // Raw height and width of image
                int height = options.OutHeight;
                int width = options.OutWidth;
                int inSampleSize = 1;

                if (height > reqHeight || width > reqWidth)
                {

                    // Calculate ratios of height and width to requested height and width
                    int halfHeight = height / 2;
                    int halfWidth = width / 2;

                    // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                    // height and width larger than the requested height and width.
                    while ((halfHeight / inSampleSize) >= reqHeight
                            && (halfWidth / inSampleSize) >= reqWidth)
                    {
                        inSampleSize *= 2;
                    }
                }

                return inSampleSize;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return 0;
            }
        }

        /// <summary>
        /// Returns null when the file is not a decodable image, because DecodeFile then yields
        /// null. Both decodes reuse the same Options, so the second pass reads the sample size set
        /// between them.
        /// </summary>
        public static Bitmap decodeBitmapFromPath(string path, int reqWidth, int reqHeight)
        {
            try
            {
                // First decode with inJustDecodeBounds=true to check dimensions
                BitmapFactory.Options options = new BitmapFactory.Options();
                options.InJustDecodeBounds = true;
                BitmapFactory.DecodeFile(path, options);

                // Calculate inSampleSize
                options.InSampleSize = calculateInSampleSize(options, reqWidth, reqHeight);

                // Decode bitmap with inSampleSize set
                options.InJustDecodeBounds = false;
                return BitmapFactory.DecodeFile(path, options);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return null;
            }

        }

        /// <summary>
        /// A fixed 500x500 target is used for preview thumbnails in GetFileData.
        /// </summary>
        public static Bitmap GetBitmap(string path)
        {
            return decodeBitmapFromPath(path, 500, 500);
        }

        /// <summary>
        /// Opens a share chooser for a local file exposed through this app's FileProvider authority
        /// "&lt;package&gt;.fileProvider", granting the receiver read access. The MIME type comes
        /// from the name's extension. When MimeTypeMap finds no extension, as with names containing
        /// spaces, Path.GetExtension without its dot is used; for example "my file.pdf" yields
        /// "pdf".
        /// </summary>
        public static void ShareData(Context context, Android.Net.Uri fileUri, string fileName)
        {
            try
            {
                var newFile = new Java.IO.File(fileUri.Path);
                var fileURI = FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileProvider", newFile);
                var intent = new Intent(Intent.ActionSend);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                var fileExtension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(fileName?.ToLower());

                if (string.IsNullOrEmpty(fileExtension))
                {
                    fileExtension = System.IO.Path.GetExtension(fileName);
                    fileExtension = fileExtension.Replace(".", "");
                }

                var mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(fileExtension?.ToLower());

                // Below API 23 the type stays a wildcard and no data URI is set.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    intent.SetDataAndType(fileURI, mimeType);
                }
                else
                {
                    intent.SetType("*/*");
                }

                try
                {
                    // Below API 24 the original URI goes into EXTRA_STREAM. From 24 on, the
                    // FileProvider URI also goes into ClipData, which is how the read-grant flag
                    // reaches the receiving app for a send intent.
                    if ((int)Build.VERSION.SdkInt < 24)
                    {
                        intent.PutExtra(Intent.ExtraStream, fileUri);
                    }
                    else
                    {
                        intent.ClipData = ClipData.NewRawUri("", fileURI);
                        intent.PutExtra(Intent.ExtraStream, fileURI);
                    }
                }
                catch (Exception e)
                {
                    intent.PutExtra(Intent.ExtraStream, fileURI);
                }

                context.StartActivity(Intent.CreateChooser(intent, Globalization.LocalizedString("ShareFile")));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Saves the bitmap as PNG and shows a confirmation alert. On API 29 and later a MediaStore
        /// row under Pictures/DIR_NAME is inserted as pending, written, then marked not pending, so
        /// the gallery sees only the finished file. Earlier versions write straight into the public
        /// Pictures subfolder, reject names that escape it, and register the path through the _data
        /// column.
        /// </summary>
        public static void SaveImageToGallery(Context context, Bitmap image, string fileName)
        {
            try
            {
                if ((int)Build.VERSION.SdkInt >= 29)
                {
                    var contentValues = new ContentValues();
                    contentValues.Put(MediaStore.MediaColumns.RelativePath, Android.OS.Environment.DirectoryPictures + "/" + DIR_NAME);
                    contentValues.Put(MediaStore.MediaColumns.IsPending, true);
                    // DateAdded is stored in seconds and DateTaken in milliseconds, which is why
                    // only the first is divided by 1000.
                    contentValues.Put(MediaStore.MediaColumns.DateAdded, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000);
                    contentValues.Put(MediaStore.MediaColumns.DateTaken, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

                    var imageURI = context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, contentValues);

                    if (imageURI != null)
                    {
                        // A null stream from OpenOutputStream is skipped by SaveImageToStream, yet
                        // the row is still marked not pending and the alert is shown.
                        SaveImageToStream(image, context.ContentResolver.OpenOutputStream(imageURI));
                        contentValues.Put(MediaStore.Images.ImageColumns.IsPending, false);
                        context.ContentResolver.Update(imageURI, contentValues, null, null);
                        DialogHelper.ShowAlert(context, "", Globalization.LocalizedString("ImageSaveMessage"));
                    }
                }
                else
                {
                    var imagePath = new Java.IO.File(System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath, DIR_NAME));
                    if (!imagePath.Exists())
                    {
                        imagePath.Mkdirs();
                    }

                    var newFilePath = System.IO.Path.Combine(imagePath.AbsolutePath, fileName);
                    // Uses the same containment check as SaveByteData: a name resolving outside
                    // the Pictures subfolder returns without writing.
                    if (!IsInsideFolder(imagePath.AbsolutePath, newFilePath))
                    {
                        return;
                    }
                    var fileStream = new System.IO.FileStream(newFilePath, System.IO.FileMode.OpenOrCreate);

                    SaveImageToStream(image, fileStream);

                    if (newFilePath != null)
                    {
                        var values = new ContentValues();
                        values.Put(MediaStore.Images.ImageColumns.Data, newFilePath);

                        var fileExtension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(fileName?.ToLower());

                        var mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(fileExtension);
                        values.Put(MediaStore.Images.ImageColumns.MimeType, mimeType);
                        values.Put(MediaStore.MediaColumns.DateAdded, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000);

                        context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
                        DialogHelper.ShowAlert(context, "", Globalization.LocalizedString("ImageSaveMessage"));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Compresses the bitmap as PNG, where the quality value has no effect because PNG is
        /// lossless. The stream is closed whether or not compression throws, and a null stream is
        /// skipped.
        /// </summary>
        public static void SaveImageToStream(Bitmap bitmap, System.IO.Stream outputStream)
        {
            if (outputStream != null)
            {
                try
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, outputStream);
                    outputStream.Close();
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    outputStream.Close();
                }
            }
        }

        /// <summary>
        /// Copies a video file into the gallery and shows a confirmation alert. On API 29 and later
        /// a pending MediaStore video row is created on the primary external volume. The file is
        /// read back through this app's FileProvider URI, streamed into the row, and the row is
        /// marked not pending. Earlier versions copy into a public Movies subfolder named DIR_NAME
        /// plus " Videos" and register it with a _data insert.
        /// </summary>
        public static void SaveVideoToGallery(Context context, Android.Net.Uri fileUri, string fileName)
        {
            try
            {
                if ((int)Build.VERSION.SdkInt >= 29)
                {
                    ContentValues values = new ContentValues();
                    values.Put(MediaStore.MediaColumns.RelativePath, Android.OS.Environment.DirectoryMovies + "/" + DIR_NAME);
                    values.Put(MediaStore.MediaColumns.IsPending, true);
                    values.Put(MediaStore.MediaColumns.DateAdded, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000);
                    values.Put(MediaStore.MediaColumns.DateTaken, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

                    // The MIME type comes from the URI text's extension: ".../clip.MP4" gives
                    // "MP4", lower-cased to "mp4", which maps to "video/mp4".
                    var mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(fileUri?.ToString()).ToLower());

                    values.Put(MediaStore.Video.VideoColumns.MimeType, mimeType);

                    var collection = MediaStore.Video.Media.GetContentUri("external_primary");

                    var item = context.ContentResolver.Insert(collection, values);

                    if (item != null)
                    {
                        System.IO.Stream fis = null;
                        System.IO.Stream fileOutPutStream = null;

                        try
                        {
                            var newFile = new Java.IO.File(fileUri.Path);
                            // GetUriForFile throws when the file lies outside the paths declared
                            // for this provider; the catch below logs that.
                            var fileToUpload = AndroidX.Core.Content.FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileProvider", newFile);

                            using (ParcelFileDescriptor pfd = context.ContentResolver.OpenFileDescriptor(item, "w", null))
                            {

                                fis = context.ContentResolver.OpenInputStream(fileToUpload);
                                fileOutPutStream = context.ContentResolver.OpenOutputStream(item);

                                // Copies the whole video stream into the MediaStore row in one
                                // pass.
                                fis.CopyTo(fileOutPutStream);

                                if (fis != null)
                                {
                                    fis.Close();
                                }
                                if (fileOutPutStream != null)
                                {
                                    fileOutPutStream.Flush();
                                }
                                if (fileOutPutStream != null)
                                {
                                    fileOutPutStream.Close();
                                }

                                DialogHelper.ShowAlert(context, "", Globalization.LocalizedString("VideoSaveMessage"));
                                values.Put(MediaStore.MediaColumns.IsPending, false);
                                context.ContentResolver.Update(item, values, null, null);
                            }
                        }
                        catch (Exception e)
                        {
                            if (fis != null)
                            {
                                fis.Close();
                            }
                            if (fileOutPutStream != null)
                            {
                                fileOutPutStream.Flush();
                            }
                            if (fileOutPutStream != null)
                            {
                                fileOutPutStream.Close();
                            }

                            Logger.LogException(e);
                        }

                        // Runs after both success and a caught failure, so the row is marked not
                        // pending on both paths; after success it repeats the update made inside
                        // the block.
                        values.Put(MediaStore.MediaColumns.IsPending, false);
                        context.ContentResolver.Update(item, values, null, null);
                    }
                }
                else
                {
                    var imagePath = new Java.IO.File(System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryMovies).AbsolutePath, DIR_NAME + " Videos"));
                    if (!imagePath.Exists())
                    {
                        imagePath.Mkdirs();
                    }

                    var newFilePath = System.IO.Path.Combine(imagePath.AbsolutePath, fileName);
                    // A name resolving outside the Movies subfolder returns without writing.
                    if (!IsInsideFolder(imagePath.AbsolutePath, newFilePath))
                    {
                        return;
                    }

                    System.IO.Stream fis = null;
                    System.IO.Stream fileOutPutStream = null;

                    try
                    {
                        var newFile = new Java.IO.File(fileUri.Path);
                        var fileToUpload = AndroidX.Core.Content.FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileProvider", newFile);
                        // The destination is opened before the source, so a failure to open the
                        // source still leaves the destination stream for the catch block to close.
                        fileOutPutStream = new System.IO.FileStream(newFilePath, System.IO.FileMode.OpenOrCreate);

                        fis = context.ContentResolver.OpenInputStream(fileToUpload);

                        fis.CopyTo(fileOutPutStream);

                        if (fis != null)
                        {
                            fis.Close();
                        }
                        if (fileOutPutStream != null)
                        {
                            fileOutPutStream.Flush();
                        }
                        if (fileOutPutStream != null)
                        {
                            fileOutPutStream.Close();
                        }

                        if (newFilePath != null)
                        {
                            var values = new ContentValues();
                            // The copied file's path goes into the _data column of the video
                            // table, the registration form used before scoped storage.
                            values.Put(MediaStore.Images.ImageColumns.Data, newFilePath);

                            var fileExtension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(fileName?.ToLower());
                            var mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(fileExtension);
                            values.Put(MediaStore.Images.ImageColumns.MimeType, mimeType);
                            values.Put(MediaStore.MediaColumns.DateAdded, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000);

                            context.ContentResolver.Insert(MediaStore.Video.Media.ExternalContentUri, values);
                            DialogHelper.ShowAlert(context, "", Globalization.LocalizedString("VideoSaveMessage"));
                        }

                    }
                    catch (Exception e)
                    {
                        if (fis != null)
                        {
                            fis.Close();
                        }
                        if (fileOutPutStream != null)
                        {
                            fileOutPutStream.Flush();
                        }
                        if (fileOutPutStream != null)
                        {
                            fileOutPutStream.Close();
                        }

                        Logger.LogException(e);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
