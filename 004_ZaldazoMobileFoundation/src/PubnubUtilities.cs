using System;

namespace Zaldazo.Mobile.Foundation
{
    public static class PubnubUtilities
    {
        public static long GetPubNubTimeToken(DateTime dt)
        {
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan diff = (dt - origin);
            // Counts 100-nanosecond ticks since the Unix epoch, returned as they are.
            // DateTime.MinValue gives a negative token.
            return diff.Ticks;
        }
    }
}
