// Stand-in for Android: AndroidX.Core.* (App: ActivityCompat, NotificationCompat, JobIntentService;
// Content: ContextCompat, FileProvider; Graphics.Drawable: DrawableCompat, IconCompat; OS: LocaleListCompat,
// ConfigurationCompat; Text: HtmlCompat; View: GestureDetectorCompat; Widget: NestedScrollView).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => activity.ShouldShowRequestPermissionRationale(permission);
    }

    public class NotificationCompat : Java.Lang.Object
    {

        /// <summary>Builds a Notification keeping its channel, texts, intents, actions and flags.</summary>
        public class Builder : Java.Lang.Object
        {
            private readonly Notification n = new Notification();

            /// <summary>The actions added so far (the binding exposes the Java field mActions).</summary>
            public IList<Action> MActions = new List<Action>();

            public Builder(Context context, string channelId) { Context = context; n.ChannelId = channelId; }

            internal Context Context { get; }
            /// <summary>Stand-in only: the priority set.</summary>
            public int Priority { get; private set; }
            /// <summary>Stand-in only: the category set.</summary>
            public string Category { get; private set; }

            private void Flag(NotificationFlags f, bool on) { if (on) n.Flags |= f; else n.Flags &= ~f; }

            public Builder SetContentTitle(Java.Lang.ICharSequence title) { n.Title = title?.ToString(); return this; }
            public Builder SetContentText(Java.Lang.ICharSequence text) { n.Text = text?.ToString(); return this; }
            /// <summary>
            /// The icon is ignored here, and so are the defaults, vibration pattern and sound
            /// below. NotificationCompat stores all of them on the notification it builds.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) { Flag(NotificationFlags.AutoCancel, autoCancel); return this; }
            public Builder SetOnlyAlertOnce(bool onlyAlertOnce) { Flag(NotificationFlags.OnlyAlertOnce, onlyAlertOnce); return this; }
            public Builder SetDefaults(int defaults) => this;
            public Builder SetVibrate(long[] pattern) => this;
            /// <summary>
            /// The priority and category stay on this builder only and are not copied to the built
            /// Notification.
            /// </summary>
            public Builder SetPriority(int pri) { Priority = pri; return this; }
            public Builder SetCategory(string category) { Category = category; return this; }
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetFullScreenIntent(PendingIntent intent, bool highPriority) { n.FullScreenIntent = intent; return this; }
            public Builder AddAction(Action action) { MActions.Add(action); return this; }
            public Builder ClearActions() { MActions.Clear(); return this; }
            public Notification Build()
            {
                n.Actions = new Notification.Action[MActions.Count];
                for (int i = 0; i < MActions.Count; i++)
                    n.Actions[i] = new Notification.Action(0, MActions[i].Title == null ? null : new Java.Lang.String(MActions[i].Title), MActions[i].ActionIntent);
                return n;
            }
        }

        public class Action : Java.Lang.Object
        {
            internal Action(string title, PendingIntent intent) { Title = title; ActionIntent = intent; }

            public string Title { get; }
            public PendingIntent ActionIntent { get; }

            public sealed class Builder : Java.Lang.Object
            {
                private readonly string title;
                private readonly PendingIntent intent;

                /// <summary>
                /// The icon is dropped here, so every built Notification.Action has icon 0.
                /// </summary>
                public Builder(AndroidX.Core.Graphics.Drawable.IconCompat icon, Java.Lang.ICharSequence title, PendingIntent intent) { this.title = title?.ToString(); this.intent = intent; }

                public Action Build() => new Action(title, intent);
            }
        }
    }

    /// <summary>
    /// Work is handed to the ActivityHost as a service start (as on Android before O); when the service runs,
    /// OnStartCommand passes each intent to OnHandleWork and then stops.
    /// </summary>
    public abstract class JobIntentService : Service
    {
        protected JobIntentService() { }
        protected JobIntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected abstract void OnHandleWork(Intent intent);

        public override IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // The work runs on the thread that calls OnStartCommand and ends before that call
            // returns. JobIntentService runs OnHandleWork on a background thread.
            OnHandleWork(intent);
            StopSelf(startId);
            return StartCommandResult.NotSticky;
        }

        public static void EnqueueWork(Context context, ComponentName component, int jobId, Intent work)
        {
            if (work == null) throw new Java.Lang.IllegalArgumentException("work must not be null");
            work.SetComponent(component);
            context.StartService(work);
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.GetColor(id);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.GetDrawable(id);
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id) => context.GetColorStateList(id);
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }

    /// <summary>Content URIs for app files: content://&lt;authority&gt;/root/&lt;absolute path&gt;, which the ContentResolver opens.</summary>
    public class FileProvider : Java.Lang.Object
    {
        public FileProvider() { }

        /// <summary>
        /// Unlike FileProvider, which maps the file through the paths declared in its metadata and
        /// throws for a file outside them, this stub puts every file under root.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => new Android.Net.Uri.Builder().Scheme(ContentResolver.SchemeContent).Authority(authority)
                .Path("/root" + file.AbsolutePath.Replace(System.IO.Path.DirectorySeparatorChar, '/')).Build();
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public static class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint(tint);
    }

    public class IconCompat : Java.Lang.Object
    {
        private IconCompat(int resId) { ResId = resId; }
        public int ResId { get; }
        public static IconCompat CreateWithResource(Context context, int resId) => new IconCompat(resId);
    }
}

namespace AndroidX.Core.OS
{
    public sealed class LocaleListCompat : Java.Lang.Object
    {
        private readonly LocaleList list;
        internal LocaleListCompat(LocaleList list) { this.list = list; }
        public Java.Util.Locale Get(int index) => list.Get(index);
    }

    public static class ConfigurationCompat
    {
        public static LocaleListCompat GetLocales(Android.Content.Res.Configuration configuration) => new LocaleListCompat(configuration.Locales);
    }
}

namespace AndroidX.Core.Text
{
    public static class HtmlCompat
    {
        public const int FromHtmlModeCompact = 63;

        public static Android.Text.ISpanned FromHtml(string source, int flags) => Android.Text.Html.FromHtml(source, (Android.Text.FromHtmlOptions)flags);
    }
}

namespace AndroidX.Core.View
{
    public class GestureDetectorCompat : Java.Lang.Object
    {
        private readonly GestureDetector detector;
        public GestureDetectorCompat(Context context, GestureDetector.IOnGestureListener listener) { detector = new GestureDetector(context, listener); }
        public bool OnTouchEvent(MotionEvent e) => detector.OnTouchEvent(e);
    }
}
