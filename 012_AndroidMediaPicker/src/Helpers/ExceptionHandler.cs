using System;

namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// Where the picker's screens report the exceptions they catch: each is written to the log.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Invoke(Exception ex)
        {
            if (ex == null)
                return;
            Android.Util.Log.Error("AndroidMediaPicker", ex.ToString());
        }
    }
}
