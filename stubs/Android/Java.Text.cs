// Stand-in for Android: Java.Text (Normalizer, NumberFormat, SimpleDateFormat) over .NET globalization.
using System;
using System.Globalization;
using System.Text;

namespace Java.Text
{
    public static class Normalizer
    {
        public enum Form
        {
            Nfd,
            Nfc,
            Nfkd,
            Nfkc,
        }

        public static string Normalize(string src, Form form)
        {
            switch (form)
            {
                case Form.Nfd: return src.Normalize(NormalizationForm.FormD);
                case Form.Nfkd: return src.Normalize(NormalizationForm.FormKD);
                case Form.Nfkc: return src.Normalize(NormalizationForm.FormKC);
                default: return src.Normalize(NormalizationForm.FormC);
            }
        }
    }

    public class ParseException : Java.Lang.Exception
    {
        public ParseException(string detailMessage, int location) : base(detailMessage) { ErrorOffset = location; }
        public int ErrorOffset { get; }
    }

    public abstract class Format : Java.Lang.Object
    {
    }

    /// <summary>Java's default number format for a locale: grouping, at most 3 fraction digits; Arabic uses its own digits.</summary>
    public class NumberFormat : Format
    {
        private readonly Java.Util.Locale locale;

        protected NumberFormat(Java.Util.Locale locale) { this.locale = locale; }

        public int MaximumFractionDigits { get; set; } = 3;
        public int MinimumFractionDigits { get; set; }
        public bool GroupingUsed { get; set; } = true;

        public static NumberFormat GetInstance(Java.Util.Locale inLocale) => new NumberFormat(inLocale);

        public string Format(double number)
        {
            var pattern = (GroupingUsed ? "#,##0" : "0") + (MaximumFractionDigits > 0 ? "." + new string('0', MinimumFractionDigits) + new string('#', Math.Max(0, MaximumFractionDigits - MinimumFractionDigits)) : string.Empty);
            var s = number.ToString(pattern, CultureInfo.InvariantCulture);
            // Only Arabic gets its own digits and separators here; every other locale gets ',' for
            // grouping and '.' for decimals. Java uses each locale's own symbols, so German
            // formats 1234.5 as 1.234,5.
            if (locale?.Language != "ar") return s;
            var sb = new StringBuilder(s.Length);
            foreach (var c in s)
            {
                if (c >= '0' && c <= '9') sb.Append((char)('\u0660' + (c - '0')));
                else if (c == '.') sb.Append('\u066B');
                else if (c == ',') sb.Append('\u066C');
                else if (c == '-') sb.Append("\u061C-");
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    /// <summary>Formats and parses dates with a Java date pattern (translated to a .NET one), in its time zone.</summary>
    public class SimpleDateFormat : Format
    {
        private readonly string pattern;
        private readonly CultureInfo culture;

        public SimpleDateFormat(string pattern) : this(pattern, Java.Util.Locale.Default) { }
        public SimpleDateFormat(string pattern, Java.Util.Locale locale)
        {
            this.pattern = ToDotNet(pattern);
            try { culture = CultureInfo.GetCultureInfo(locale.ToLanguageTag()); }
            catch (CultureNotFoundException) { culture = CultureInfo.InvariantCulture; }
        }

        public Java.Util.TimeZone TimeZone { get; set; } = Java.Util.TimeZone.Default;

        public string Format(Java.Util.Date date) => TimeZone.ToLocal(date.Time).ToString(pattern, culture);

        public Java.Util.Date Parse(string source)
        {
            // Parsing here must match the whole string exactly, so trailing text or loose input
            // fails. Java's default lenient parse reads from the start and may leave text unread.
            // The error offset is always 0 here, not the index where parsing stopped.
            if (!DateTime.TryParseExact(source, pattern, culture, DateTimeStyles.None, out var local))
                throw new ParseException("Unparseable date: \"" + source + "\"", 0);
            var offset = TimeSpan.FromMilliseconds(TimeZone.GetOffset(new DateTimeOffset(local, TimeSpan.Zero).ToUnixTimeMilliseconds()));
            return new Java.Util.Date(new DateTimeOffset(local, offset).ToUnixTimeMilliseconds());
        }

        private static string ToDotNet(string java)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < java.Length; i++)
            {
                var c = java[i];
                var n = 1;
                while (i + n < java.Length && java[i + n] == c) n++;
                string run = new string(c, n);
                switch (c)
                {
                    case 'y': sb.Append(n == 2 ? "yy" : "yyyy"); break;
                    case 'M': sb.Append(n >= 4 ? "MMMM" : run); break;
                    case 'd': case 'H': case 'h': case 'm': case 's': sb.Append(run); break;
                    case 'S': sb.Append(new string('f', Math.Min(n, 7))); break;
                    case 'E': sb.Append(n >= 4 ? "dddd" : "ddd"); break;
                    case 'a': sb.Append("tt"); break;
                    // Java prints 'z' as a zone name and 'Z' as -0800, but here both become .NET's
                    // +01:00 form.
                    case 'Z': case 'X': case 'z': sb.Append("zzz"); break;
                    case '\'':
                        var end = java.IndexOf('\'', i + 1);
                        if (end < 0) end = java.Length;
                        sb.Append('\'').Append(java, i + 1, end - i - 1).Append('\'');
                        n = end - i + 1;
                        break;
                    default:
                        if (char.IsLetter(c)) sb.Append(run);
                        else foreach (var ch in run) sb.Append('\\').Append(ch);
                        break;
                }
                i += n - 1;
            }
            return sb.ToString();
        }
    }
}
