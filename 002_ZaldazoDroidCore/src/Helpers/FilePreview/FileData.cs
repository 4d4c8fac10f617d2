/*
 * Mutable holder for one file's metadata, contents and thumbnail, used as the item type of the
 * picker's FilePicked lists. It has no logic, so any property may be null or default.
 */
using Android.Graphics;
using Android.Net;

namespace Zaldazo.Droid.Core.Helpers.FilePreview
{
	public class FileData
	{
		public string FileType { get; set; }
		public string FileExtension { get; set; }

		public byte[] FileByteData { get; set; }

		public string FileDevicePath { get; set; }
		public string FileName { get; set; }

		public string FileText { get; set; }

		public Uri FileUri { get; set; }

		public bool IsSuccess { get; set; }

		public Bitmap ImgThumbnail { get; set; }

		public Java.IO.File file { get; set; }
	}
}
