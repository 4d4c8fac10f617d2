// Stand-in for Android: Android.OS (Bundle, Handler/Looper/Message, Build, Environment, PowerManager, ...).
// Bundle keeps its values; Handler posts work to its Looper's queue, which a launcher drains with RunPending().
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject, IDisposable
    {
    }

    public interface IBinder : IJavaObject, IDisposable
    {
    }

    [Register("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
    public interface IInterface : IJavaObject, Java.Interop.IJavaPeerable
    {
        [Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler:Android.OS.IInterfaceInvoker, Mono.Android")]
        IBinder AsBinder();
    }

    public interface IParcelableCreator : IJavaObject, IDisposable
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
    }

    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    /// <summary>Key/value map with typed getters; a value of the wrong type reads as the default, as on Android.</summary>
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }

        private T Get<T>(string key, T defaultValue)
        {
            if (key != null && values.TryGetValue(key, out var v) && v is T t)
                return t;
            return defaultValue;
        }

        /// <summary>
        /// A null key is stored under the empty string, whereas Android's Bundle keeps a null key
        /// apart, so here Get and ContainsKey with null never find it.
        /// </summary>
        private void Put(string key, object value) { values[key ?? string.Empty] = value; }
        public bool ContainsKey(string key) => key != null && values.ContainsKey(key);
        public void Remove(string key) { if (key != null) values.Remove(key); }
        public ICollection<string> KeySet() => values.Keys.ToList();
        public void PutAll(Bundle bundle) { foreach (var kv in bundle.values) values[kv.Key] = kv.Value; }

        public Java.Lang.Object Get(string key)
        {
            if (key == null || !values.TryGetValue(key, out var v) || v == null) return null;
            return v as Java.Lang.Object ?? new BoxedValue(v);
        }

        public void PutString(string key, string value) => Put(key, value);
        public string GetString(string key) => Get<string>(key, null);
        public void PutInt(string key, int value) => Put(key, value);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public void PutDouble(string key, double value) => Put(key, value);
        public double GetDouble(string key) => Get(key, 0d);
        public void PutFloat(string key, float value) => Put(key, value);
        public float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public void PutShort(string key, short value) => Put(key, value);
        public void PutChar(string key, char value) => Put(key, value);
        public void PutStringArray(string key, string[] value) => Put(key, value);
        public void PutStringArrayList(string key, IList<string> value) => Put(key, value?.ToList());
        public IList<string> GetStringArrayList(string key) => Get<List<string>>(key, null);
        public void PutIntArray(string key, int[] value) => Put(key, value);
        public void PutLongArray(string key, long[] value) => Put(key, value);
        public void PutByteArray(string key, byte[] value) => Put(key, value);
        public void PutBundle(string key, Bundle value) => Put(key, value);
        public void PutParcelable(string key, IParcelable value) => Put(key, value);
        public void PutParcelableArray(string key, IParcelable[] value) => Put(key, value);
        public Java.Lang.Object GetParcelable(string key) => Get<Java.Lang.Object>(key, null);
        public void PutParcelableArrayList(string key, IList<IParcelable> value) => Put(key, value?.ToList());
        public IList<IParcelable> GetParcelableArrayList(string key) => Get<List<IParcelable>>(key, null);
        public void PutSerializable(string key, Java.IO.ISerializable value) => Put(key, value);
        public Java.IO.ISerializable GetSerializable(string key) => Get<Java.IO.ISerializable>(key, null);

        public override string ToString() => "Bundle[" + string.Join(", ", values.Select(kv => kv.Key + "=" + kv.Value)) + "]";

        private sealed class BoxedValue : Java.Lang.Object
        {
            private readonly object value;
            public BoxedValue(object value) { this.value = value; }
            public override string ToString() => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public enum BuildVersionCodes
    {
        Base = 1, Donut = 4, Eclair = 5, Froyo = 8, Gingerbread = 9, Honeycomb = 11, HoneycombMr2 = 13,
        IceCreamSandwich = 14, JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, KitkatWatch = 20,
        Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30,
        S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34, VanillaIceCream = 35,
        CurDevelopment = 10000,
    }

    public static class Build
    {
        public static string Model => "Stand-in";
        public static string Manufacturer => "Stand-in";

        public static class VERSION
        {
            /// <summary>The API level the stand-in reports (Android 13).</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
        }
    }

    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
        ProximityScreenOff = 32,
        AcquireCausesWakeup = 268435456,
        OnAfterRelease = 536870912,
    }

    public class PowerManager : Java.Lang.Object
    {
        public static PowerManager FromContext(Context context) => new PowerManager();

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public sealed class WakeLock : Java.Lang.Object
        {
            private int count;
            internal WakeLock(string tag) { Tag = tag; }
            public string Tag { get; }
            public bool IsHeld => count > 0;
            public void Acquire() => count++;
            /// <summary>
            /// Releasing a lock that is not held does nothing here; Android throws for a
            /// reference-counted lock released more often than acquired.
            /// </summary>
            public void Release() { if (count > 0) count--; }
        }
    }

    /// <summary>
    /// A thread's message queue. The stand-in keeps posted work here; nothing runs it on its own:
    /// the launcher (or a test) calls <see cref="RunPending"/> as Android's main loop would.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Looper main = new Looper(Thread.CurrentThread);
        [ThreadStatic] private static Looper current;

        private readonly object gate = new object();
        private readonly List<(long due, long seq, Handler handler, Action work, object token)> queue =
            new List<(long, long, Handler, Action, object)>();
        private long seq;

        private Looper(Thread thread) { Thread = thread; }

        public static Looper MainLooper => main;
        public static Looper MyLooper() => current ?? (Thread.CurrentThread == main.Thread ? main : null);
        /// <summary>
        /// A second call on the same thread is ignored here; Android throws because a thread may
        /// have only one Looper.
        /// </summary>
        public static void Prepare() { if (current == null) current = new Looper(Thread.CurrentThread); }
        /// <summary>Makes the calling thread the main looper's thread.</summary>
        public static void PrepareMainLooper() { main.Thread = Thread.CurrentThread; }
        /// <summary>
        /// Runs what is due once and returns, unlike Android's Loop, which blocks and keeps
        /// dispatching until the looper quits.
        /// </summary>
        public static void Loop() { MyLooper()?.RunPending(); }

        public Thread Thread { get; private set; }
        public bool IsCurrentThread => MyLooper() == this;
        /// <summary>
        /// Only clears the queue: later posts are still queued and return true, whereas Android
        /// drops them and returns false after quitting; QuitSafely does the same, without letting
        /// due work run first as Android does.
        /// </summary>
        public void Quit() { lock (gate) queue.Clear(); }
        public void QuitSafely() => Quit();

        internal void Enqueue(Handler handler, Action work, long delayMillis, object token)
        {
            var due = System.Environment.TickCount64 + Math.Max(0, delayMillis);
            lock (gate) queue.Add((due, seq++, handler, work, token));
        }

        internal void Remove(Handler handler, Func<object, bool> match)
        {
            lock (gate) queue.RemoveAll(e => e.handler == handler && match(e.token));
        }

        /// <summary>Stand-in only: milliseconds until the earliest queued item is due (0 if due now), null if the queue is empty.</summary>
        public long? NextDueInMillis
        {
            get
            {
                lock (gate)
                {
                    if (queue.Count == 0) return null;
                    return Math.Max(0, queue.Min(e => e.due) - System.Environment.TickCount64);
                }
            }
        }

        /// <summary>Number of work items waiting (due or delayed).</summary>
        public int PendingCount { get { lock (gate) return queue.Count; } }

        /// <summary>
        /// Runs the posted work in due order: with <paramref name="includeDelayed"/> false only what is due now,
        /// with true also the delayed work (as if its delay had passed). Work posted while running is run too.
        /// Returns how many items ran.
        /// </summary>
        public int RunPending(bool includeDelayed = false)
        {
            var ran = 0;
            while (true)
            {
                (long due, long seq, Handler handler, Action work, object token) next;
                lock (gate)
                {
                    if (queue.Count == 0) break;
                    next = queue.OrderBy(e => e.due).ThenBy(e => e.seq).First();
                    if (!includeDelayed && next.due > System.Environment.TickCount64) break;
                    queue.Remove(next);
                }
                next.work();
                ran++;
            }
            return ran;
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public Java.Lang.Object Obj;
        public Handler Target { get; set; }
        /// <summary>
        /// With no target nothing is sent; Android throws NullPointerException.
        /// </summary>
        public void SendToTarget() => Target?.SendMessage(this);
    }

    public class Handler : Java.Lang.Object
    {
        /// <summary>
        /// On a thread without a looper this falls back to the main looper, where Android throws
        /// because Looper.prepare was not called; a null looper also falls back here.
        /// </summary>
        public Handler() { Looper = Looper.MyLooper() ?? Looper.MainLooper; }
        public Handler(Looper looper) { Looper = looper ?? Looper.MainLooper; }
        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Looper = Looper.MainLooper; }

        public Looper Looper { get; }

        public bool Post(Action action) { Looper.Enqueue(this, action, 0, action); return true; }
        public bool Post(Java.Lang.IRunnable r) { Looper.Enqueue(this, r.Run, 0, r); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Looper.Enqueue(this, action, delayMillis, action); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { Looper.Enqueue(this, r.Run, delayMillis, r); return true; }
        public void RemoveCallbacks(Java.Lang.IRunnable r) => Looper.Remove(this, t => ReferenceEquals(t, r));

        public virtual void HandleMessage(Message msg) { }
        public bool SendMessage(Message msg)
        {
            msg.Target = this;
            Looper.Enqueue(this, () => HandleMessage(msg), 0, msg);
            return true;
        }
    }

    public class ResultReceiver : Java.Lang.Object, IParcelable
    {
        private readonly Handler handler;
        public ResultReceiver(Handler handler) { this.handler = handler; }
        protected ResultReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected virtual void OnReceiveResult(int resultCode, Bundle resultData) { }
    }

    public sealed class StrictMode : Java.Lang.Object
    {
        /// <summary>
        /// The policy is ignored; Android applies it to the process.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy) { }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder() { }
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }

    public class CancellationSignal : Java.Lang.Object
    {
        public CancellationSignal() { }
    }

    public enum ParcelFileMode
    {
        ReadOnly = 268435456,
        WriteOnly = 536870912,
        ReadWrite = 805306368,
    }

    /// <summary>An open file: Fd is the real descriptor of the opened file.</summary>
    public class ParcelFileDescriptor : Java.Lang.Object
    {
        private readonly System.IO.FileStream stream;

        internal ParcelFileDescriptor(string path, bool write = false)
        {
            Path = path;
            stream = new System.IO.FileStream(path, write ? System.IO.FileMode.OpenOrCreate : System.IO.FileMode.Open, write ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Read);
        }

        internal string Path { get; }

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!file.Exists() && mode == ParcelFileMode.ReadOnly) throw new Java.IO.FileNotFoundException(file.AbsolutePath);
            // Any mode other than exactly ReadOnly opens for reading and writing and creates a
            // missing file, whereas Android throws FileNotFoundException unless the create flag is
            // set.
            return new ParcelFileDescriptor(file.AbsolutePath, mode != ParcelFileMode.ReadOnly);
        }
        public int Fd => (int)stream.SafeFileHandle.DangerousGetHandle();

        public void Close() => Dispose();

        protected override void Dispose(bool disposing)
        {
            if (disposing) stream.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Android's storage roots, mapped under the app's data folder (see Context.FilesDir).</summary>
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";
        public const string DirectoryMovies = "Movies";
        public const string DirectoryDownloads = "Download";
        public static Java.IO.File ExternalStorageDirectory => Dir("external");
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => Dir(System.IO.Path.Combine("external", type ?? string.Empty));

        /// <summary>
        /// Creates the directory when missing; Android's public-directory call leaves that to the
        /// caller.
        /// </summary>
        private static Java.IO.File Dir(string relative)
        {
            var path = System.IO.Path.Combine(Context.AppDataRoot, relative);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}

namespace Android.OS
{
    public sealed class LocaleList : Java.Lang.Object
    {
        private readonly Java.Util.Locale[] locales;
        public LocaleList(params Java.Util.Locale[] list) { locales = list ?? new Java.Util.Locale[0]; }
        public Java.Util.Locale Get(int index) => index >= 0 && index < locales.Length ? locales[index] : null;
    }
}
