/*
 * Converts between .NET DateTime and java.util.Date through milliseconds since the Unix epoch, and
 * shifts a Date's instant by the difference between two time zones' offsets.
 * ConvertUTCToLocalTimeZone chains the three steps: DateTime to Date, a shift from UTC to the
 * device default zone, then back to DateTime. Each method logs any exception and returns a
 * fallback instead of throwing.
 */
using Java.Text;
using Java.Util;
using System;
using TimeZone = Java.Util.TimeZone;

namespace Zaldazo.Droid.Core
{
    public static class DateTimeHelpers
    {
        public static DateTime ConvertUTCToLocalTimeZone(DateTime dateTimeUtc)
        {
            try
            {
                TimeZone providedTimeZone = TimeZone.GetTimeZone("UTC");
                TimeZone localDefaultTimeZone = TimeZone.Default;

                // The result carries DateTimeKind.Utc but holds the local wall-clock time, so
                // calling ToLocalTime on it would shift it a second time.
                return DateTimeHelpers.NativeDateToDateTime(DateTimeHelpers.ConvertTimeZone(DateTimeHelpers.DateTimeToNativeDate(dateTimeUtc), providedTimeZone, localDefaultTimeZone));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return dateTimeUtc;
            }
        }

        public static Date DateTimeToNativeDate(DateTime date)
        {
            try
            {
                // A DateTime with Kind Unspecified is treated as local time here, so callers must
                // pass Utc kind for the epoch arithmetic to be right.
                DateTime dateTimeOffset = date.ToUniversalTime();
                TimeSpan timeSpan = dateTimeOffset.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));

                return new Date((long)timeSpan.TotalMilliseconds);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return new Date();
            }
        }

        public static DateTime NativeDateToDateTime(Date date)
        {
            try
            {
                long utc_millis = date.Time;
                DateTime dateTimeOffset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                dateTimeOffset = dateTimeOffset.Add(TimeSpan.FromMilliseconds((double)utc_millis));

                return dateTimeOffset;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return new DateTime();
            }
        }

        public static Date ConvertTimeZone(Date date, TimeZone fromTZ, TimeZone toTZ)
        {
            try
            {
                long fromTZDst = 0;

                if (fromTZ.InDaylightTime(date))
                {
                    fromTZDst = fromTZ.DSTSavings;
                }

                long fromTZOffset = fromTZ.RawOffset + fromTZDst;

                long toTZDst = 0;

                if (toTZ.InDaylightTime(date))
                {
                    toTZDst = toTZ.DSTSavings;
                }

                long toTZOffset = toTZ.RawOffset + toTZDst;

                // Each zone's offset includes DST only if that zone is in daylight time at this
                // instant. For example, going from UTC (0) to a zone with a 1h raw offset plus 1h
                // DST adds 7,200,000 ms.
                return new Date(date.Time + (toTZOffset - fromTZOffset));

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return date;
            }
        }

        public static Date GetJavaUtcDate(Date date)
        {
            try
            {
                SimpleDateFormat dfInput = new SimpleDateFormat("yyyy-MMM-dd HH:mm:ss");
                dfInput.TimeZone = TimeZone.GetTimeZone("GMT");
                // Formats in GMT, then parses in the default zone, so the instant moves by the
                // local offset: 10:00 UTC on a UTC+2 device comes back as 08:00 UTC. Milliseconds
                // are dropped.
                return new SimpleDateFormat("yyyy-MMM-dd HH:mm:ss").Parse(dfInput.Format(date));
                
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return new Date();
            }
        }
    }
}
