// Stand-in for Android: Android.Util (Log, DisplayMetrics, TypedValue, Base64, Patterns, IAttributeSet, Rational, the
// runtime exceptions) and Android.Content.ActivityNotFoundException (what StartActivity throws for an activity no app declares).
// Log writes to standard error when ZALDAZO_LOG is set; metrics describe a 1080x1920 phone at density 3.
using System;
using Android.Runtime;

namespace Android.Util
{
    public enum LogPriority
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
        Assert = 7,
    }

    public static class Log
    {
        private static readonly bool enabled = !string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("ZALDAZO_LOG"));

        private static int Write(LogPriority priority, string tag, string msg, Exception tr = null)
        {
            if (!enabled) return 0;
            var line = priority.ToString()[0] + "/" + tag + ": " + msg + (tr != null ? "\n" + tr : string.Empty);
            Console.Error.WriteLine(line);
            return line.Length;
        }
        public static int Debug(string tag, string msg) => Write(LogPriority.Debug, tag, msg);
        public static int Info(string tag, string msg) => Write(LogPriority.Info, tag, msg);
        public static int Error(string tag, string msg) => Write(LogPriority.Error, tag, msg);
    }

    public class DisplayMetrics : Java.Lang.Object
    {

        /// <summary>
        /// A new DisplayMetrics here already holds a 1080x1920 screen at density 3 and 480 dpi. In
        /// Android a new DisplayMetrics has every field zero until it is filled from a display.
        /// </summary>
        public DisplayMetrics() { }

        public float Density { get; set; } = 3f;
        public DisplayMetricsDensity DensityDpi { get; set; } = DisplayMetricsDensity.Xxhigh;
        public float ScaledDensity { get; set; } = 3f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Xdpi { get; set; } = 480f;
    }

    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        High = 240,
        Xhigh = 320,
        Xxhigh = 480,
        Xxxhigh = 640,
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {

        public TypedValue() { }

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Px: return value;
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi * (1f / 72);
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi * (1f / 25.4f);
                default: return 0;
            }
        }
    }

    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeValue(string @namespace, string name);
        int GetAttributeResourceValue(string @namespace, string attribute, int defaultValue);
    }

    public sealed class Rational : Java.Lang.Object
    {
        public Rational(int numerator, int denominator) { Numerator = numerator; Denominator = denominator; }
        public int Numerator { get; }
        public int Denominator { get; }
        public override string ToString() => Numerator + "/" + Denominator;
    }

    [Flags]
    public enum Base64Flags
    {
        Default = 0,
        NoPadding = 1,
        NoWrap = 2,
        Crlf = 4,
        UrlSafe = 8,
        NoClose = 16,
    }

    public static class Base64
    {
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            // A null input gives an empty result in this stub. Android throws a
            // NullPointerException for null.
            var s = Convert.ToBase64String(input ?? new byte[0]);
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('+', '-').Replace('/', '_');
            if ((flags & Base64Flags.NoPadding) != 0) s = s.TrimEnd('=');
            if ((flags & Base64Flags.NoWrap) == 0)
            {
                var sb = new System.Text.StringBuilder();
                for (var i = 0; i < s.Length; i += 76)
                    sb.Append(s, i, Math.Min(76, s.Length - i)).Append((flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n");
                s = sb.ToString();
            }
            return s;
        }
    }

    public static class Patterns
    {
        public static readonly Java.Util.Regex.Pattern EmailAddress = Java.Util.Regex.Pattern.Compile(
            "[a-zA-Z0-9\\+\\.\\_\\%\\-\\+]{1,256}\\@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");
    }

    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string name) : base(name) { }
    }

    [Register("android/util/AndroidRuntimeException", DoNotGenerateAcw = true)]
    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException() { }
        public AndroidRuntimeException(string name) : base(name) { }
    }
}

namespace Android.Content
{
    [Register("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string name) : base(name) { }
    }
}
