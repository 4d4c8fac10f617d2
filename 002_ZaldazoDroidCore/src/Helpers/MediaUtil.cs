using System.IO;

namespace Zaldazo.Droid.Core
{
    public static class MediaUtil
    {
        // Frame sizes of AMR-NB, by the frame type in bits 3-6 of each frame header (without the header byte).
        static readonly int[] packedSize = { 12, 13, 15, 17, 19, 20, 26, 31, 5, 0, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Duration in milliseconds of an AMR-NB voice note: each frame holds 20 ms. A missing or
        /// unreadable file gives 0.
        /// </summary>
        public static long getAmrDuration(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return 0;
            try
            {
                var bytes = File.ReadAllBytes(path);
                long frames = 0;
                int pos = 6; // "#!AMR\n"
                while (pos < bytes.Length)
                {
                    int frameType = (bytes[pos] >> 3) & 0x0F;
                    pos += packedSize[frameType] + 1;
                    frames++;
                }
                return frames * 20;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return 0;
            }
        }
    }
}
