// Stand-in for Android: Java.Util (Locale, Date, TimeZone), Java.Util.Concurrent (Executors, TimeUnit,
// scheduled futures run on .NET timers) and Java.Util.Regex (Pattern, Matcher over .NET Regex).
using System;
using System.Threading;
using Android.Runtime;

namespace Java.Util
{
    /// <summary>A language/country pair; Default is the process-wide default the app may replace.</summary>
    public sealed class Locale : Java.Lang.Object
    {
        private static Locale @default;

        public Locale(string language) : this(language, string.Empty) { }
        public Locale(string language, string country)
        {
            Language = (language ?? string.Empty).ToLowerInvariant();
            // A null language or country becomes empty here, whereas Java's Locale constructor
            // throws NullPointerException.
            Country = (country ?? string.Empty).ToUpperInvariant();
        }

        public static Locale Default
        {
            get
            {
                if (@default == null)
                {
                    var c = System.Globalization.CultureInfo.CurrentCulture;
                    var parts = c.Name.Split('-');
                    @default = parts.Length > 1 ? new Locale(parts[0], parts[parts.Length - 1]) : new Locale(string.IsNullOrEmpty(parts[0]) ? "en" : parts[0], parts.Length > 1 ? parts[1] : "US");
                }
                return @default;
            }
            set => @default = value ?? throw new Java.Lang.NullPointerException("Can't set default locale to NULL");
        }

        public string Language { get; }
        public string Country { get; }

        private System.Globalization.CultureInfo Culture()
        {
            try { return System.Globalization.CultureInfo.GetCultureInfo(ToLanguageTag()); }
            catch (System.Globalization.CultureNotFoundException) { return null; }
        }

        /// <summary>
        /// An empty language gives an empty tag here, where Java gives und.
        /// </summary>
        public string ToLanguageTag() => Country.Length > 0 ? Language + "-" + Country : Language;
        public override string ToString() => Country.Length > 0 ? Language + "_" + Country : Language;
        public override bool Equals(object obj) => obj is Locale l && l.Language == Language && l.Country == Country;
        public override int GetHashCode() => ToString().GetHashCode();
    }

    /// <summary>A point in time as milliseconds since the Unix epoch.</summary>
    public class Date : Java.Lang.Object
    {
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long date) { Time = date; }
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public long Time { get; set; }
        public override bool Equals(object obj) => obj is Date d && d.Time == Time;
        public override int GetHashCode() => Time.GetHashCode();
        public override string ToString()
            => TimeZone.Default.ToLocal(Time).ToString("ddd MMM dd HH:mm:ss 'GMT'zzz yyyy", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>A time zone backed by the .NET zone of the same id.</summary>
    public class TimeZone : Java.Lang.Object
    {
        private static TimeZone @default;
        private readonly TimeZoneInfo zone;

        private TimeZone(TimeZoneInfo zone, string id) { this.zone = zone; ID = id; }

        public static TimeZone Default
        {
            get => @default ??= new TimeZone(TimeZoneInfo.Local, TimeZoneInfo.Local.Id);
            set => @default = value;
        }

        public static TimeZone GetTimeZone(string id)
        {
            if (id == "UTC" || id == "GMT") return new TimeZone(TimeZoneInfo.Utc, id);
            try { return new TimeZone(TimeZoneInfo.FindSystemTimeZoneById(id), id); }
            catch (Exception) { return new TimeZone(TimeZoneInfo.Utc, "GMT"); }
        }

        public string ID { get; }
        public int RawOffset => (int)zone.BaseUtcOffset.TotalMilliseconds;
        public int DSTSavings
        {
            get
            {
                foreach (var rule in zone.GetAdjustmentRules())
                    if (rule.DaylightDelta != TimeSpan.Zero) return (int)rule.DaylightDelta.TotalMilliseconds;
                return 0;
            }
        }

        public bool InDaylightTime(Date date) => zone.IsDaylightSavingTime(DateTimeOffset.FromUnixTimeMilliseconds(date.Time));
        public int GetOffset(long date) => (int)zone.GetUtcOffset(DateTimeOffset.FromUnixTimeMilliseconds(date)).TotalMilliseconds;

        internal DateTimeOffset ToLocal(long millis) => TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeMilliseconds(millis), zone);
    }
}

namespace Java.Util.Concurrent
{
    public enum TimeUnit
    {
        Nanoseconds,
        Microseconds,
        Milliseconds,
        Seconds,
        Minutes,
        Hours,
        Days,
    }

    internal static class TimeUnits
    {
        internal static long ToMillis(this TimeUnit unit, long d)
        {
            switch (unit)
            {
                case TimeUnit.Nanoseconds: return d / 1000000;
                case TimeUnit.Microseconds: return d / 1000;
                case TimeUnit.Milliseconds: return d;
                case TimeUnit.Seconds: return d * 1000;
                case TimeUnit.Minutes: return d * 60000;
                case TimeUnit.Hours: return d * 3600000;
                // Large values wrap on overflow here, whereas Java's TimeUnit saturates at
                // Long.MAX_VALUE.
                default: return d * 86400000;
            }
        }
    }

    public interface IFuture : IJavaObject, IDisposable
    {
        bool IsCancelled { get; }
        bool IsDone { get; }
        bool Cancel(bool mayInterruptIfRunning);
    }

    public interface IScheduledFuture : IFuture
    {
    }

    public interface IExecutorService : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
    {
        void Execute(Java.Lang.IRunnable command);
        void Shutdown();
        bool IsShutdown { get; }
    }

    public interface IScheduledExecutorService : IExecutorService
    {
        IScheduledFuture Schedule(Java.Lang.IRunnable command, long delay, TimeUnit unit);
        IScheduledFuture ScheduleAtFixedRate(Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit);
    }

    public static class Executors
    {
        /// <summary>
        /// The pool size is ignored; work goes to the .NET thread pool and timers instead of a
        /// fixed number of threads.
        /// </summary>
        public static IScheduledExecutorService NewScheduledThreadPool(int corePoolSize) => new TimerExecutor();
    }

    /// <summary>Runs commands on the .NET thread pool; scheduled ones on timers.</summary>
    internal sealed class TimerExecutor : Java.Lang.Object, IScheduledExecutorService
    {
        public bool IsShutdown { get; private set; }

        public void Execute(Java.Lang.IRunnable command)
        {
            if (IsShutdown) throw new RejectedExecutionException();
            ThreadPool.QueueUserWorkItem(_ => command.Run());
        }

        /// <summary>
        /// This only rejects new work: timers already scheduled keep firing, periodic ones
        /// included. Java's scheduled pool cancels periodic tasks on shutdown by default.
        /// </summary>
        public void Shutdown() => IsShutdown = true;

        public IScheduledFuture Schedule(Java.Lang.IRunnable command, long delay, TimeUnit unit)
        {
            if (IsShutdown) throw new RejectedExecutionException();
            return new TimerFuture(command, unit.ToMillis(delay), Timeout.Infinite);
        }

        public IScheduledFuture ScheduleAtFixedRate(Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit)
        {
            if (IsShutdown) throw new RejectedExecutionException();
            return new TimerFuture(command, unit.ToMillis(initialDelay), unit.ToMillis(period));
        }

        private sealed class TimerFuture : Java.Lang.Object, IScheduledFuture
        {
            private readonly Timer timer;
            private readonly bool periodic;

            public TimerFuture(Java.Lang.IRunnable command, long due, long period)
            {
                periodic = period != Timeout.Infinite;
                // Unlike Java's fixed-rate scheduling, a run that outlasts the period can overlap
                // the next one. An exception from the command is not caught, so it ends the
                // process instead of cancelling the task. A negative delay throws here, where Java
                // treats it as zero.
                timer = new Timer(_ =>
                {
                    if (IsCancelled) return;
                    command.Run();
                    if (!periodic) IsDone = true;
                }, null, due, period);
            }

            public bool IsCancelled { get; private set; }
            public bool IsDone { get; private set; }

            public bool Cancel(bool mayInterruptIfRunning)
            {
                if (IsDone || IsCancelled) return false;
                IsCancelled = true;
                IsDone = true;
                timer.Dispose();
                return true;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) timer.Dispose();
                base.Dispose(disposing);
            }
        }
    }

    public class RejectedExecutionException : Java.Lang.RuntimeException
    {
        public RejectedExecutionException() { }
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        private readonly System.Text.RegularExpressions.Regex regex;

        private Pattern(string pattern, System.Text.RegularExpressions.RegexOptions options)
        {
            PatternString = pattern;
            // An invalid pattern throws .NET's ArgumentException rather than
            // PatternSyntaxException, and patterns follow .NET regex syntax.
            regex = new System.Text.RegularExpressions.Regex(pattern, options);
        }

        public string PatternString { get; }

        public static Pattern Compile(string regex) => new Pattern(regex, System.Text.RegularExpressions.RegexOptions.None);

        public Matcher Matcher(string input) => new Matcher(regex, input ?? string.Empty);

        public override string ToString() => PatternString;
    }

    public sealed class Matcher : Java.Lang.Object
    {
        private readonly System.Text.RegularExpressions.Regex regex;
        private readonly string input;
        private System.Text.RegularExpressions.Match match;
        private int from;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input) { this.regex = regex; this.input = input; }

        public bool Find()
        {
            if (from > input.Length) return false;
            var m = regex.Match(input, from);
            if (!m.Success) { match = null; from = input.Length + 1; return false; }
            match = m;
            from = m.Length == 0 ? m.Index + 1 : m.Index + m.Length;
            return true;
        }

        private System.Text.RegularExpressions.Match Current => match ?? throw new Java.Lang.IllegalStateException("No match found");

        public string Group() => Current.Value;
    }
}
