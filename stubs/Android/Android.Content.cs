// Stand-in for Android: Android.Content (Context, ContextWrapper, Intent, IntentFilter, BroadcastReceiver,
// ISharedPreferences, ContentResolver, ...), Android.Content.PM and Android.Content.Res.
// Intent keeps its component/action/data/flags/categories/extras; shared preferences keep values per name in the app's
// data folder (shared_prefs/<name>.xml, as Android does), read once a process and written at each commit;
// Context gives the app's data folder (ZALDAZO_APP_DIR, else <temp>/zaldazo-app).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Flags]
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        MultiProcess = 4,
        Append = 32768,
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        GrantWriteUriPermission = 2,
        FromBackground = 4,
        ReceiverForeground = 268435456,
        NoHistory = 1073741824,
        SingleTop = 536870912,
        NewTask = 268435456,
        MultipleTask = 134217728,
        ClearTop = 67108864,
        ForwardResult = 33554432,
        PreviousIsTop = 16777216,
        ExcludeFromRecents = 8388608,
        BroughtToFront = 4194304,
        ResetTaskIfNeeded = 2097152,
        LaunchedFromHistory = 1048576,
        ClearWhenTaskReset = 524288,
        NewDocument = 524288,
        NoUserAction = 262144,
        ReorderToFront = 131072,
        NoAnimation = 65536,
        ClearTask = 32768,
        TaskOnHome = 16384,
        RetainInRecents = 8192,
    }

    /// <summary>Names an app component; for a managed component the stand-in also keeps its type.</summary>
    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public ComponentName(Context pkg, string cls) : this(pkg?.PackageName, cls) { }
        public ComponentName(Context pkg, Type cls) : this(pkg?.PackageName, cls?.FullName) { ManagedType = cls; }
        public ComponentName(Context pkg, Java.Lang.Class cls) : this(pkg?.PackageName, cls?.Name) { ManagedType = ManagedTypes.ForClass(cls); }

        public string PackageName { get; }
        public string ClassName { get; }
        /// <summary>Stand-in only: the .NET type of the component, when known.</summary>
        public Type ManagedType { get; }
        public string FlattenToString() => PackageName + "/" + ClassName;
        public override string ToString() => "ComponentInfo{" + FlattenToString() + "}";
        public override bool Equals(object obj) => obj is ComponentName c && c.PackageName == PackageName && c.ClassName == ClassName;
        public override int GetHashCode() => (PackageName + "/" + ClassName).GetHashCode();
    }

    /// <summary>Finds the .NET type behind a Java class name (by its [Register] name or its lower-cased namespace + name).</summary>
    internal static class ManagedTypes
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Type> cache = new System.Collections.Concurrent.ConcurrentDictionary<string, Type>();

        internal static string JavaName(Type t)
        {
            var reg = (RegisterAttribute)Attribute.GetCustomAttribute(t, typeof(RegisterAttribute), false);
            if (reg != null) return reg.Name.Replace('/', '.');
            var name = t.IsNested ? t.FullName.Substring(t.FullName.LastIndexOf('.') + 1).Replace('+', '_') : t.Name;
            return string.IsNullOrEmpty(t.Namespace) ? name : t.Namespace.ToLowerInvariant() + "." + name;
        }

        internal static Type ForClass(Java.Lang.Class cls)
        {
            if (cls == null) return null;
            var name = cls.Name;
            return cache.GetOrAdd(name, n =>
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in types)
                        if (t.IsClass && JavaName(t) == n) return t;
                }
                return null;
            });
        }
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraChosenComponent = "android.intent.extra.CHOSEN_COMPONENT";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";

        private Bundle extras;
        private readonly List<string> categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }
        public Intent(Context packageContext, Java.Lang.Class cls) { Component = new ComponentName(packageContext, cls); }
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public string Package { get; set; }
        public ICollection<string> Categories => categories.Count == 0 ? null : categories.ToList();
        public ClipData ClipData { get; set; }
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            if (title != null) chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }
        /// <summary>
        /// The sender is ignored here, so nothing ever reports which component the user chose.
        /// Android's three-argument CreateChooser uses the sender to report that choice.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title, IntentSender sender) => CreateChooser(target, title);

        private Bundle E => extras ?? (extras = new Bundle());

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { if (!categories.Contains(category)) categories.Add(category); return this; }
        public bool HasCategory(string category) => categories.Contains(category);
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }
        public Intent SetClassName(Context packageContext, string className) { Component = new ComponentName(packageContext, className); return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }

        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public void RemoveExtra(string name) => extras?.Remove(name);
        public Intent PutExtras(Bundle bundle) { if (bundle != null) E.PutAll(bundle); return this; }

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { E.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, float value) { E.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, short value) { E.PutShort(name, value); return this; }
        public Intent PutExtra(string name, char value) { E.PutChar(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, int[] value) { E.PutIntArray(name, value); return this; }
        public Intent PutExtra(string name, long[] value) { E.PutLongArray(name, value); return this; }
        public Intent PutExtra(string name, byte[] value) { E.PutByteArray(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { E.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtra(string name, IParcelable[] value) { E.PutParcelableArray(name, value); return this; }
        public Intent PutExtra(string name, Java.IO.ISerializable value) { E.PutSerializable(name, value); return this; }
        public Intent PutStringArrayListExtra(string name, IList<string> value) { E.PutStringArrayList(name, value); return this; }

        public string GetStringExtra(string name) => extras?.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public float GetFloatExtra(string name, float defaultValue) => extras == null ? defaultValue : extras.GetFloat(name, defaultValue);
        public IList<string> GetStringArrayListExtra(string name) => extras?.GetStringArrayList(name);
        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value) { E.PutParcelableArrayList(name, value); return this; }
        public IList<IParcelable> GetParcelableArrayListExtra(string name) => extras?.GetParcelableArrayList(name);
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.GetParcelable(name);
        public Java.IO.ISerializable GetSerializableExtra(string name) => extras?.GetSerializable(name);

        public override string ToString() => "Intent { act=" + Action + " dat=" + Data + " cmp=" + Component?.FlattenToString() + " }";
    }

    public sealed class IntentSender : Java.Lang.Object
    {
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> actions = new List<string>();
        private readonly List<string> categories = new List<string>();

        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }

        public void AddAction(string action) { if (action != null && !actions.Contains(action)) actions.Add(action); }
        public bool HasAction(string action) => actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);

        public int ResultCode { get; set; }
        public string ResultData { get; set; }
        public Android.OS.Bundle ResultExtras { get; set; }
        public void SetResult([GeneratedEnum] Android.App.Result code, string data, Android.OS.Bundle extras) { ResultCode = (int)code; ResultData = data; ResultExtras = extras; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool DirectBootAware { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
    }

    /// <summary>Receivers registered through a Context; SendBroadcast delivers to those whose filter names the action.</summary>
    internal static class BroadcastRegistry
    {
        private static readonly object gate = new object();
        private static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers =
            new List<(BroadcastReceiver, IntentFilter, Context)>();

        internal static void Register(BroadcastReceiver r, IntentFilter f, Context c) { lock (gate) receivers.Add((r, f, c)); }
        internal static void Unregister(BroadcastReceiver r) { lock (gate) receivers.RemoveAll(e => e.receiver == r); }

        internal static void Send(Context sender, Intent intent, bool viaQueue)
        {
            ActivityHost.SendBroadcast(sender, intent);
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> targets;
            // Receivers are chosen by action alone here, because the filter holds only actions.
            // Android's IntentFilter matching also checks the intent's data, type and categories.
            lock (gate) targets = receivers.Where(e => e.filter.HasAction(intent.Action)).ToList();
            foreach (var t in targets)
            {
                var ctx = t.context.ApplicationContext ?? t.context;
                if (viaQueue)
                    new Handler(Looper.MainLooper).Post(() => t.receiver.OnReceive(ctx, intent));
                else
                    t.receiver.OnReceive(ctx, intent);
            }
        }
    }

    public interface ISharedPreferences : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
        void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
    }

    public interface ISharedPreferencesEditor : IJavaObject, IDisposable
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    public interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject, IDisposable
    {
        void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
    }

    /// <summary>
    /// Shared preferences, one store per file for the process: read from &lt;app data&gt;/shared_prefs/&lt;name&gt;.xml when first
    /// asked for, written back at each commit/apply, so that a new start of the app finds what it stored.
    /// </summary>
    internal sealed class SharedPreferencesStore : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferencesStore> stores = new Dictionary<string, SharedPreferencesStore>();
        private readonly object gate = new object();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();
        private readonly string file;

        private SharedPreferencesStore(string file)
        {
            this.file = file;
            Load();
        }

        /// <summary>The process ends: the next one reads every store again from its file, with no listeners registered.</summary>
        internal static void ProcessEnded()
        {
            lock (stores)
                foreach (var s in stores.Values)
                    lock (s.gate) { s.listeners.Clear(); s.Load(); }
        }

        private void Load()
        {
            values.Clear();
            if (!File.Exists(file)) return;
            foreach (var e in System.Xml.Linq.XElement.Load(file).Elements())
            {
                var key = (string)e.Attribute("name");
                var value = (string)e.Attribute("value");
                values[key] = e.Name.LocalName switch
                {
                    "boolean" => bool.Parse(value),
                    "int" => int.Parse(value, System.Globalization.CultureInfo.InvariantCulture),
                    "long" => long.Parse(value, System.Globalization.CultureInfo.InvariantCulture),
                    "float" => float.Parse(value, System.Globalization.CultureInfo.InvariantCulture),
                    "set" => new HashSet<string>(e.Elements().Select(x => x.Value)),
                    _ => e.Value,
                };
            }
        }

        internal static SharedPreferencesStore Get(string name)
        {
            var file = Path.Combine(Context.AppDataRoot, "shared_prefs", (name ?? "null") + ".xml");
            lock (stores)
            {
                if (!stores.TryGetValue(file, out var s))
                    stores[file] = s = new SharedPreferencesStore(file);
                return s;
            }
        }

        // Android's file layout: <map><string name="k">v</string><boolean name="k" value="true" />...</map>.
        private void Save()
        {
            var map = new System.Xml.Linq.XElement("map", values.Select(kv => kv.Value switch
            {
                string text => new System.Xml.Linq.XElement("string", new System.Xml.Linq.XAttribute("name", kv.Key), text),
                HashSet<string> set => new System.Xml.Linq.XElement("set", new System.Xml.Linq.XAttribute("name", kv.Key), set.Select(x => new System.Xml.Linq.XElement("string", x))),
                _ => new System.Xml.Linq.XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : kv.Value is long ? "long" : "float",
                    new System.Xml.Linq.XAttribute("name", kv.Key), new System.Xml.Linq.XAttribute("value", Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture).ToLowerInvariant())),
            }));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var tmp = file + ".tmp";
            map.Save(tmp);
            File.Move(tmp, file, true);
        }

        private T Read<T>(string key, T defValue)
        {
            // A value stored under another type gives the default here. Android's typed getters
            // throw ClassCastException when the key holds a value of a different type.
            lock (gate) return key != null && values.TryGetValue(key, out var v) && v is T t ? t : defValue;
        }

        public IDictionary<string, object> All { get { lock (gate) return new Dictionary<string, object>(values); } }
        public bool Contains(string key) { lock (gate) return key != null && values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues)
        {
            var set = Read<HashSet<string>>(key, null);
            return set == null ? defValues : new HashSet<string>(set);
        }
        /// <summary>
        /// Listeners are held by strong references here and run on the thread that commits. Android
        /// holds them only weakly and calls them on the main thread.
        /// </summary>
        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) { lock (gate) listeners.Add(listener); }
        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) { lock (gate) listeners.Remove(listener); }

        private void Apply(bool clear, Dictionary<string, object> changes)
        {
            List<ISharedPreferencesOnSharedPreferenceChangeListener> toTell;
            lock (gate)
            {
                if (clear) values.Clear();
                foreach (var kv in changes)
                {
                    if (kv.Value == null) values.Remove(kv.Key);
                    else values[kv.Key] = kv.Value;
                }
                Save();
                toTell = listeners.ToList();
            }
            // Every key in the edit is reported here, whether or not its value changed. Android
            // reports only the keys whose stored value actually changed or was actually removed.
            foreach (var l in toTell)
                foreach (var key in changes.Keys)
                    l.OnSharedPreferenceChanged(this, key);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferencesStore store;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            private bool clear;

            public Editor(SharedPreferencesStore store) { this.store = store; }

            private ISharedPreferencesEditor Set(string key, object value) { changes[key ?? "null"] = value; return this; }

            /// <summary>
            /// Apply writes the file here, synchronously and on the calling thread. Android's Apply
            /// updates memory at once and writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();
            /// <summary>
            /// A failed write throws out of Save here, and any write that completes returns true.
            /// Android's Commit returns false when the write fails.
            /// </summary>
            public bool Commit() { store.Apply(clear, changes); changes.Clear(); clear = false; return true; }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Set(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Set(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Set(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Set(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Set(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Set(key, values == null ? null : new HashSet<string>(values));
            public ISharedPreferencesEditor Remove(string key) => Set(key, null);
        }
    }

    /// <summary>
    /// Base of every context. The stand-in keeps the app's data under one folder (env ZALDAZO_APP_DIR, else
    /// &lt;temp&gt;/zaldazo-app) and hands activity/service/broadcast requests to <see cref="Android.App.ActivityHost"/>.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string ClipboardService = "clipboard";
        public const string InputMethodService = "input_method";
        public const string KeyguardService = "keyguard";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string WindowService = "window";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static string AppDataRoot
        {
            get
            {
                var root = System.Environment.GetEnvironmentVariable("ZALDAZO_APP_DIR");
                if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "zaldazo-app");
                Directory.CreateDirectory(root);
                return root;
            }
        }

        private static Java.IO.File AppDir(string name)
        {
            var path = Path.Combine(AppDataRoot, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Context ApplicationContext => Application.Instance ?? this;
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { PackageName = PackageName, DataDir = AppDataRoot, LabelRes = PackageManager.AppLabelRes };
        public virtual string PackageName => Application.AppPackageName;
        private Resources appResources;
        /// <summary>The app's resources: the application's own copy of the system configuration, which the app may change while the device's stays.</summary>
        public virtual Resources Resources => Android.App.Application.Instance != null && Android.App.Application.Instance != this ? Android.App.Application.Instance.Resources
            : appResources ?? (appResources = new Resources(Resources.System.Assets, Resources.System.DisplayMetrics, new Configuration(Resources.System.Configuration)));
        /// <summary>
        /// Each read builds a new, empty theme here. Android returns the context's single theme,
        /// set from the manifest or SetTheme, so styles applied to one Theme result are not seen by
        /// the next.
        /// </summary>
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual AssetManager Assets => Resources.Assets;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual Java.IO.File FilesDir => AppDir("files");
        public virtual Java.IO.File CacheDir => AppDir("cache");
        public virtual Java.IO.File ExternalCacheDir => AppDir(Path.Combine("external", "cache"));
        public virtual Java.IO.File GetExternalFilesDir(string type) => AppDir(Path.Combine("external", "files", type ?? string.Empty));

        /// <summary>
        /// The mode is ignored here, so every mode returns the same store. Android throws
        /// SecurityException for WorldReadable or WorldWriteable in apps targeting API 24 or later.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferencesStore.Get(name);

        /// <summary>Stand-in only: the app's process ends (a launcher's kill); a new one reads the stored preferences from their files.</summary>
        public static void ProcessEnded() => SharedPreferencesStore.ProcessEnded();

        private Dictionary<string, Java.Lang.Object> services;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService) return Android.Views.LayoutInflater.From(this);
            services ??= new Dictionary<string, Java.Lang.Object>();
            if (services.TryGetValue(name, out var s)) return s;
            s = name switch
            {
                NotificationService => new NotificationManager(),
                AudioService => new Android.Media.AudioManager(),
                PowerService => new PowerManager(),
                KeyguardService => new KeyguardManager(),
                ClipboardService => new ClipboardManager(),
                InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                WindowService => new Android.Views.WindowManagerImpl(),
                _ => null,
            };
            if (s != null) services[name] = s;
            return s;
        }

        public virtual string GetString(int resId) => Resources.GetString(resId);
        public int GetColor(int id) => Resources.GetColor(id, Theme);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id, Theme);
        public ColorStateList GetColorStateList(int id) => Resources.GetColorStateList(id, Theme);
        /// <summary>
        /// The attribute set and attribute ids are ignored, and the returned array is empty, its
        /// GetString always null. Android resolves the requested attributes from the set and the
        /// theme.
        /// </summary>
        public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new TypedArray();

        public virtual Permission CheckSelfPermission(string permission) => PackageManager.Instance.CheckPermission(permission, PackageName);

        public virtual void StartActivity(Intent intent) => ActivityHost.StartActivity(this, intent, -1, null);
        public virtual void StartActivity(Intent intent, Bundle options) => ActivityHost.StartActivity(this, intent, -1, options);
        public virtual ComponentName StartService(Intent service) => ActivityHost.StartService(this, service);
        public virtual ComponentName StartForegroundService(Intent service) => ActivityHost.StartService(this, service);
        public virtual void SendBroadcast(Intent intent) => BroadcastRegistry.Send(this, intent, true);
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration)
        {
            var c = new Android.Views.ContextThemeWrapper(this, 0);
            c.ApplyOverrideConfiguration(overrideConfiguration);
            return c;
        }
    }

    public class ContextWrapper : Context
    {
        private Context baseContext;

        public ContextWrapper(Context @base) { baseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context BaseContext => baseContext;

        /// <summary>As on Android, a wrapper's resources are its base context's (a configuration context carries its locale).</summary>
        public override Resources Resources => baseContext != null && baseContext != this ? baseContext.Resources : base.Resources;

        protected virtual void AttachBaseContext(Context @base) { baseContext = @base; }
    }

    public interface IDialogInterface : IJavaObject, IDisposable
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject, IDisposable
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject, IDisposable
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public interface IDialogInterfaceOnCancelListener : IJavaObject, IDisposable
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class ContentValues : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public ContentValues() { }
        public void Put(string key, string value) => values[key] = value;
        public void Put(string key, long value) => values[key] = value;
        public void Put(string key, bool value) => values[key] = value;
    }

    public static class ContentUris
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id)
            => contentUri.BuildUpon().AppendPath(id.ToString(System.Globalization.CultureInfo.InvariantCulture)).Build();
    }

    /// <summary>Opens file: and content: URIs as files under the app's data folder; queries find no rows.</summary>
    public class ContentResolver : Java.Lang.Object
    {
        public const string SchemeFile = "file";
        public const string SchemeContent = "content";

        internal static readonly ContentResolver Instance = new ContentResolver();

        internal static string LocalPath(Android.Net.Uri uri)
        {
            if (uri == null) return null;
            if (uri.Scheme == null || uri.Scheme == SchemeFile) return uri.Path;
            if (uri.Scheme == SchemeContent && (uri.Path ?? string.Empty).StartsWith("/root/"))
                return uri.Path.Substring("/root".Length);
            if (uri.Scheme == SchemeContent)
                return Path.Combine(Context.AppDataRoot, "content", uri.Authority ?? string.Empty, (uri.Path ?? string.Empty).TrimStart('/'));
            return null;
        }

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            var path = LocalPath(uri);
            if (path == null || !System.IO.File.Exists(path)) throw new Java.IO.FileNotFoundException(uri?.ToString());
            return System.IO.File.OpenRead(path);
        }

        public Stream OpenOutputStream(Android.Net.Uri uri) => OpenOutputStream(uri, "w");
        public Stream OpenOutputStream(Android.Net.Uri uri, string mode)
        {
            var path = LocalPath(uri) ?? throw new Java.IO.FileNotFoundException(uri?.ToString());
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return new FileStream(path, mode != null && mode.Contains("a") ? FileMode.Append : FileMode.Create);
        }

        public ParcelFileDescriptor OpenFileDescriptor(Android.Net.Uri uri, string mode)
        {
            var path = LocalPath(uri);
            var write = mode != null && mode.Contains("w");
            if (path == null || !write && !System.IO.File.Exists(path)) throw new Java.IO.FileNotFoundException(uri?.ToString());
            if (write) Directory.CreateDirectory(Path.GetDirectoryName(path));
            return new ParcelFileDescriptor(path, write);
        }

        public ParcelFileDescriptor OpenFileDescriptor(Android.Net.Uri uri, string mode, CancellationSignal cancellationSignal) => OpenFileDescriptor(uri, mode);

        /// <summary>
        /// A URI naming a local file answers with one row describing it (_data, _display_name, _size, mime_type, as the
        /// media and file providers do); any other query finds no rows.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var columns = projection ?? new[] { "_display_name", "_size" };
            var path = LocalPath(uri);
            // No content provider is consulted here. A URI that maps to no existing local file
            // gives an empty cursor, whereas Android passes the query to the URI's provider and
            // returns null when no provider is found.
            if (path == null || !System.IO.File.Exists(path)) return new Android.Database.RowsCursor(columns);
            var row = columns.Select(c => c switch
            {
                "_data" => path,
                "_display_name" => Path.GetFileName(path),
                "_size" => new FileInfo(path).Length,
                "mime_type" => (object)Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(Path.GetExtension(path).TrimStart('.')),
                _ => null,
            }).ToArray();
            return new Android.Database.RowsCursor(columns, row);
        }

        /// <summary>
        /// Nothing is stored: the result is the given URI with a random id appended. Update and
        /// Delete always report 0 rows, whereas Android hands all three calls to the provider.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
            => url.BuildUpon().AppendPath(Guid.NewGuid().ToString("N")).Build();

        public int Update(Android.Net.Uri uri, ContentValues values, string where, string[] selectionArgs) => 0;
        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs) => 0;
    }

    public sealed class ClipData : Java.Lang.Object
    {
        private readonly List<Item> items = new List<Item>();

        /// <summary>
        /// The MIME types are dropped here. Android keeps them in the clip's ClipDescription.
        /// </summary>
        public ClipData(string label, string[] mimeTypes, Item item) { Label = label; items.Add(item); }

        public string Label { get; }
        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];
        public void AddItem(Item item) => items.Add(item);

        public static ClipData NewPlainText(string label, string text) => new ClipData(label, new[] { "text/plain" }, new Item(text));
        public static ClipData NewRawUri(string label, Android.Net.Uri uri) => new ClipData(label, new[] { "text/uri-list" }, new Item(uri));

        public sealed class Item : Java.Lang.Object
        {
            public Item(string text) { Text = text; }
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public string Text { get; }
            public Android.Net.Uri Uri { get; }
        }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
        SensorLandscape = 6,
        SensorPortrait = 7,
        FullSensor = 10,
        Locked = 14,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1,
        Mnc = 2,
        Locale = 4,
        Touchscreen = 8,
        Keyboard = 16,
        KeyboardHidden = 32,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
        Density = 4096,
        LayoutDirection = 8192,
        FontScale = 1073741824,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        Providers = 8,
        Instrumentation = 16,
        Signatures = 64,
        MetaData = 128,
        Permissions = 4096,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public string VersionName;
        public int VersionCode;
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName;
        public string DataDir;
        public int Icon;
        /// <summary>The manifest's application label (android:label), a string resource; 0: none, the package name stands.</summary>
        public int LabelRes;
        public string LoadLabel(PackageManager pm) => LabelRes != 0 ? Android.App.Application.Context.Resources.GetString(LabelRes) : PackageName;
    }

    /// <summary>
    /// The stand-in package manager: the app's own package and version (set by the launcher, default 1.0/1),
    /// and a permission table where every permission starts granted; a launcher may change it.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        public const string FeaturePictureInPicture = "android.software.picture_in_picture";

        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>Stand-in only: the version the app reports about itself.</summary>
        public static string AppVersionName { get; set; } = "1.0";
        /// <summary>Stand-in only: the version code the app reports about itself.</summary>
        public static int AppVersionCode { get; set; } = 1;
        /// <summary>Stand-in only: the string resource of the manifest's application label (set by the launcher from the manifest).</summary>
        public static int AppLabelRes { get; set; }
        /// <summary>Stand-in only: permissions the user has refused.</summary>
        public static readonly HashSet<string> DeniedPermissions = new HashSet<string>();

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.App.Application.AppPackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AppVersionName, VersionCode = AppVersionCode };
        }

        /// <summary>
        /// The package name is ignored here, and one process-wide denied set decides for every
        /// package. Android checks the grants of the named package.
        /// </summary>
        public virtual Permission CheckPermission(string permName, string pkgName)
            => DeniedPermissions.Contains(permName) ? Permission.Denied : Permission.Granted;
        /// <summary>
        /// This is always false here, so no feature, picture-in-picture included, is ever reported.
        /// Android answers from the device's feature list.
        /// </summary>
        public virtual bool HasSystemFeature(string name) => false;
        /// <summary>
        /// The app's own launch intent: MAIN/LAUNCHER for the activity marked MainLauncher (found among the loaded
        /// assemblies), in a new task. Other packages are not installed here, so they have none.
        /// </summary>
        public virtual Android.Content.Intent GetLaunchIntentForPackage(string packageName)
        {
            if (packageName != Android.App.Application.AppPackageName) return null;
            Type main = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                main = types.FirstOrDefault(t => Attribute.GetCustomAttribute(t, typeof(Android.App.ActivityAttribute), false) is Android.App.ActivityAttribute a && a.MainLauncher);
                if (main != null) break;
            }
            if (main == null) return null;
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionMain).AddCategory(Android.Content.Intent.CategoryLauncher).SetPackage(packageName);
            intent.Component = new Android.Content.ComponentName(Android.App.Application.Context, main);
            return intent.AddFlags(ActivityFlags.NewTask);
        }

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15,
        LayoutdirLtr = 64,
        LayoutdirRtl = 128,
        LayoutdirMask = 192,
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }
        public Configuration(Configuration o)
        {
            if (o == null) return;
            Locale = o.Locale; ScreenLayout = o.ScreenLayout; Orientation = o.Orientation;
            DensityDpi = o.DensityDpi; layoutDirection = o.layoutDirection;
            ScreenWidthDp = o.ScreenWidthDp; ScreenHeightDp = o.ScreenHeightDp; SmallestScreenWidthDp = o.SmallestScreenWidthDp;
        }

        private Android.Views.LayoutDirection layoutDirection;

        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal | ScreenLayout.LayoutdirLtr;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        /// <summary>
        /// Fixed defaults stand here. Android fills density, screen size and locale from the
        /// device.
        /// </summary>
        public int DensityDpi { get; set; } = 420;
        public int ScreenWidthDp { get; set; } = 411;
        public int ScreenHeightDp { get; set; } = 731;
        public int SmallestScreenWidthDp { get; set; } = 411;
        public Android.OS.LocaleList Locales => new Android.OS.LocaleList(Locale);
        public Android.Views.LayoutDirection LayoutDirection => layoutDirection;

        public void SetLocale(Java.Util.Locale loc)
        {
            Locale = loc;
            SetLayoutDirection(loc);
        }
        public void SetLayoutDirection(Java.Util.Locale loc)
        {
            var rtl = loc != null && (loc.Language == "ar" || loc.Language == "he" || loc.Language == "fa" || loc.Language == "ur");
            layoutDirection = rtl ? Android.Views.LayoutDirection.Rtl : Android.Views.LayoutDirection.Ltr;
            ScreenLayout = (ScreenLayout & ~ScreenLayout.LayoutdirMask) | (rtl ? ScreenLayout.LayoutdirRtl : ScreenLayout.LayoutdirLtr);
        }
    }

    /// <summary>
    /// Where the stand-in's Resources find values. The generated Resource classes carry only ids; a launcher that
    /// reads a part's res/ folder can install a source here. With none installed, strings are empty and colors 0.
    /// </summary>
    public interface IResourceSource
    {
        string GetString(int id);
        string[] GetStringArray(int id);
        int GetColor(int id);
        int GetIdentifier(string name, string defType, string defPackage);
    }

    public class Resources : Java.Lang.Object
    {
        private static Resources system;

        /// <summary>Stand-in only: the installed value source, see <see cref="IResourceSource"/>.</summary>
        public static IResourceSource Source { get; set; }

        public Resources(AssetManager assets, Android.Util.DisplayMetrics metrics, Configuration config)
        {
            Assets = assets ?? new AssetManager();
            DisplayMetrics = metrics ?? new Android.Util.DisplayMetrics();
            Configuration = config ?? new Configuration();
        }

        public static Resources System => system ?? (system = new Resources(null, null, null));

        public AssetManager Assets { get; }
        public Android.Util.DisplayMetrics DisplayMetrics { get; private set; }
        public Configuration Configuration { get; private set; }

        public Theme NewTheme() => new Theme(this);

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            if (config != null) Configuration = new Configuration(config);
            if (metrics != null) DisplayMetrics = metrics;
        }

        public int GetIdentifier(string name, string defType, string defPackage) => Source?.GetIdentifier(name, defType, defPackage) ?? 0;

        public string GetString(int id)
        {
            // Ok and Cancel give fixed English text. With no source installed, any other id gives
            // an empty string; with a source, a missing id throws NotFoundException. Android
            // localizes the system strings and throws for any missing id.
            if (id == Android.Resource.String.Ok) return "OK";
            if (id == Android.Resource.String.Cancel) return "Cancel";
            var s = Source?.GetString(id);
            if (s == null && Source != null) throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return s ?? string.Empty;
        }
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => JavaFormat(GetString(id), formatArgs);

        /// <summary>Java's %s/%d/%1$s placeholders filled from the arguments' text.</summary>
        internal static string JavaFormat(string format, object[] args)
        {
            // With no arguments the format comes back untouched, so %% stays doubled. Android's
            // GetString with arguments always formats, turning %% into a single percent sign.
            if (format == null || args == null || args.Length == 0) return format;
            var next = 0;
            return global::System.Text.RegularExpressions.Regex.Replace(format, @"%(?:(\d+)\$)?[-#+ 0,(]*\d*(?:\.\d+)?([sdfSxX%])", m =>
            {
                if (m.Groups[2].Value == "%") return "%";
                var index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                // Flags, width and precision are matched but ignored, and every conversion, %x,
                // %X, %S and %f included, gives the argument's invariant text. Java's formatter
                // pads, rounds, upper-cases and prints hexadecimal as the placeholder asks.
                return index >= 0 && index < args.Length ? Convert.ToString(args[index], global::System.Globalization.CultureInfo.InvariantCulture) : m.Value;
            });
        }
        /// <summary>
        /// GetIntArray, GetDrawable and GetDimensionPixelSize give an empty array, a plain
        /// ColorDrawable and 0 for any id here. Android reads the resource and throws
        /// NotFoundException for an unknown id.
        /// </summary>
        public int[] GetIntArray(int id) => new int[0];
        public Android.Graphics.Color GetColor(int id) => new Android.Graphics.Color(GetColor(id, null));
        public int GetColor(int id, Theme theme)
        {
            // Without a source every color is 0 here. Android throws NotFoundException for an
            // unknown color id.
            if (id == Android.Resource.Color.Transparent) return 0;
            return Source?.GetColor(id) ?? 0;
        }
        public ColorStateList GetColorStateList(int id) => ColorStateList.ValueOf(GetColor(id));
        public ColorStateList GetColorStateList(int id, Theme theme) => GetColorStateList(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ColorDrawable();
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);
        public int GetDimensionPixelSize(int id) => 0;

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string name) : base(name) { }
        }

        public sealed class Theme : Java.Lang.Object
        {
            internal Theme(Resources resources) { Resources = resources; }
            public Resources Resources { get; }
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        /// <summary>Assets are read from the "Assets" folder next to the running program, if any.</summary>
        public Stream Open(string fileName)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
            if (!System.IO.File.Exists(path)) throw new Java.IO.FileNotFoundException(fileName);
            return System.IO.File.OpenRead(path);
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        public string GetString(int index) => null;
        public void Recycle() { }
    }

    public class ColorStateList : Java.Lang.Object
    {
        /// <summary>
        /// Only the first color is kept and the state sets are dropped, so every state gets that
        /// one color. Android's ColorStateList picks the color that matches the view's current
        /// state.
        /// </summary>
        public ColorStateList(int[][] states, int[] colors) { DefaultColor = colors != null && colors.Length > 0 ? colors[0] : 0; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
        public int DefaultColor { get; }
    }
}
