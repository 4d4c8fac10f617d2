/*
 * Sets the calling thread's formatting and UI cultures to en-US, reusing one cached CultureInfo
 * across calls, and logs any exception through Logger instead of throwing it.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Zaldazo.Droid.Core
{
    public static class ThreadingHelper
    {
        private static CultureInfo enCulture;
        public static void ForceEnLocaleOnRunningThread()
        {
            try
            {
                if (enCulture == null)
                {
                    enCulture = new CultureInfo("en-US");
                }
                // != compares references here, so a thread set from another en-US instance is
                // still reassigned.
                if (Thread.CurrentThread.CurrentCulture != enCulture || Thread.CurrentThread.CurrentUICulture != enCulture)
                {
                    Thread.CurrentThread.CurrentCulture = enCulture;
                    Thread.CurrentThread.CurrentUICulture = enCulture;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
