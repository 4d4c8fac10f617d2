// Stand-in for Android: AndroidX.AppCompat.App (AppCompatActivity, ActionBar, AlertDialog, AppCompatDialog,
// AppCompatDelegate). The action bar keeps what the app sets on it; AlertDialog keeps title/message/buttons.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    using View = global::Android.Views.View;

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        private ActionBar actionBar;

        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Stand-in only: whether an activity's theme gives its window an action bar (Android reads this from the theme).
        /// Unset, every activity has one.
        /// </summary>
        public static Func<Activity, bool> WindowActionBar { get; set; }

        /// <summary>
        /// The theme check here goes only through WindowActionBar, so with it unset every activity
        /// has an action bar.
        /// </summary>
        public ActionBar SupportActionBar => actionBar ??= (WindowActionBar?.Invoke(this) ?? true) ? new ActionBar(this, null) : null;

        private AndroidX.AppCompat.Widget.Toolbar windowToolbar;

        /// <summary>
        /// As AppCompat's window: its own action bar is a Toolbar (id action_bar) in a frame (action_bar_container)
        /// of the window's ActionBarOverlayLayout, found by id like the content's views.
        /// </summary>
        public override View FindViewById(int id)
        {
            var view = base.FindViewById(id);
            if (view != null || id == 0 || SupportActionBar is not ActionBar bar || bar.Toolbar != null
                || id != global::Android.Content.Res.Resources.Source?.GetIdentifier("action_bar", "id", null)) return view;
            if (windowToolbar == null)
            {
                var overlay = new AndroidX.AppCompat.Widget.ActionBarOverlayLayout(this);
                var container = new global::Android.Widget.FrameLayout(this);
                overlay.AddView(container, new AndroidX.AppCompat.Widget.ActionBarOverlayLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                windowToolbar = new AndroidX.AppCompat.Widget.Toolbar(this) { Id = id, Title = bar.Title ?? Title ?? "" };
                container.AddView(windowToolbar, new global::Android.Widget.FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            }
            return windowToolbar;
        }

        public virtual void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            actionBar = toolbar == null ? null : new ActionBar(this, toolbar);
        }

        /// <summary>
        /// Unlike AppCompatActivity, which goes to the parent activity given in the manifest and
        /// returns false when there is none, this stub always finishes the activity and returns
        /// true.
        /// </summary>
        public virtual bool OnSupportNavigateUp()
        {
            Finish();
            return true;
        }
    }

    public class AppCompatDelegate : Java.Lang.Object
    {

        internal static readonly AppCompatDelegate Instance = new AppCompatDelegate();
    }

    /// <summary>The action bar: keeps its title, custom view, display options and whether it shows.</summary>
    public class ActionBar : Java.Lang.Object
    {
        public const int DisplayShowHome = 2;
        public const int DisplayHomeAsUp = 4;
        public const int DisplayShowTitle = 8;
        public const int DisplayShowCustom = 16;

        internal ActionBar(Context context, View toolbar) { Context = context; Toolbar = toolbar; }

        private Context Context { get; }
        /// <summary>Stand-in only: the toolbar given to SetSupportActionBar (null for the window's own action bar).</summary>
        public View Toolbar { get; }

        public int DisplayOptions { get; set; } = DisplayShowTitle | DisplayShowHome;
        public string Title { get; set; }
        public Java.Lang.ICharSequence TitleFormatted
        {
            get => Title == null ? null : new Java.Lang.String(Title);
            set => Title = value?.ToString();
        }
        public View CustomView { get; private set; }
        public bool IsShowing { get; private set; } = true;
        public float Elevation { get; set; }
        public bool HideOnContentScrollEnabled { get; set; }

        private void SetOption(int option, bool on) => DisplayOptions = on ? DisplayOptions | option : DisplayOptions & ~option;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => SetOption(DisplayHomeAsUp, showHomeAsUp);
        public void SetDisplayShowHomeEnabled(bool showHome) => SetOption(DisplayShowHome, showHome);
        public void SetDisplayShowTitleEnabled(bool showTitle) => SetOption(DisplayShowTitle, showTitle);
        public void SetDisplayShowCustomEnabled(bool showCustom) => SetOption(DisplayShowCustom, showCustom);
        public void SetCustomView(View view, LayoutParams layoutParams) { CustomView = view; view.LayoutParameters = layoutParams; }
        /// <summary>
        /// The indicator and, below, the background drawable are ignored here and leave no trace on
        /// the bar.
        /// </summary>
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
        protected AppCompatDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public AppCompatDialogFragment() { }
        protected AppCompatDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new AppCompatDialog(Context, Theme);
    }

    public class AlertDialog : AppCompatDialog
    {
        internal readonly AlertParams P = new AlertParams();

        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { }

        public void SetMessage(string message) => P.Message = message;
        public override void SetTitle(string title) { base.SetTitle(title); P.Title = title; }
        /// <summary>Stand-in only: the message text.</summary>
        public string Message => P.Message;
        public Android.Widget.Button GetButton(int whichButton) { EnsureCreated(); return P.GetButton(this, whichButton); }
        /// <summary>
        /// The icon is ignored here; AlertDialog shows it beside the title.
        /// </summary>
        public void SetIcon(int resId) { }
        /// <summary>Stand-in only: the list items (null for none) and the checked one (-1 for none).</summary>
        public System.Collections.Generic.IReadOnlyList<string> Items => P.Items;
        /// <summary>Stand-in only: taps list item <paramref name="which"/>.</summary>
        public void PerformItemClick(int which) => P.PerformItemClick(this, which);

        public class Builder : Java.Lang.Object
        {
            private readonly AlertParams p = new AlertParams();

            public Builder(Context context) { Context = context; }

            public Context Context { get; }

            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(AlertParams.Positive, text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(AlertParams.Negative, text, handler); return this; }
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.CheckedItem = checkedItem; p.SingleChoice = true; p.ItemHandler = handler; return this; }
            public Builder SetSingleChoiceItems(Android.Widget.IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> handler) { p.Adapter = adapter; p.CheckedItem = checkedItem; p.SingleChoice = true; p.ItemHandler = handler; return this; }
            public Builder SetCustomTitle(View customTitleView) { p.CustomTitle = customTitleView; return this; }

            public AlertDialog Create()
            {
                var d = new AlertDialog(Context);
                p.CopyTo(d.P);
                d.SetCancelable(p.Cancelable);
                if (p.Title != null) d.SetTitle(p.Title);
                if (p.View != null) d.SetContentView(p.View);
                return d;
            }
        }
    }
}
