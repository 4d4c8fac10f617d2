/*
 * Holds one chat entry: message text, optional file data and an internal id.
 */
using Android.Util;
using Zaldazo.Droid.Core.Helpers.FilePreview;

namespace Zaldazo.Droid.Core
{
    public class ChatData
    {
        internal int id;

        public string Message { get; set; }

        public FileData file { get; set; }
    }
}
