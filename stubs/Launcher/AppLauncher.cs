// Plays Android's part for the app, and no more: loads the app assembly, creates its [Application] and starts its
// MainLauncher activity, then starts/finishes activities as intents ask (lifecycle, results, launch modes, task
// flags), starts services, keeps the dialogs shown, lays out lists and pagers, runs posted work on the main looper,
// and lets a user (or a test) tap, type, pick rows and go back. Usable from code; Program.cs drives it from stdin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Launcher
{
    public sealed class AppLauncher : IActivityHost
    {
        public const string DefaultAppAssembly = "Zaldazo.UserApp.Droid.dll";

        enum State { Destroyed = -1, Created = 0, Started = 1, Resumed = 2 }

        sealed class Record
        {
            public Activity Activity;
            public Type Type;
            public Activity Caller;
            public int RequestCode = -1;
            public State State;
            public bool WasStopped;
            public bool PostCreated;
            public IMenu Menu;
            public List<AndroidX.Fragment.App.Fragment> MenuFragments;
            public bool NoHistory;
        }

        readonly List<Record> stack = new List<Record>();
        readonly List<Action> pending = new List<Action>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        readonly Instrumentation instrumentation = new Instrumentation();
        readonly LooperContext context = new LooperContext();
        readonly ConditionalWeakTable<AbsListView, ListRows> listRows = new ConditionalWeakTable<AbsListView, ListRows>();
        readonly List<Assembly> appAssemblies = new List<Assembly>();
        readonly List<Assembly> components = new List<Assembly>();
        int serviceStartId;

        sealed class ListRows { public int Version = -1; public List<View> Rows = new List<View>(); }

        /// <summary>Where the app assembly and its Resources/ folder are.</summary>
        public string AppDirectory { get; }
        public Assembly AppAssembly { get; }
        public ResourceTable Resources { get; }
        public Inflater Inflater { get; }
        public Application Application { get; private set; }

        /// <summary>Rows a list lays out, as a phone's screen (and a bit of scrolling) would show.</summary>
        public int VisibleRows { get; set; } = 30;
        /// <summary>How far ahead a step runs work posted with a delay (short UI timers), in ms; slides and countdowns further off wait for a later step.</summary>
        public int DelayWindowMs { get; set; } = 1000;
        /// <summary>How long a step waits for the app's running async work (calls to the back end), in ms.</summary>
        public int BusyTimeoutMs { get; set; } = 60000;
        /// <summary>How long the app must stay idle (no posted work, async handlers, HTTP calls) before a step ends, in ms.</summary>
        public int QuietMs { get; set; } = 150;
        /// <summary>True: a crash in the app's code is thrown out of the step (tests); false: kept in <see cref="Crashes"/>.</summary>
        public bool ThrowOnCrash { get; set; } = true;
        /// <summary>Exceptions the app threw during steps, when <see cref="ThrowOnCrash"/> is false.</summary>
        public List<Exception> Crashes { get; } = new List<Exception>();
        /// <summary>Intents no component of the app answers (a browser, the dialer, a share sheet on a phone).</summary>
        public List<Intent> OutsideIntents { get; } = new List<Intent>();
        /// <summary>
        /// The user's answer in the other app an intent for a result goes to (the system's document picker, a camera):
        /// given the intent, the result data it returns (RESULT_OK), or null when the user backs out (cancelled).
        /// Unset, every such request comes back cancelled.
        /// </summary>
        public Func<Intent, Intent> OutsideAnswer { get; set; }
        /// <summary>Toasts shown during the last step, in order.</summary>
        public List<string> Toasts { get; } = new List<string>();

        public IReadOnlyList<Activity> Activities => stack.Select(r => r.Activity).ToList();
        public Activity CurrentActivity => stack.Count == 0 ? null : stack[stack.Count - 1].Activity;
        public IMenu CurrentMenu => stack.Count == 0 ? null : stack[stack.Count - 1].Menu;
        /// <summary>The topmost dialog now showing, or null.</summary>
        public Dialog CurrentDialog => ShowingDialogs.LastOrDefault();
        /// <summary>The dialogs showing on the screen now: those of the top activity's window (or of no activity), in order.</summary>
        public IReadOnlyList<Dialog> ShowingDialogs
        {
            get
            {
                List<Dialog> showing;
                lock (dialogs) showing = dialogs.Where(d => d.IsShowing).ToList();
                return showing.Where(d => OwnerActivity(d.Context) is not Activity a || a == CurrentActivity).ToList();
            }
        }

        // A destroyed activity's window goes with its dialogs (Android removes them without the dialogs' dismiss callbacks).
        void DropDialogs(Activity activity) { lock (dialogs) dialogs.RemoveAll(d => OwnerActivity(d.Context) == activity); }

        static Activity OwnerActivity(Context context)
        {
            for (int i = 0; context != null && i < 10; i++, context = (context as ContextWrapper)?.BaseContext)
                if (context is Activity a) return a;
            return null;
        }

        /// <summary>
        /// Called during a step when the app waits (on a timer or its async work) with another screen up than when the
        /// step began, e.g. a splash before the screen it leads to; the console prints it.
        /// </summary>
        public event Action<AppLauncher> ScreenShown;

        /// <param name="appAssemblyPath">The app assembly; default: Zaldazo.UserApp.Droid.dll next to the launcher, else 005's build output.</param>
        public AppLauncher(string appAssemblyPath = null)
        {
            NetworkActivity.Start();
            Toast.Shown += ToastShown;
            var path = Path.GetFullPath(appAssemblyPath ?? FindDefaultApp());
            AppDirectory = Path.GetDirectoryName(path);
            AppDomain.CurrentDomain.AssemblyResolve += ResolveFromAppDirectory;
            AppAssembly = Assembly.LoadFrom(path);

            // The parts whose Resources/ ship with the app (Resources/<AssemblyName>/) are the ones with a Resource class.
            appAssemblies.Add(AppAssembly);
            var resourcesDir = Path.Combine(AppDirectory, "Resources");
            if (Directory.Exists(resourcesDir))
                foreach (var dir in Directory.GetDirectories(resourcesDir))
                {
                    var name = Path.GetFileName(dir);
                    if (name == AppAssembly.GetName().Name) continue;
                    try { appAssemblies.Add(Assembly.Load(new AssemblyName(name))); }
                    catch (Exception e) when (e is FileNotFoundException || e is BadImageFormatException) { }
                }
            // Android's manifest holds the components of every assembly of the app (its parts and the libraries they use).
            var loaded = new List<Assembly>();
            LoadReferences(AppAssembly, new HashSet<string>(), loaded);
            var android = typeof(Activity).Assembly;
            foreach (var asm in loaded)
                if (!appAssemblies.Contains(asm) && asm != android && asm.GetReferencedAssemblies().Any(r => r.Name == android.GetName().Name))
                    components.Add(asm);
            components.InsertRange(0, appAssemblies);
            // The ids of the app's parts, then those of the libraries' Resource classes (views a library makes in code).
            Resources = new ResourceTable(AppDirectory, components);
            // The manifest's application label (android:label="@string/...") names the app, e.g. in its notifications.
            var manifest = Path.Combine(resourcesDir, AppAssembly.GetName().Name, "AndroidManifest.xml");
            if (File.Exists(manifest) && (string)System.Xml.Linq.XElement.Load(manifest).Element("application")?.Attribute(System.Xml.Linq.XName.Get("label", "http://schemas.android.com/apk/res/android")) is string label
                && label.StartsWith("@string/"))
                PackageManager.AppLabelRes = Resources.IdOf("string", label.Substring(8));
            Inflater = new Inflater(Resources, () => AppDomain.CurrentDomain.GetAssemblies());
        }

        // Android loads the whole app at once; here the app's assemblies are loaded up front so that layouts find their view classes.
        static void LoadReferences(Assembly asm, HashSet<string> seen, List<Assembly> loaded)
        {
            foreach (var name in asm.GetReferencedAssemblies())
            {
                if (!seen.Add(name.Name) || name.Name.StartsWith("System") || name.Name == "netstandard" || name.Name == "mscorlib") continue;
                try { var a = Assembly.Load(name); loaded.Add(a); LoadReferences(a, seen, loaded); }
                catch (Exception e) when (e is FileNotFoundException || e is FileLoadException || e is BadImageFormatException) { }
            }
        }

        static string FindDefaultApp()
        {
            var next = Path.Combine(AppContext.BaseDirectory, DefaultAppAssembly);
            if (File.Exists(next)) return next;
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var bin = Path.Combine(dir.FullName, "005_ZaldazoUserAppDroid", "bin");
                if (Directory.Exists(bin))
                {
                    var found = Directory.GetFiles(bin, DefaultAppAssembly, SearchOption.AllDirectories)
                        .OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault();
                    if (found != null) return found;
                }
            }
            return next;
        }

        Assembly ResolveFromAppDirectory(object sender, ResolveEventArgs args)
        {
            var file = Path.Combine(AppDirectory, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }

        // ---- start ----

        /// <summary>
        /// Starts the app as Android does: installs the host hooks, creates the [Application] subclass and calls
        /// OnCreate, then starts the MainLauncher activity with <paramref name="intent"/> (default: MAIN/LAUNCHER).
        /// </summary>
        public void Start(Intent intent = null)
        {
            Step(() =>
            {
                ActivityHost.Current = this;
                LayoutInflater.Resolver = Inflater.Inflate;
                MenuInflater.Resolver = Inflater.InflateMenu;
                Android.Content.Res.Resources.Source = Resources;
                // The window's action bar comes from the theme.
                AndroidX.AppCompat.App.AppCompatActivity.WindowActionBar = HasWindowActionBar;

                // The process lives on until Kill(): a later start finds the application made and its task as it was.
                if (Application == null)
                {
                    PersonalIsFilesFolder();
                    var appType = AppAssembly.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>(false) != null);
                    Application = appType != null ? (Application)Create(appType) : new Application();
                    instrumentation.CallApplicationOnCreate(Application);
                }

                var main = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true)
                    ?? throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)]");
                if (intent == null)
                {
                    intent = new Intent(Intent.ActionMain);
                    intent.AddCategory(Intent.CategoryLauncher);
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);
                }
                bool launcher = intent.Action == Intent.ActionMain && intent.HasCategory(Intent.CategoryLauncher);
                if (launcher && Top is Record top)
                {
                    // The app's icon on a running task brings the task back as it was.
                    Enqueue(() => MoveTo(top, State.Resumed));
                    return;
                }
                if (intent.Component == null && launcher)
                    intent.SetComponent(new ComponentName(Application, main));
                Enqueue(() => DoStart(null, intent, -1));
            });
        }

        // On Android, SpecialFolder.Personal (HOME) is the app's files folder. .NET on Linux answers Personal with the XDG
        // documents folder, read from $XDG_CONFIG_HOME/user-dirs.dirs: the launcher names the files folder there (that
        // config is kept in the app's data folder beside files/, in .launcher/).
        static void PersonalIsFilesFolder()
        {
            var files = new ContextWrapper(null).FilesDir.AbsolutePath;
            var config = Path.Combine(Path.GetDirectoryName(files), ".launcher");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, "user-dirs.dirs"), "XDG_DOCUMENTS_DIR=\"" + files + "\"\n");
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        /// <summary>
        /// Whether an activity's theme (its [Activity(Theme)], else the [Application(Theme)]) gives the window an action bar:
        /// not for a NoActionBar theme or one whose styles.xml item says windowActionBar=false / windowNoTitle=true.
        /// </summary>
        public bool HasWindowActionBar(Activity activity)
        {
            var theme = activity.GetType().GetCustomAttribute<ActivityAttribute>(false)?.Theme
                ?? Application?.GetType().GetCustomAttribute<ApplicationAttribute>(false)?.Theme;
            int depth = 0;
            for (var style = theme?.Replace("@style/", "").Replace("@android:style/", ""); !string.IsNullOrEmpty(style) && depth++ < 20; style = Resources.StyleParent(style))
            {
                if (style.Contains("NoActionBar") || style.Contains("NoTitleBar")) return false;
                var items = Resources.StyleItems(style);
                if (items.TryGetValue("windowActionBar", out var bar) && bar == "false") return false;
                if (items.TryGetValue("windowNoTitle", out var noTitle) && noTitle == "true") return false;
            }
            return true;
        }

        /// <summary>Delivers an intent from outside the app (a deep link, a share) to the activity it names or that answers it.</summary>
        public void Deliver(Intent intent) => Step(() => Enqueue(() => DoStart(null, intent, -1)));

        /// <summary>
        /// Ends the app's process as Android does to a background app: no callbacks run, the activities, dialogs and
        /// services are gone; what the app stored (preferences, files) stays. Start() then starts it afresh.
        /// </summary>
        public void Kill()
        {
            stack.Clear();
            lock (pending) pending.Clear();
            lock (dialogs) dialogs.Clear();
            services.Clear();
            Application = null;
            AndroidX.Lifecycle.ProcessLifecycleOwner.ProcessEnded();
            // What the app stored stays; the new process reads its preferences from their files.
            Context.ProcessEnded();
            // A new process starts with the app's static events unsubscribed: the ended process's handlers go with it.
            foreach (var type in appAssemblies.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } }))
                foreach (var e in type.GetEvents(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (type.GetField(e.Name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is FieldInfo handlers && typeof(Delegate).IsAssignableFrom(handlers.FieldType))
                        handlers.SetValue(null, null);
            // The messaging and video-call stand-ins run in this process: the ended app's channel subscriptions and
            // call sessions go with it.
            foreach (var service in new[] { "PubNubMessaging.Core.Pubnub, PubNub", "Com.Opentok.Android.Session, OpenTok.Android" })
                Type.GetType(service)?.GetMethod("ProcessEnded")?.Invoke(null, null);
            Looper.MainLooper.Quit();
            if (ActivityHost.Current == this) ActivityHost.Current = null;
        }

        /// <summary>
        /// Sends a broadcast as Android does: to the app's receivers the manifest names ([BroadcastReceiver] with an
        /// [IntentFilter] for the action, or the receiver the intent names), then to receivers the app registered.
        /// </summary>
        public void Broadcast(Intent intent) => Step(() => Application.SendBroadcast(intent));

        /// <summary>A broadcast to the receivers the manifest names (a new instance each, as Android makes), run after the current callback.</summary>
        public void SendBroadcast(Context source, Intent intent)
        {
            var named = intent.Component != null ? ResolveComponent(intent, typeof(BroadcastReceiver)) : null;
            var receivers = named != null ? new List<Type> { named }
                : intent.Component != null ? new List<Type>()
                : AppTypes(typeof(BroadcastReceiver)).Where(t => t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => Matches(f, intent))).ToList();
            foreach (var type in receivers)
                Enqueue(() => ((BroadcastReceiver)Create(type)).OnReceive(Application, intent));
        }

        public const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        /// <summary>
        /// A push message as Google Play services hands it over: to the app's service with an [IntentFilter] for
        /// MESSAGING_EVENT (created if not running), OnMessageReceived with a RemoteMessage of <paramref name="data"/>.
        /// </summary>
        public void Push(IDictionary<string, string> data)
        {
            var type = MessagingServiceType();
            var receive = type.GetMethod("OnMessageReceived") ?? throw new InvalidOperationException(type.Name + " has no OnMessageReceived");
            Step(() =>
            {
                var bundle = new Bundle();
                foreach (var kv in data) bundle.PutString(kv.Key, kv.Value);
                var message = Activator.CreateInstance(receive.GetParameters()[0].ParameterType, bundle);
                receive.Invoke(RunningService(type), new[] { message });
            });
        }

        /// <summary>A new push token, as Google Play services hands it to the messaging service's OnNewToken.</summary>
        public void NewToken(string token)
        {
            var type = MessagingServiceType();
            var onNewToken = type.GetMethod("OnNewToken", new[] { typeof(string) }) ?? throw new InvalidOperationException(type.Name + " has no OnNewToken");
            Step(() => onNewToken.Invoke(RunningService(type), new object[] { token }));
        }

        Type MessagingServiceType()
            => ResolveComponent(new Intent(MessagingEvent), typeof(Service)) ?? throw new InvalidOperationException("The app has no service for " + MessagingEvent);

        Service RunningService(Type type)
        {
            if (!services.TryGetValue(type, out var service))
            {
                service = (Service)Create(type);
                services[type] = service;
                service.OnCreate();
            }
            return service;
        }

        static object Create(Type type)
        {
            var jni = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) is ConstructorInfo plain)
                return plain.Invoke(null);
            // As Android does, the Java object is made first and the managed peer is bound to it.
            if (jni != null) return jni.Invoke(new object[] { JNIEnv.StartCreateInstance(type, "()V"), JniHandleOwnership.TransferLocalRef });
            throw new MissingMethodException(type.FullName + " has no constructor Android can call");
        }

        // ---- IActivityHost: requests are queued and run after the current callback returns, as on Android ----
        // (any thread may ask, as on Android; the queue is run on the main thread)

        void Enqueue(Action op) { lock (pending) pending.Add(op); }

        Action TakePending()
        {
            lock (pending)
            {
                if (pending.Count == 0) return null;
                var op = pending[0];
                pending.RemoveAt(0);
                return op;
            }
        }

        void IActivityHost.StartActivity(Context source, Intent intent, int requestCode, Bundle options)
        {
            // As Android does, the caller's StartActivity throws for an activity of the app that neither an [Activity] nor
            // the app's manifest declares (a library's Java-bound activity is another app's).
            if (ResolveComponent(intent, typeof(Activity)) is Type type && !(type.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw ?? false)
                && type.GetCustomAttribute<ActivityAttribute>(false) == null && !ManifestActivities().Contains(JavaName(type)))
                throw new ActivityNotFoundException("Unable to find explicit activity class {" + JavaName(type) + "}; have you declared this activity in your AndroidManifest.xml?");
            Enqueue(() => DoStart(source, intent, requestCode));
        }

        // The activities the app's manifest (Resources/<app>/AndroidManifest.xml) names, a leading "." meaning the package.
        HashSet<string> ManifestActivities()
        {
            var file = Path.Combine(AppDirectory, "Resources", AppAssembly.GetName().Name, "AndroidManifest.xml");
            if (!File.Exists(file)) return new HashSet<string>();
            var manifest = System.Xml.Linq.XDocument.Load(file).Root;
            System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";
            return manifest.Descendants("activity").Select(a => (string)a.Attribute(android + "name"))
                .Select(n => n != null && n.StartsWith(".") ? (string)manifest.Attribute("package") + n : n).ToHashSet();
        }

        void IActivityHost.FinishActivity(Activity activity) => Enqueue(() => DoFinish(activity));

        ComponentName IActivityHost.StartService(Context source, Intent service)
        {
            var type = ResolveComponent(service, typeof(Service));
            if (type == null) { OutsideIntents.Add(service); return null; }
            Enqueue(() => DoStartService(type, service));
            return new ComponentName(Application, type);
        }

        bool IActivityHost.StopService(Context source, Intent service)
        {
            var type = ResolveComponent(service, typeof(Service));
            if (type == null || !services.TryGetValue(type, out var s)) return false;
            services.Remove(type);
            Enqueue(s.OnDestroy);
            return true;
        }

        void IActivityHost.DialogShown(Dialog dialog)
        {
            lock (dialogs)
            {
                dialogs.RemoveAll(d => !d.IsShowing || d == dialog);
                dialogs.Add(dialog);
            }
        }

        Type ResolveComponent(Intent intent, Type kind)
        {
            var cmp = intent?.Component;
            if (cmp != null)
            {
                if (cmp.ManagedType != null) return kind.IsAssignableFrom(cmp.ManagedType) ? cmp.ManagedType : null;
                var name = cmp.ClassName;
                if (name != null && name.StartsWith(".")) name = cmp.PackageName + name;
                return AppTypes(kind).FirstOrDefault(t => t.FullName == name || JavaName(t) == name)
                    ?? AppTypes(kind).FirstOrDefault(t => name != null && t.Name == name.Substring(name.LastIndexOf('.') + 1));
            }
            if (intent == null || intent.Action == null) return null;
            // An implicit intent goes to the app's component whose [IntentFilter] answers its action, categories and data.
            return AppTypes(kind).FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => Matches(f, intent)));
        }

        static bool Matches(IntentFilterAttribute f, Intent intent)
        {
            if (f.Actions == null || !f.Actions.Contains(intent.Action)) return false;
            var categories = intent.Categories ?? new List<string>();
            if (categories.Any(c => f.Categories == null || !f.Categories.Contains(c))) return false;
            var schemes = (f.DataSchemes ?? new string[0]).Concat(f.DataScheme != null ? new[] { f.DataScheme } : new string[0]).ToList();
            var scheme = intent.Data?.Scheme;
            if (schemes.Count > 0 && (scheme == null || !schemes.Contains(scheme))) return false;
            if (schemes.Count == 0 && scheme != null && f.DataMimeType == null) return false;
            var hosts = (f.DataHosts ?? new string[0]).Concat(f.DataHost != null ? new[] { f.DataHost } : new string[0]).ToList();
            if (hosts.Count > 0 && !hosts.Contains(intent.Data?.Host)) return false;
            if (f.DataPathPrefix != null && !(intent.Data?.Path ?? "").StartsWith(f.DataPathPrefix)) return false;
            if (f.DataMimeType != null && intent.Type != null && !MimeMatches(f.DataMimeType, intent.Type)) return false;
            return true;
        }

        // As Android's IntentFilter: an intent typed */* (e.g. a share of files of several types) matches any data type.
        static bool MimeMatches(string filter, string type)
            => filter == "*/*" || type == "*/*" || filter == type || (filter.EndsWith("/*") && type.StartsWith(filter.Substring(0, filter.Length - 1)));

        IEnumerable<Type> AppTypes(Type kind)
            => components.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.IsClass && !t.IsAbstract && kind.IsAssignableFrom(t));

        static string JavaName(Type t)
        {
            var attr = t.GetCustomAttribute<ActivityAttribute>(false);
            if (attr?.Name != null) return attr.Name;
            var reg = t.GetCustomAttribute<RegisterAttribute>(false);
            if (reg != null) return reg.Name.Replace('/', '.');
            return (t.Namespace ?? "").ToLowerInvariant() + "." + t.Name;
        }

        // ---- activity lifecycle ----

        Record Top => stack.Count == 0 ? null : stack[stack.Count - 1];

        void DoStart(Context source, Intent intent, int requestCode)
        {
            var type = ResolveComponent(intent, typeof(Activity));
            var caller = source as Activity;
            // A library's own activity bound from its Java code (its binding does not generate a Java wrapper) runs
            // Java code that is not here: it answers as another app would.
            if (type != null && (type.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw ?? false)) type = null;
            if (type == null)
            {
                // Another app would answer (browser, dialer, chooser); none is here. A result request comes back with
                // the user's answer there (OutsideAnswer), else cancelled.
                OutsideIntents.Add(intent);
                if (caller != null && requestCode >= 0 && !caller.IsDestroyed)
                {
                    var answer = OutsideAnswer?.Invoke(intent);
                    instrumentation.CallActivityOnActivityResult(caller, requestCode, answer != null ? Result.Ok : Result.Canceled, answer);
                }
                return;
            }
            var attr = type.GetCustomAttribute<ActivityAttribute>(false) ?? new ActivityAttribute();
            var flags = intent.Flags;
            var mode = attr.LaunchMode;
            var top = Top;

            // Launch modes and task flags: reuse an existing instance or clear what is above it.
            var finishAfter = new List<Record>();
            if (flags.HasFlag(ActivityFlags.ClearTask) && flags.HasFlag(ActivityFlags.NewTask))
                finishAfter.AddRange(stack);
            else
            {
                var existing = stack.LastOrDefault(r => r.Type == type);
                bool singleTop = flags.HasFlag(ActivityFlags.SingleTop) || mode == LaunchMode.SingleTop;
                if (existing != null && (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance || flags.HasFlag(ActivityFlags.ClearTop)))
                {
                    var above = stack.Skip(stack.IndexOf(existing) + 1).ToList();
                    bool reuse = mode != LaunchMode.Multiple || singleTop;
                    if (reuse)
                    {
                        foreach (var r in above.AsEnumerable().Reverse()) Discard(r);
                        NewIntent(existing, intent);
                        return;
                    }
                    finishAfter.AddRange(above);
                    finishAfter.Add(existing);
                }
                else if (existing != null && existing != top && flags.HasFlag(ActivityFlags.ReorderToFront))
                {
                    // Brought to the front as it is; what covered it stays below.
                    if (top.State == State.Resumed) MoveTo(top, State.Started);
                    stack.Remove(existing);
                    stack.Add(existing);
                    NewIntent(existing, intent);
                    MoveTo(top, State.Created);
                    return;
                }
                else if (existing != null && existing == top && singleTop)
                {
                    NewIntent(existing, intent);
                    return;
                }
            }

            if (top != null && top.State == State.Resumed) MoveTo(top, State.Started);
            var activity = (Activity)Create(type);
            Instrumentation.Attach(activity, Application, intent);
            if (attr.Label != null) activity.Title = Resources.Text(attr.Label);
            var record = new Record { Activity = activity, Type = type, Caller = requestCode >= 0 ? caller : null, RequestCode = requestCode,
                NoHistory = attr.NoHistory || flags.HasFlag(ActivityFlags.NoHistory) };
            stack.Add(record);
            instrumentation.CallActivityOnCreate(activity, null);
            record.State = State.Created;
            if (!activity.IsFinishing && Top == record)
            {
                MoveTo(record, State.Resumed);
            }
            // What the new activity covers stops; a NoHistory one (or one the flags clear) goes away.
            foreach (var r in stack.Where(r => r != record && r.State > State.Created).ToList()) MoveTo(r, State.Created);
            if (top != null && top != record && top.NoHistory && !top.Activity.IsFinishing) Discard(top);
            foreach (var r in finishAfter.AsEnumerable().Reverse()) Discard(r);
        }

        /// <summary>Activity.Recreate as Android does it: the instance saves its state and is destroyed, a new one of the same class takes its place.</summary>
        public void RecreateActivity(Activity activity) => Enqueue(() =>
        {
            var record = stack.FirstOrDefault(r => r.Activity == activity);
            if (record == null || activity.IsFinishing) return;
            var target = record.State;
            var saved = new Bundle();
            if (record.State == State.Resumed) MoveTo(record, State.Started);
            instrumentation.CallActivityOnSaveInstanceState(activity, saved);
            MoveTo(record, State.Destroyed);
            DropDialogs(activity);
            var fresh = (Activity)Create(record.Type);
            Instrumentation.Attach(fresh, Application, activity.Intent);
            record.Activity = fresh;
            record.WasStopped = false;
            record.PostCreated = false;
            record.Menu = null;
            record.MenuFragments = null;
            instrumentation.CallActivityOnCreate(fresh, saved);
            record.State = State.Created;
            if (target >= State.Started) { MoveTo(record, State.Started); instrumentation.CallActivityOnRestoreInstanceState(fresh, saved); }
            if (target == State.Resumed && !fresh.IsFinishing) MoveTo(record, State.Resumed);
        });

        void NewIntent(Record record, Intent intent)
        {
            var top = Top;
            if (top != record && top != null && top.State == State.Resumed) MoveTo(top, State.Started);
            if (record.State == State.Resumed) MoveTo(record, State.Started);
            instrumentation.CallActivityOnNewIntent(record.Activity, intent);
            if (Top == record) MoveTo(record, State.Resumed);
        }

        void DoFinish(Activity activity)
        {
            var record = stack.FirstOrDefault(r => r.Activity == activity);
            if (record != null) Finish(record);
        }

        void Finish(Record record)
        {
            if (!stack.Contains(record)) return;
            bool wasTop = Top == record;
            if (record.State == State.Resumed) MoveTo(record, State.Started);
            stack.Remove(record);
            var next = Top;
            if (wasTop && next != null) MoveTo(next, State.Started);
            if (record.Caller != null && record.RequestCode >= 0 && !record.Caller.IsDestroyed)
                instrumentation.CallActivityOnActivityResult(record.Caller, record.RequestCode, record.Activity.ResultCode, record.Activity.ResultData);
            if (wasTop && next != null && Top == next) MoveTo(next, State.Resumed);
            MoveTo(record, State.Destroyed);
            DropDialogs(record.Activity);
        }

        // The system clears an activity (task flags, launch modes, NoHistory): it is destroyed without resuming what was below.
        void Discard(Record record)
        {
            if (!stack.Remove(record)) return;
            MoveTo(record, State.Destroyed);
            DropDialogs(record.Activity);
        }

        void MoveTo(Record r, State target)
        {
            var a = r.Activity;
            while (r.State < target)
            {
                switch (r.State)
                {
                    case State.Created:
                        if (r.WasStopped) instrumentation.CallActivityOnRestart(a);
                        instrumentation.CallActivityOnStart(a);
                        if (!r.WasStopped && !r.PostCreated) { r.PostCreated = true; instrumentation.CallActivityOnPostCreate(a, null); }
                        break;
                    case State.Started:
                        instrumentation.CallActivityOnResume(a);
                        instrumentation.CallActivityOnPostResume(a);
                        break;
                }
                r.State++;
            }
            while (r.State > target)
            {
                switch (r.State)
                {
                    case State.Resumed: instrumentation.CallActivityOnPause(a); break;
                    case State.Started: instrumentation.CallActivityOnStop(a); r.WasStopped = true; break;
                    case State.Created: instrumentation.CallActivityOnDestroy(a); break;
                }
                r.State--;
            }
        }

        // The options menu as the action bar holds it: the activity's, then its fragments'. Made once the activity
        // shows (AppCompat posts that from SetContentView, so it comes before the replies to the calls OnCreate made),
        // then kept with the item states the app sets; made again when the fragments adding to it change, as the
        // FragmentManager invalidates it when such a fragment is added, shown or hidden.
        static List<AndroidX.Fragment.App.Fragment> MenuFragmentsOf(Record r) =>
            (r.Activity as AndroidX.Fragment.App.FragmentActivity)?.SupportFragmentManager.Fragments
                .Where(f => f.HasOptionsMenu && !f.IsHidden && f.IsResumed).ToList() ?? new List<AndroidX.Fragment.App.Fragment>();

        bool MenuStale(Record r) => r.State == State.Resumed && (r.MenuFragments == null || !r.MenuFragments.SequenceEqual(MenuFragmentsOf(r)));

        void CreateMenu(Record r)
        {
            var menu = new MenuStandIn();
            var inflater = new MenuInflater(r.Activity);
            var fragments = MenuFragmentsOf(r);
            r.MenuFragments = fragments;
            bool show = r.Activity.OnCreateOptionsMenu(menu);
            foreach (var f in fragments) f.OnCreateOptionsMenu(menu, inflater);
            if (show) show = r.Activity.OnPrepareOptionsMenu(menu);
            foreach (var f in fragments) f.OnPrepareOptionsMenu(menu);
            r.Menu = show || fragments.Count > 0 ? menu : null;
        }

        void DoStartService(Type type, Intent intent)
        {
            var service = RunningService(type);
            service.OnStartCommand(intent, 0, ++serviceStartId);
            if (service.IsStopped)
            {
                services.Remove(type);
                service.OnDestroy();
            }
        }

        // ---- steps ----

        /// <summary>Runs one step on this thread as the main thread, then lets the app settle (posted work, queued starts, layout).</summary>
        public void Step(Action action)
        {
            var previous = SynchronizationContext.Current;
            BindMainThread();
            SynchronizationContext.SetSynchronizationContext(context);
            var crashes = new List<Exception>();
            lock (Toasts) Toasts.Clear();
            try
            {
                Guard(action, crashes);
                Settle(crashes);
                if (Top is Record top && MenuStale(top)) Guard(() => CreateMenu(top), crashes);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            if (crashes.Count == 0) return;
            if (ThrowOnCrash) throw crashes.Count == 1 ? new AppCrashException(crashes[0]) : new AppCrashException(new AggregateException(crashes));
            Crashes.AddRange(crashes);
        }

        // The thread that runs a step is the app's main thread (tests may step from different threads).
        static void BindMainThread() => Looper.PrepareMainLooper();

        static void Guard(Action action, List<Exception> crashes)
        {
            try { action(); }
            catch (Exception e) { crashes.Add(e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e); }
        }

        void Settle(List<Exception> crashes)
        {
            var start = System.Environment.TickCount64;
            long quietSince = -1;
            int rounds = 0;
            var shown = (CurrentActivity, CurrentDialog);
            while (true)
            {
                bool progressed = false;
                while (TakePending() is Action op)
                {
                    Guard(op, crashes);
                    progressed = true;
                }
                if (Top is Record shownTop && MenuStale(shownTop))
                {
                    Guard(() => CreateMenu(shownTop), crashes);
                    progressed = true;
                }
                int ran = 0;
                Guard(() => ran = Looper.MainLooper.RunPending(), crashes);
                progressed |= ran > 0;
                bool laid = false;
                Guard(() => laid = LayoutPass(), crashes);
                progressed |= laid;
                if (crashes.Count > 20) return;
                var now = System.Environment.TickCount64;
                if (progressed && ++rounds > 10000)
                {
                    crashes.Add(new InvalidOperationException("The app keeps the main thread busy (10000 rounds of posted work and layout without rest)"));
                    return;
                }
                if (progressed) { quietSince = -1; continue; }
                if ((CurrentActivity, CurrentDialog) != shown && (context.Operations > 0 || NetworkActivity.InFlight > 0 || Looper.MainLooper.PendingCount > 0))
                {
                    shown = (CurrentActivity, CurrentDialog);
                    Guard(() => ScreenShown?.Invoke(this), crashes);
                }
                // The app is busy while its async void handlers run, its HTTP calls are out, or pool work waits to start.
                bool busy = context.Operations > 0 || NetworkActivity.InFlight > 0 || ThreadPool.PendingWorkItemCount > 0;
                if (busy && now - start < BusyTimeoutMs) { Thread.Sleep(5); quietSince = -1; continue; }
                var due = Looper.MainLooper.NextDueInMillis;
                if (due != null && now + due.Value - start < DelayWindowMs) { Thread.Sleep((int)Math.Clamp(due.Value, 1, 20)); continue; }
                // Work the app left on other threads may still post back: wait a moment of quiet before calling it settled.
                if (quietSince < 0) quietSince = now;
                if (now - quietSince < QuietMs) { Thread.Sleep(10); continue; }
                return;
            }
        }

        /// <summary>Android's layout pass for what shows: lists bind their rows, pagers make their pages. True if anything changed.</summary>
        bool LayoutPass()
        {
            bool changed = false;
            foreach (var root in Roots())
                changed |= Layout(root);
            return changed;
        }

        void ToastShown(Toast toast)
        {
            if (ActivityHost.Current == this) lock (Toasts) Toasts.Add(toast.ToString());
        }

        bool Layout(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return false;
            bool changed = false;
            switch (v)
            {
                case RecyclerView r when r.GetAdapter() != null && r.DataVersion != r.LaidOutVersion:
                    r.LayoutChildren(VisibleRows);
                    changed = true;
                    break;
                // Setting an adapter (even the same one again) asks for a new layout, which builds the pages.
                case AndroidX.ViewPager.Widget.ViewPager p when p.Adapter != null && !p.Populated:
                    p.Populate();
                    changed = true;
                    break;
                case AbsListView list:
                    var rows = listRows.GetOrCreateValue(list);
                    if (rows.Version != list.DataChangeCount)
                    {
                        rows.Version = list.DataChangeCount;
                        rows.Rows.Clear();
                        for (int i = 0; list.Adapter != null && i < Math.Min(list.Adapter.Count, VisibleRows); i++)
                            rows.Rows.Add(list.GetRowView(i));
                        changed = true;
                    }
                    foreach (var row in rows.Rows) changed |= Layout(row);
                    break;
            }
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    changed |= Layout(g.GetChildAt(i));
            return changed;
        }

        /// <summary>The view trees on screen: the top activity's content, then each showing dialog's.</summary>
        public IEnumerable<View> Roots()
        {
            foreach (var v in ActivityRoots(CurrentActivity)) yield return v;
            foreach (var d in ShowingDialogs)
                if (d.ContentView != null) yield return d.ContentView;
        }

        /// <summary>An activity's views: its content view, then what else its window holds (AddContentView), in order.</summary>
        public static IEnumerable<View> ActivityRoots(Activity activity)
        {
            if (activity == null) yield break;
            var content = activity.ContentView;
            if (content != null && content.Parent == null) yield return content;
            if (activity.Window.DecorView is ViewGroup decor)
                for (int i = 0; i < decor.ChildCount; i++)
                    yield return decor.GetChildAt(i);
            // Popup windows the activity shows float over it.
            foreach (var popup in PopupWindow.Showing.ToList())
                if (popup.IsShowing && popup.ContentView != null && popup.ContentView.Context == activity) yield return popup.ContentView;
        }

        /// <summary>The rows a list view shows now (as its adapter made them), for printing and row taps.</summary>
        public IReadOnlyList<View> RowsOf(AbsListView list) => listRows.TryGetValue(list, out var rows) ? rows.Rows : new List<View>();

        // ---- the user's actions ----

        /// <summary>Taps the view named <paramref name="id"/> (an id name) as a finger would; a menu item of that id if no view has it.</summary>
        public void Tap(string id)
        {
            // A popup menu shows over the screen: its items take the tap.
            if (ShowingPopupMenu is PopupMenu popup && popup.Menu.FindItem(Resources.IdOf("id", id)) is IMenuItem popupItem && popupItem.IsVisible)
            {
                Step(() => popup.PerformItemClick(popupItem));
                return;
            }
            var view = Screen.Find(this, id);
            var item = view == null ? MenuItem(id) : null;
            if (view == null && item == null && id == "home" && UpButton() is Action up) { Step(up); return; }
            if (view == null && item == null) throw new ArgumentException("No view or menu item '" + id + "' on the screen");
            if (view != null && !view.Enabled) throw new InvalidOperationException("'" + id + "' is disabled");
            Step(() => Touch(view, item));
        }

        /// <summary>Presses the view named <paramref name="id"/>, keeps the finger on it for <paramref name="ms"/> (the app runs meanwhile), then lifts it.</summary>
        public void Hold(string id, int ms)
        {
            var view = Screen.Find(this, id) ?? throw new ArgumentException("No view '" + id + "' on the screen");
            Step(() => view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, MetaKeyStates.None)));
            var end = System.Environment.TickCount64 + ms;
            for (long left; (left = end - System.Environment.TickCount64) > 0;)
            {
                Wait((int)left);
                Thread.Sleep((int)Math.Clamp(left, 1, 20));
            }
            Step(() => view.DispatchTouchEvent(MotionEvent.Obtain(0, ms, MotionEventActions.Up, 0, 0, MetaKeyStates.None)));
        }

        static View FirstClickable(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return null;
            if (v.HasOnClickListeners) return v;
            if (v is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    if (FirstClickable(g.GetChildAt(i)) is View found) return found;
            return null;
        }

        void Touch(View view, IMenuItem item)
        {
            if (item != null)
            {
                if (!(item is MenuItemStandIn m && m.InvokeClickListener())) CurrentActivity.OnOptionsItemSelected(item);
                return;
            }
            if (view is EditText) view.RequestFocus();
            var down = MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, MetaKeyStates.None);
            var up = MotionEvent.Obtain(0, 50, MotionEventActions.Up, 0, 0, MetaKeyStates.None);
            // The touch goes to the deepest view that takes it, else up through the parents.
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.DispatchTouchEvent(down) || v.HasOnClickListeners)
                {
                    v.DispatchTouchEvent(up);
                    return;
                }
            }
        }

        // The up arrow (android.R.id.home): a toolbar's navigation icon, else the action bar's home-as-up, which
        // AppCompat hands to OnOptionsItemSelected and then OnSupportNavigateUp.
        Action UpButton()
        {
            if (CurrentDialog != null) return null;
            var toolbar = Screen.Collect(this).Select(v => v.View).OfType<AndroidX.AppCompat.Widget.Toolbar>().FirstOrDefault(t => t.NavigationIcon != null);
            if (toolbar != null) return toolbar.PerformNavigationClick;
            if (CurrentActivity is AndroidX.AppCompat.App.AppCompatActivity compat && compat.SupportActionBar is AndroidX.AppCompat.App.ActionBar bar
                && (bar.DisplayOptions & AndroidX.AppCompat.App.ActionBar.DisplayHomeAsUp) != 0)
                return () =>
                {
                    if (!compat.OnOptionsItemSelected(new MenuItemStandIn(0, Android.Resource.Id.Home, 0, null))) compat.OnSupportNavigateUp();
                };
            return null;
        }

        /// <summary>The popup menu (PopupMenu.Show) the current activity shows, or null.</summary>
        public PopupMenu ShowingPopupMenu => PopupMenu.Showing is PopupMenu p && CurrentActivity != null && OwnerActivity(p.Context) == CurrentActivity ? p : null;

        IMenuItem MenuItem(string id)
        {
            var menu = CurrentMenu;
            var itemId = Resources.IdOf("id", id);
            if (menu == null || itemId == 0) return null;
            // The activity's and its fragments' menus may hold items of the same id: the finger finds the one showing.
            for (int i = 0; i < menu.Size(); i++)
                if (menu.GetItem(i) is IMenuItem shown && shown.ItemId == itemId && shown.IsVisible) return shown;
            var item = menu.FindItem(itemId);
            return item != null && item.IsVisible ? item : null;
        }

        /// <summary>Types <paramref name="text"/> into the text field <paramref name="id"/> (replacing what it held); for a date picker, a yyyy-MM-dd date.</summary>
        public void TypeText(string id, string text)
        {
            // A date picker is set as a user turns its wheels, to the date given as yyyy-MM-dd.
            if (Screen.Find(this, id) is DatePicker picker)
            {
                var date = DateTime.ParseExact(text, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                Step(() => picker.UpdateDate(date.Year, date.Month - 1, date.Day));
                return;
            }
            var view = Screen.Find(this, id) as TextView ?? throw new ArgumentException("No text field '" + id + "' on the screen");
            if (!view.Enabled) throw new InvalidOperationException("'" + id + "' is disabled");
            Step(() =>
            {
            view.RequestFocus();
            view.Text = text;
            });
        }

        /// <summary>
        /// Presses the keyboard's action key (search, go, done...) while typing in the text field <paramref name="id"/>:
        /// the field's editor action (its IME option; a search box's is search) goes to its editor action listener.
        /// </summary>
        public void PressImeAction(string id)
        {
            var view = Screen.Find(this, id) as TextView ?? throw new ArgumentException("No text field '" + id + "' on the screen");
            var action = view.ImeOptions & Android.Views.InputMethods.ImeAction.ImeMaskAction;
            Step(() => view.OnEditorAction(action == Android.Views.InputMethods.ImeAction.Unspecified ? Android.Views.InputMethods.ImeAction.Done : action));
        }

        /// <summary>Picks row <paramref name="n"/> of a list (RecyclerView, ListView, Spinner), page n of a pager, or tab n of a tab bar.</summary>
        public void Row(string listId, int n)
        {
            if (listId == Screen.DialogList && Screen.DialogItems(CurrentDialog) is IReadOnlyList<string> items)
            {
                if (n < 0 || n >= items.Count) throw new ArgumentException("No row " + n + " in '" + listId + "' (" + items.Count + " rows)");
                var dialog = CurrentDialog;
                Step(() => { if (dialog is Android.App.AlertDialog a) a.PerformItemClick(n); else ((AndroidX.AppCompat.App.AlertDialog)dialog).PerformItemClick(n); });
                return;
            }
            var view = Screen.Find(this, listId) ?? throw new ArgumentException("No list '" + listId + "' on the screen");
            // A list widget that wraps a list view (StickyListHeadersListView) takes the rows of the list inside it.
            if (view is ViewGroup wrapper && !(view is RecyclerView || view is AdapterView || view is AndroidX.ViewPager.Widget.ViewPager
                || view is AndroidX.ViewPager2.Widget.ViewPager2 || view is Google.Android.Material.Tabs.TabLayout || view is RadioGroup)
                && Enumerable.Range(0, wrapper.ChildCount).Select(wrapper.GetChildAt).OfType<AbsListView>().FirstOrDefault() is AbsListView inner)
                view = inner;
            int count = view switch
            {
                RecyclerView r => r.GetAdapter()?.ItemCount ?? 0,
                AdapterView a => a.RawAdapter?.Count ?? 0,
                AndroidX.ViewPager.Widget.ViewPager p => p.Adapter?.Count ?? 0,
                AndroidX.ViewPager2.Widget.ViewPager2 p2 => p2.Adapter?.ItemCount ?? 0,
                Google.Android.Material.Tabs.TabLayout tabs => tabs.TabCount,
                RadioGroup g => Enumerable.Range(0, g.ChildCount).Select(g.GetChildAt).OfType<RadioButton>().Count(),
                _ => throw new ArgumentException("'" + listId + "' is a " + view.GetType().Name + ", not a list"),
            };
            if (n < 0 || n >= count) throw new ArgumentException("No row " + n + " in '" + listId + "' (" + count + " rows)");
            Step(() => Pick(view, n));
        }

        void Pick(View view, int n)
        {
            switch (view)
            {
                case RecyclerView r:
                    // A row beyond the laid-out ones is scrolled to first, as a finger would.
                    if (r.FindViewHolderForAdapterPosition(n) == null) r.LayoutChildren(Math.Max(VisibleRows, n + 1));
                    // The finger lands on the row; where the row itself takes no taps, on the first part of it that does.
                    var item = r.FindViewHolderForAdapterPosition(n).ItemView;
                    Touch(item.HasOnClickListeners ? item : FirstClickable(item) ?? item, null);
                    break;
                case AbsSpinner s:
                    s.SetSelection(n);
                    break;
                case AdapterView a:
                    var rows = a is AbsListView l ? RowsOf(l) : new List<View>();
                    a.PerformItemClick(n < rows.Count ? rows[n] : null, n, a.RawAdapter.GetItemId(n));
                    break;
                case AndroidX.ViewPager.Widget.ViewPager p:
                    p.SetCurrentItem(n, true);
                    break;
                case AndroidX.ViewPager2.Widget.ViewPager2 p2:
                    p2.SetCurrentItem(n, true);
                    break;
                case Google.Android.Material.Tabs.TabLayout tabs:
                    tabs.GetTabAt(n).Select();
                    break;
                case RadioGroup group:
                    var buttons = Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).OfType<RadioButton>().ToList();
                    buttons[n].PerformClick();
                    break;
            }
        }

        /// <summary>The back key: closes the topmost cancelable dialog, else goes to the activity's OnBackPressed.</summary>
        public void Back() => Step(() =>
        {
            var dialog = CurrentDialog;
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Cancel();
                return;
            }
            if (ShowingPopupMenu is PopupMenu popup)
            {
                popup.Dismiss();
                return;
            }
            CurrentActivity?.OnBackPressed();
        });

        /// <summary>The notifications the app has posted and not cancelled (the status bar).</summary>
        public IReadOnlyList<Android.Service.Notification.StatusBarNotification> Notifications
            => (Application?.GetSystemService(Context.NotificationService) as NotificationManager)?.GetActiveNotifications()
               ?? new Android.Service.Notification.StatusBarNotification[0];

        /// <summary>Taps a notification in the status bar: its content intent is sent, and an auto-cancel one goes away.</summary>
        public void OpenNotification(int id)
        {
            var posted = Notifications.FirstOrDefault(n => n.Id == id) ?? throw new ArgumentException("No notification " + id);
            Step(() =>
            {
                if (posted.Notification.Flags.HasFlag(NotificationFlags.AutoCancel))
                    ((NotificationManager)Application.GetSystemService(Context.NotificationService)).Cancel(posted.Tag, posted.Id);
                posted.Notification.ContentIntent?.Send();
            });
        }

        /// <summary>
        /// Presses a notification's action button (by its title): the action's intent is sent, as the status bar does.
        /// </summary>
        public void TapNotificationAction(int id, string title)
        {
            var posted = Notifications.FirstOrDefault(n => n.Id == id) ?? throw new ArgumentException("No notification " + id);
            var action = posted.Notification.Actions?.FirstOrDefault(a => a.Title == title) ?? throw new ArgumentException("Notification " + id + " has no action '" + title + "'");
            Step(() => action.ActionIntent?.Send());
        }

        /// <summary>
        /// The Home key: the app goes to the background, its activities paused and stopped (not destroyed), as Android
        /// does; the app's icon (Start()) brings its task back.
        /// </summary>
        public void Home() => Step(() =>
        {
            foreach (var r in stack.AsEnumerable().Reverse().Where(r => r.State > State.Created).ToList()) MoveTo(r, State.Created);
        });

        /// <summary>Lets <paramref name="ms"/> of time pass (work posted with a delay within it runs), as a user waiting on a screen.</summary>
        public void Wait(int ms = 1000)
        {
            var window = DelayWindowMs;
            DelayWindowMs = ms;
            try { Step(() => { }); }
            finally { DelayWindowMs = window; }
        }

        /// <summary>The screen as text: the activity (and dialogs), then each visible view with its id, kind and text.</summary>
        public string ScreenText() => Screen.Print(this);

        /// <summary>The visible views in layout order, as printed.</summary>
        public IReadOnlyList<ScreenView> Views() => Screen.Collect(this);
    }

    /// <summary>The app threw while the launcher ran one of its callbacks (on a phone, the app would close).</summary>
    public sealed class AppCrashException : Exception
    {
        public AppCrashException(Exception inner) : base("The app crashed: " + inner.GetType().Name + ": " + inner.Message, inner) { }
    }
}
