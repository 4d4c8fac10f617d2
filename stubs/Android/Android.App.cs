// Stand-in for Android: Android.App (Activity, Application, Service, Dialog/AlertDialog/ProgressDialog,
// PendingIntent, NotificationManager, Instrumentation, the manifest attributes) and Android.Views.ContextThemeWrapper.
// An Activity keeps its Intent, content view, result and finishing state; requests to start activities and
// services go to ActivityHost, which records them until a launcher installs an IActivityHost.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper
    {
        private Resources.Theme theme;
        private Configuration overrideConfiguration;

        public ContextThemeWrapper() : base(null) { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { ThemeResId = themeResId; }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal int ThemeResId { get; private set; }

        /// <summary>
        /// The ThemeResId given to the constructor is never applied to the new theme. Android's
        /// ContextThemeWrapper applies it when the theme is first made.
        /// </summary>
        public override Resources.Theme Theme => theme ?? (theme = Resources.NewTheme());

        public override Resources Resources
        {
            get
            {
                if (overrideConfiguration == null) return base.Resources;
                var sys = base.Resources;
                // Each read makes a new Resources while an override is set; Android makes it once
                // and keeps it.
                return new Resources(sys.Assets, sys.DisplayMetrics, overrideConfiguration);
            }
        }

        public virtual void ApplyOverrideConfiguration(Configuration overrideConfiguration)
        {
            // This stub accepts the call at any time and more than once. Android throws
            // IllegalStateException if Resources has already been read or an override was already
            // applied.
            this.overrideConfiguration = overrideConfiguration == null ? null : new Configuration(overrideConfiguration);
        }
    }
}

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    /// <summary>What Android does with activity and service requests. A launcher installs one.</summary>
    public interface IActivityHost
    {
        void StartActivity(Context source, Intent intent, int requestCode, Bundle options);
        void FinishActivity(Activity activity);
        ComponentName StartService(Context source, Intent service);
        bool StopService(Context source, Intent service);
        void DialogShown(Dialog dialog);
        void RecreateActivity(Activity activity);
        void SendBroadcast(Context source, Intent intent);
    }

    /// <summary>
    /// Stand-in hook between the app and whatever plays Android's part. Without a host, requests are only recorded
    /// (<see cref="Requests"/>), as on a device where nothing answers them.
    /// </summary>
    public static class ActivityHost
    {
        public static IActivityHost Current { get; set; }

        /// <summary>Every activity/service request made, in order (intent, request code; -1 for none).</summary>
        public static readonly List<(Intent intent, int requestCode)> Requests = new List<(Intent, int)>();

        internal static void StartActivity(Context source, Intent intent, int requestCode, Bundle options)
        {
            lock (Requests) Requests.Add((intent, requestCode));
            Current?.StartActivity(source, intent, requestCode, options);
        }

        internal static ComponentName StartService(Context source, Intent service)
        {
            lock (Requests) Requests.Add((service, -1));
            return Current?.StartService(source, service) ?? service?.Component;
        }

        internal static bool StopService(Context source, Intent service) => Current?.StopService(source, service) ?? false;
        internal static void FinishActivity(Activity activity) => Current?.FinishActivity(activity);
        internal static void DialogShown(Dialog dialog) => Current?.DialogShown(dialog);
        internal static void RecreateActivity(Activity activity) => Current?.RecreateActivity(activity);
        internal static void SendBroadcast(Context source, Intent intent) => Current?.SendBroadcast(source, intent);
    }

    /// <summary>
    /// Drives the lifecycle of activities and the application, as Android's Instrumentation does; the launcher
    /// calls these. Attach and CallActivityOnActivityResult are stand-in additions.
    /// </summary>
    public class Instrumentation : Java.Lang.Object
    {
        public static void Attach(Activity activity, Context baseContext, Intent intent)
        {
            activity.PerformAttachBaseContext(baseContext);
            activity.Intent = intent;
        }

        public virtual void CallApplicationOnCreate(Application app) => app.OnCreate();
        public virtual void CallActivityOnCreate(Activity activity, Bundle icicle) { activity.PerformCreate(icicle); activity.Created(); }
        public virtual void CallActivityOnStart(Activity activity) { activity.PerformStart(); activity.Started(); }
        public virtual void CallActivityOnRestart(Activity activity) => activity.PerformRestart();
        public virtual void CallActivityOnPostCreate(Activity activity, Bundle icicle) => activity.PerformPostCreate(icicle);
        public virtual void CallActivityOnPostResume(Activity activity) => activity.PerformPostResume();
        public virtual void CallActivityOnResume(Activity activity) { activity.PerformResume(); activity.Resumed(); }
        public virtual void CallActivityOnPause(Activity activity) { activity.Paused(); activity.PerformPause(); }
        public virtual void CallActivityOnStop(Activity activity) { activity.Stopped(); activity.PerformStop(); }
        public virtual void CallActivityOnDestroy(Activity activity) { activity.Destroyed(); activity.PerformDestroy(); }
        public virtual void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);
        public virtual void CallActivityOnSaveInstanceState(Activity activity, Bundle outState) => activity.PerformSaveInstanceState(outState);
        public virtual void CallActivityOnRestoreInstanceState(Activity activity, Bundle savedInstanceState) => activity.PerformRestoreInstanceState(savedInstanceState);
        public virtual void CallActivityOnUserLeaving(Activity activity) => activity.PerformUserLeaveHint();
        public virtual void CallActivityOnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data)
            => activity.PerformActivityResult(requestCode, resultCode, data);
    }

    public class Application : ContextWrapper
    {
        internal const string DefaultPackageName = "com.zaldazo.app";
        private static string packageName;

        internal static Application Instance { get; private set; }

        /// <summary>The app's package name; the stand-in reads it from ZALDAZO_PACKAGE_NAME if set.</summary>
        internal static string AppPackageName
            => packageName ??= System.Environment.GetEnvironmentVariable("ZALDAZO_PACKAGE_NAME") is string s && s.Length > 0 ? s : DefaultPackageName;

        public Application() : base(null) { Instance = this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Instance = this; }

        public static Context Context => (Context)Instance ?? new ContextWrapper(null);

        public override Context ApplicationContext => this;

        private Context appContext;
        /// <summary>As on Android, the application wraps the process's own context, which answers for system services.</summary>
        public override Context BaseContext => base.BaseContext ?? (appContext ??= new ContextWrapper(null));

        public virtual void OnCreate() { }

        private readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => lifecycleCallbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => lifecycleCallbacks.Remove(callback);
        internal void Dispatch(Action<IActivityLifecycleCallbacks> call) { foreach (var c in lifecycleCallbacks.ToList()) call(c); }

        public interface IActivityLifecycleCallbacks : IJavaObject, IDisposable
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : ContextThemeWrapper
    {
        private View contentView;
        private Window window;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Context BaseContext => base.BaseContext ?? Application.Instance;
        public override Context ApplicationContext => Application.Instance ?? base.ApplicationContext;
        public override Resources Resources => base.Resources;

        public Application Application => Application.Instance;
        public virtual Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        /// <summary>Stand-in only: true between OnResume and OnPause.</summary>
        public bool IsResumed { get; private set; }
        /// <summary>Stand-in only: the code and data given to SetResult.</summary>
        public Result ResultCode { get; private set; } = Result.Canceled;
        /// <summary>Stand-in only: the data given to SetResult.</summary>
        public Intent ResultData { get; private set; }
        public virtual string Title { get; set; }
        /// <summary>
        /// Starts as Portrait in this stub; on Android the requested orientation is unspecified
        /// unless the manifest or code sets one.
        /// </summary>
        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Portrait;
        public Window Window => window ?? (window = new Window(this));
        public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        /// <summary>
        /// Always null here; Android returns the window's focused view.
        /// </summary>
        public View CurrentFocus => null;
        public bool IsInPictureInPictureMode { get; private set; }

        /// <summary>Stand-in only: the view given to SetContentView.</summary>
        public View ContentView => contentView;

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, (ViewGroup)Window.DecorView, false));
        public virtual void SetContentView(View view)
        {
            contentView = view;
            Window.SetContentView(view);
            OnContentChanged();
        }
        public virtual void OnContentChanged() { }

        /// <summary>Adds a view over the content, in the window's content frame.</summary>
        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params) => Window.AddContentView(view, @params);

        public virtual View FindViewById(int id) => Window.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        /// <summary>Runs the action now when called on the main thread, else posts it to the main looper.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else new Handler(Looper.MainLooper).Post(action);
        }

        public override void StartActivity(Intent intent) => StartActivityForResult(intent, -1);
        public override void StartActivity(Intent intent, Bundle options) => StartActivityForResult(intent, -1, options);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivityForResult(intent, requestCode, null);
        public virtual void StartActivityForResult(Intent intent, int requestCode, Bundle options) => ActivityHost.StartActivity(this, intent, requestCode, options);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityHost.FinishActivity(this);
        }
        public virtual void Recreate() => ActivityHost.RecreateActivity(this);
        public virtual void OverridePendingTransition(int enterAnim, int exitAnim) { }
        /// <summary>
        /// The feature is ignored and true is always returned. Android passes it to the window,
        /// which can refuse it, or throw once content is set.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        /// <summary>The framework action bar; app screens use AppCompat's SupportActionBar, so there is none.</summary>
        public virtual ActionBar ActionBar => null;
        public void SetShowWhenLocked(bool showWhenLocked) => ShowWhenLocked = showWhenLocked;
        public void SetTurnScreenOn(bool turnScreenOn) => TurnScreenOn = turnScreenOn;
        /// <summary>Stand-in only: what SetShowWhenLocked / SetTurnScreenOn set.</summary>
        public bool ShowWhenLocked { get; private set; }
        public bool TurnScreenOn { get; private set; }
        public Android.Database.ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
            => ContentResolver.Query(uri, projection, selection, selectionArgs, sortOrder);
        /// <summary>
        /// Always succeeds at once and never calls OnPictureInPictureModeChanged. On Android the
        /// system decides whether to enter and reports the change through that callback.
        /// </summary>
        public virtual bool EnterPictureInPictureMode(PictureInPictureParams @params) { IsInPictureInPictureMode = true; return true; }

        /// <summary>
        /// No user is asked. Each result is whatever CheckSelfPermission gives at that moment,
        /// delivered through a post to the main looper; Android shows a prompt first.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var results = permissions.Select(p => CheckSelfPermission(p)).ToArray();
            new Handler(Looper.MainLooper).Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }
        /// <summary>
        /// Always false here; Android can answer true after the user has denied the permission.
        /// </summary>
        public virtual bool ShouldShowRequestPermissionRationale(string permission) => false;

        protected virtual void OnCreate(Bundle savedInstanceState) => Application.Instance?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Application.Instance?.Dispatch(c => c.OnActivityStarted(this));
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => Application.Instance?.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() => Application.Instance?.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Application.Instance?.Dispatch(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Application.Instance?.Dispatch(c => c.OnActivityDestroyed(this));
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        protected virtual void OnSaveInstanceState(Bundle outState) => Application.Instance?.Dispatch(c => c.OnActivitySaveInstanceState(this, outState));
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnUserLeaveHint() { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnPictureInPictureModeChanged(bool isInPictureInPictureMode, Configuration newConfig) => IsInPictureInPictureMode = isInPictureInPictureMode;
        /// <summary>
        /// Always false, and the event goes nowhere; Android hands it to the window's views and
        /// then to OnTouchEvent.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent ev) => false;
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back) { OnBackPressed(); return true; }
            return false;
        }

        // What Android's ActivityThread/Instrumentation call (Activity.performCreate and so on in Android).
        internal void PerformAttachBaseContext(Context @base) => AttachBaseContext(@base);
        internal void PerformCreate(Bundle icicle) => OnCreate(icicle);
        internal void PerformStart() => OnStart();
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() => OnResume();
        internal void PerformPostCreate(Bundle icicle) => OnPostCreate(icicle);
        internal void PerformPostResume() => OnPostResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformSaveInstanceState(Bundle outState) => OnSaveInstanceState(outState);
        internal void PerformRestoreInstanceState(Bundle state) => OnRestoreInstanceState(state);
        internal void PerformUserLeaveHint() => OnUserLeaveHint();
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        /// <summary>Stand-in only: true between OnStart and OnStop.</summary>
        public bool IsStarted { get; private set; }
        internal bool IsCreated { get; private set; }

        internal virtual void Created() { IsCreated = true; }
        internal virtual void Started() { IsStarted = true; AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStarted(); }
        internal virtual void Resumed() { IsResumed = true; AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityResumed(); }
        internal virtual void Paused() { IsResumed = false; AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityPaused(); }
        internal virtual void Stopped() { IsStarted = false; AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStopped(); }
        internal virtual void Destroyed() { IsDestroyed = true; }
    }

    public abstract class ActionBar : Java.Lang.Object
    {
        protected ActionBar() { }

        public abstract void Hide();

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public sealed class PictureInPictureParams : Java.Lang.Object
    {
        public Android.Util.Rational AspectRatio { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly PictureInPictureParams p = new PictureInPictureParams();
            public Builder() { }
            public Builder SetAspectRatio(Android.Util.Rational aspectRatio) { p.AspectRatio = aspectRatio; return this; }
            public PictureInPictureParams Build() => p;
        }
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        NotSticky = 2,
        Sticky = 1,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() : base(null) { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Context BaseContext => base.BaseContext ?? Application.Instance;
        public override Context ApplicationContext => Application.Instance ?? base.ApplicationContext;

        public Application Application => Application.Instance;

        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }

        /// <summary>Stand-in only: true after StopSelf.</summary>
        public bool IsStopped { get; private set; }
        /// <summary>
        /// The startId is ignored and only a flag is set; OnDestroy is not called. Android stops
        /// the service only when startId matches its latest start, and then destroys it.
        /// </summary>
        public void StopSelf(int startId) => IsStopped = true;
        private int? foregroundId;
        public void StartForeground(int id, Notification notification) { foregroundId = id; NotificationManager.Post(null, id, notification); }
        /// <summary>The service leaves the foreground; with removeNotification its foreground notification goes, as on Android.</summary>
        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && foregroundId is int id) new NotificationManager().Cancel(id);
            foregroundId = null;
        }
    }

    /// <summary>Dialog: keeps its content and whether it is showing; Show tells the ActivityHost.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private View contentView;
        private Window window;

        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme id is ignored; Android applies that theme to the dialog's context.
        /// </summary>
        public Dialog(Context context, int themeResId) { Context = context; }
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        /// <summary>Stand-in only: the title set on the dialog.</summary>
        public string Title { get; private set; }
        /// <summary>Stand-in only: whether back or an outside touch may cancel it.</summary>
        public bool Cancelable { get; private set; } = true;
        /// <summary>Stand-in only: the view given to SetContentView.</summary>
        public View ContentView => contentView;
        public Window Window => window ?? (window = new Window(Context));
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        private bool created;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public virtual void SetTitle(string title) => Title = title;
        public virtual void SetTitle(int titleId) => Title = Context?.GetString(titleId);
        public virtual void SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
        public virtual void SetContentView(int layoutResID) => contentView = LayoutInflater.Inflate(layoutResID, null);
        public virtual void SetContentView(View view) => contentView = view;
        public virtual View FindViewById(int id) => contentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public bool RequestWindowFeature(int featureId) => true;
        /// <summary>
        /// Ignored here; Android records whether a touch outside the dialog cancels it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        /// <summary>
        /// Each call adds another handler, so earlier listeners still fire on dismiss. Android
        /// keeps only the latest listener, and clears it when given null.
        /// </summary>
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { DismissEvent += (s, e) => listener?.OnDismiss(this); }

        internal void EnsureCreated()
        {
            if (created) return;
            created = true;
            OnCreate(null);
        }

        public virtual void Show()
        {
            EnsureCreated();
            if (IsShowing) return;
            IsShowing = true;
            OnStart();
            ShowEvent?.Invoke(this, EventArgs.Empty);
            ActivityHost.DialogShown(this);
        }

        public virtual void Hide() => IsShowing = false;

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        internal readonly AlertParams P = new AlertParams();

        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { }
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetMessage(string message) => P.Message = message;
        public override void SetTitle(string title) { base.SetTitle(title); P.Title = title; }
        /// <summary>Stand-in only: the message text.</summary>
        public string Message => P.Message;
        public Android.Widget.Button GetButton(int whichButton) { EnsureCreated(); return P.GetButton(this, whichButton); }
        /// <summary>Stand-in only: the list items (null for none) and the checked one (-1 for none).</summary>
        public IReadOnlyList<string> Items => P.Items;
        /// <summary>Stand-in only: taps list item <paramref name="which"/>.</summary>
        public void PerformItemClick(int which) => P.PerformItemClick(this, which);

        public class Builder : Java.Lang.Object
        {
            private readonly AlertParams p = new AlertParams();

            public Builder(Context context) { Context = context; }

            public Context Context { get; }

            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
            public Builder SetView(View view) { p.View = view; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(AlertParams.Positive, text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(AlertParams.Negative, text, handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(Context.GetString(textId), handler);

            public AlertDialog Create()
            {
                var d = new AlertDialog(Context);
                p.CopyTo(d.P);
                d.SetCancelable(p.Cancelable);
                if (p.Title != null) d.SetTitle(p.Title);
                if (p.View != null) d.SetContentView(p.View);
                return d;
            }

            public AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }
        }
    }

    /// <summary>The parts of an alert (title, message, buttons, list items), shared by both AlertDialog kinds.</summary>
    internal sealed class AlertParams
    {
        internal const int Positive = -1;
        internal const int Negative = -2;
        internal const int Neutral = -3;

        internal string Title;
        internal string Message;
        internal bool Cancelable = true;
        internal View View;
        internal string[] Items;
        /// <summary>A list adapter given instead of items; the rows' text is read from it when the dialog is made.</summary>
        internal Android.Widget.IListAdapter Adapter;
        internal int CheckedItem = -1;
        internal View CustomTitle;
        internal EventHandler<DialogClickEventArgs> ItemHandler;
        internal readonly Dictionary<int, (string text, Action<IDialogInterface, int> click)> Buttons = new Dictionary<int, (string, Action<IDialogInterface, int>)>();
        private readonly Dictionary<int, Android.Widget.Button> views = new Dictionary<int, Android.Widget.Button>();

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
            => Buttons[which] = (text, (d, w) => handler?.Invoke(d, new DialogClickEventArgs(w)));
        internal void SetButton(int which, string text, IDialogInterfaceOnClickListener listener)
            => Buttons[which] = (text, (d, w) => listener?.OnClick(d, w));

        internal void CopyTo(AlertParams o)
        {
            o.Title = Title; o.Message = Message; o.Cancelable = Cancelable; o.View = View; o.Items = Items; o.ItemHandler = ItemHandler;
            if (Adapter != null)
            {
                o.Items = new string[Adapter.Count];
                for (var i = 0; i < o.Items.Length; i++) o.Items[i] = Adapter.GetItem(i)?.ToString();
            }
            o.CheckedItem = CheckedItem; o.CustomTitle = CustomTitle; o.SingleChoice = SingleChoice;
            foreach (var b in Buttons) o.Buttons[b.Key] = b.Value;
        }

        /// <summary>
        /// Taps list item <paramref name="which"/> as Android does: a single-choice list checks it and calls the listener;
        /// a plain list calls the listener and dismisses the dialog.
        /// </summary>
        internal void PerformItemClick(Dialog dialog, int which)
        {
            if (Items == null || which < 0 || which >= Items.Length) throw new Java.Lang.IndexOutOfBoundsException();
            var singleChoice = CheckedItem != -1 || SingleChoice;
            if (singleChoice) CheckedItem = which;
            ItemHandler?.Invoke(dialog, new DialogClickEventArgs(which));
            if (!singleChoice) dialog.Dismiss();
        }

        internal bool SingleChoice;

        /// <summary>A button view for <paramref name="which"/>: clicking it calls the listener and dismisses, as Android does.</summary>
        internal Android.Widget.Button GetButton(Dialog dialog, int which)
        {
            if (!Buttons.TryGetValue(which, out var b)) return null;
            if (views.TryGetValue(which, out var view)) return view;
            view = new Android.Widget.Button(dialog.Context) { Text = b.text };
            view.Id = which == Positive ? Android.Resource.Id.Button1 : which == Negative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3;
            view.Click += (s, e) => { b.click?.Invoke(dialog, which); dialog.Dismiss(); };
            views[which] = view;
            return view;
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public bool Indeterminate { get; set; }
        public void SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());

        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, false, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var d = new ProgressDialog(context) { Indeterminate = indeterminate };
            d.SetTitle(title);
            d.SetMessage(message);
            d.SetCancelable(cancelable);
            d.Show();
            return d;
        }
    }

    /// <summary>Shows its DatePicker on the given date; its OK button hands the picker and the date it shows to the listener, as Android's does.</summary>
    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            DatePicker = new Android.Widget.DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
            SetContentView(DatePicker);
            P.SetButton(AlertParams.Positive, context?.GetString(Android.Resource.String.Ok), (s, e) => listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            P.SetButton(AlertParams.Negative, context?.GetString(Android.Resource.String.Cancel), (EventHandler<DialogClickEventArgs>)null);
        }

        /// <summary>The picker the dialog shows (month 0-11, as Android).</summary>
        public Android.Widget.DatePicker DatePicker { get; }

        public interface IOnDateSetListener : IJavaObject, IDisposable
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        protected TimePickerDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public interface IOnTimeSetListener : IJavaObject, IDisposable
        {
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728,
        Immutable = 67108864,
        Mutable = 33554432,
    }

    /// <summary>Keeps the intent it wraps and what kind of component it starts; Send() starts it.</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private enum Kind { Activity, Service, Broadcast }
        private readonly Kind kind;
        private readonly Context context;

        private PendingIntent(Kind kind, Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            this.kind = kind; this.context = context; RequestCode = requestCode; Intent = intent; Flags = flags;
        }

        /// <summary>Stand-in only: the wrapped intent.</summary>
        public Intent Intent { get; }
        /// <summary>Stand-in only: the request code.</summary>
        public int RequestCode { get; }
        /// <summary>Stand-in only: the flags.</summary>
        public PendingIntentFlags Flags { get; }

        /// <summary>
        /// Each of the three factories makes a new object, and the flags are only stored. So
        /// NoCreate never gives null here, and UpdateCurrent or CancelCurrent leave earlier
        /// PendingIntents unchanged, unlike Android.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
            => new PendingIntent(Kind.Activity, context, requestCode, intent, flags);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
            => new PendingIntent(Kind.Service, context, requestCode, intent, flags);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
            => new PendingIntent(Kind.Broadcast, context, requestCode, intent, flags);
        /// <summary>
        /// Returns a new IntentSender built without this PendingIntent. On Android the sender fires
        /// this PendingIntent.
        /// </summary>
        public IntentSender IntentSender => new IntentSender();

        /// <summary>Starts what the intent names, as the system does when a notification or alarm fires it.</summary>
        public void Send()
        {
            switch (kind)
            {
                case Kind.Activity: context.StartActivity(Intent.AddFlags(ActivityFlags.NewTask)); break;
                case Kind.Service: context.StartService(Intent); break;
                default: context.SendBroadcast(Intent); break;
            }
        }
    }

    public class Notification : Java.Lang.Object
    {
        public Notification() { }

        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public PendingIntent ContentIntent;
        public PendingIntent FullScreenIntent;
        public NotificationFlags Flags;
        /// <summary>The action buttons the notification shows, as its builder added them.</summary>
        public Action[] Actions;

        /// <summary>An action button: its title and the intent a press sends.</summary>
        public class Action : Java.Lang.Object
        {
            public Action(int icon, Java.Lang.ICharSequence title, PendingIntent intent) { Title = title?.ToString(); ActionIntent = intent; }

            public string Title { get; }
            public PendingIntent ActionIntent;
        }
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        Insistent = 4,
        OnlyAlertOnce = 8,
        AutoCancel = 16,
        NoClear = 32,
        ForegroundService = 64,
    }

    public enum NotificationImportance
    {
        Unspecified = -1000,
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
        Max = 5,
    }

    public enum NotificationVisibility
    {
        Secret = -1,
        Private = 0,
        Public = 1,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance)
        {
            Id = id; Name = name?.ToString(); Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public Android.Net.Uri Sound { get; private set; }
        public int LightColor { get; set; }
        /// <summary>
        /// The audio attributes are dropped; Android stores them with the sound.
        /// </summary>
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) => Sound = sound;
    }

    /// <summary>Keeps posted notifications (by tag and id) and channels, for the process.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private static readonly Dictionary<(string tag, int id), Notification> posted = new Dictionary<(string, int), Notification>();
        private static readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        internal NotificationManager() { }

        internal static void Post(string tag, int id, Notification notification) { lock (posted) posted[(tag, id)] = notification; }

        public void Notify(int id, Notification notification) => Post(null, id, notification);
        public void Notify(string tag, int id, Notification notification) => Post(tag, id, notification);
        public void Cancel(int id) => Cancel(null, id);
        public void Cancel(string tag, int id) { lock (posted) posted.Remove((tag, id)); }

        public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications()
        {
            lock (posted)
                return posted.Select(kv => new Android.Service.Notification.StatusBarNotification(kv.Key.tag, kv.Key.id, kv.Value)).ToArray();
        }

        /// <summary>
        /// Replaces any channel with the same id. Android keeps the existing channel and updates
        /// only some fields, such as its name.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { lock (channels) channels[channel.Id] = channel; }
    }

    public class KeyguardManager : Java.Lang.Object
    {
        internal KeyguardManager() { }
        /// <summary>
        /// Always false here; Android reports whether the lock screen is restricting input.
        /// </summary>
        public bool InKeyguardRestrictedInputMode() => false;
    }

    public class ActivityManager : Java.Lang.Object
    {
        internal ActivityManager() { }
        /// <summary>
        /// Always false here; Android reports whether the user has restricted the app's background
        /// work.
        /// </summary>
        public bool IsBackgroundRestricted => false;
    }

    // ---- manifest attributes (no Android build step reads them here; they keep what the code sets) ----

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool AutoRemoveFromRecents { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool Exported { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public Type ParentActivity { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool SupportsPictureInPicture { get; set; }
        public string TaskAffinity { get; set; }
        public string Theme { get; set; }
        public bool ShowOnLockScreen { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public bool LargeHeap { get; set; }
        public string Name { get; set; }
        public bool SupportsRtl { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataHost { get; set; }
        public string DataMimeType { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataScheme { get; set; }
        public string[] DataHosts { get; set; }
        public string[] DataSchemes { get; set; }
    }
}
