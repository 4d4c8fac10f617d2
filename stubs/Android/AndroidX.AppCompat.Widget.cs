// Stand-in for Android: AndroidX.AppCompat.Widget (Toolbar, SearchView, SwitchCompat, AppCompatRatingBar,
// ActionBarOverlayLayout, PopupMenu), with only the members the project calls. Views keep their title,
// query, checked state and listeners.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    using View = Android.Views.View;

    [Register("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        IOnMenuItemClickListener _menuItemClickListener;
        IMenu _menu;

        public Toolbar(Context context) : base(context)
        {
        }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Java.Lang.ICharSequence TitleFormatted { get; set; }

        public string Title
        {
            get => TitleFormatted?.ToString();
            set => TitleFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual void SetTitle(int resId) => Title = Context?.Resources?.GetString(resId);

        public virtual Java.Lang.ICharSequence SubtitleFormatted { get; set; }

        public string Subtitle
        {
            get => SubtitleFormatted?.ToString();
            set => SubtitleFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual Drawable NavigationIcon { get; set; }

        public virtual Drawable Logo { get; set; }

        public virtual void SetPadding(int left, int top, int right, int bottom, bool unused)
        {
        }

        public virtual IMenu Menu => _menu ??= new MenuStandIn();

        public virtual void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, Menu);

        /// <summary>
        /// The listener is only stored: nothing in this class calls it, and MenuItemClick is never
        /// raised. The real Toolbar calls it when an item of its action menu is tapped.
        /// </summary>
        public virtual void SetOnMenuItemClickListener(IOnMenuItemClickListener listener) => _menuItemClickListener = listener;

        public event EventHandler NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        View.IOnClickListener _navigationListener;

        /// <summary>Taps the navigation (up) button.</summary>
        public virtual void PerformNavigationClick()
        {
            _navigationListener?.OnClick(this);
            NavigationClick?.Invoke(this, EventArgs.Empty);
        }

        [Register("androidx/appcompat/widget/Toolbar$OnMenuItemClickListener", "", "AndroidX.AppCompat.Widget.Toolbar/IOnMenuItemClickListenerInvoker")]
        public interface IOnMenuItemClickListener : IJavaObject, IDisposable
        {
            bool OnMenuItemClick(IMenuItem item);
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        [Register("androidx/appcompat/widget/Toolbar$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, int gravity) : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public int Gravity { get; set; }
        }
    }

    // The search field keeps its query; setting it tells the query listeners, submitting runs QueryTextSubmit.
    [Register("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
    public class SearchView : LinearLayout
    {
        string _query = "";
        IOnQueryTextListener _queryTextListener;
        IOnCloseListener _closeListener;
        EditText _searchSrcText;

        public SearchView(Context context) : base(context)
        {
            AddQueryField(context);
        }

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddQueryField(context);
        }

        // As AppCompat's abc_search_view layout: the query field (id search_src_text) in the search plate (search_plate);
        // typing in it sets the query and tells the listener, as SearchView's text watcher does.
        void AddQueryField(Context context)
        {
            var plate = new LinearLayout(context) { Id = Android.Content.Res.Resources.System.GetIdentifier("search_plate", "id", null) };
            _searchSrcText = new AutoCompleteTextView(context) { Id = Android.Content.Res.Resources.System.GetIdentifier("search_src_text", "id", null), ImeOptions = Android.Views.InputMethods.ImeAction.Search };
            plate.AddView(_searchSrcText);
            AddView(plate);
            _searchSrcText.TextChanged += (sender, e) =>
            {
                var text = e.Text == null ? "" : string.Concat(e.Text);
                if (text == _query) return;
                _query = text;
                OnQueryTextChanged(text);
            };
        }

        protected SearchView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual string Query => _query;

        public virtual void SetQuery(string query, bool submit) => SetQuery(new Java.Lang.String(query ?? ""), submit);

        public virtual void SetQuery(Java.Lang.ICharSequence query, bool submit)
        {
            var text = query?.ToString() ?? "";
            if (text != _query)
            {
                _query = text;
                if (_searchSrcText != null)
                    _searchSrcText.Text = text;
                OnQueryTextChanged(text);
            }
            // Here an empty query is submitted too. SearchView submits only when the query is not
            // empty.
            if (submit)
                Submit();
        }

        void OnQueryTextChanged(string text)
        {
            bool handled = _queryTextListener != null && _queryTextListener.OnQueryTextChange(text);
            if (!handled && QueryTextChange != null)
                QueryTextChange(this, new QueryTextChangeEventArgs(true, text));
        }

        /// <summary>Submits the current query, as the keyboard's search key does.</summary>
        public virtual void Submit()
        {
            // Unlike SearchView, this stub does not hide the keyboard. With no handler it does not
            // launch a search either; it raises QueryTextSubmit instead.
            bool handled = _queryTextListener != null && _queryTextListener.OnQueryTextSubmit(_query);
            if (!handled && QueryTextSubmit != null)
                QueryTextSubmit(this, new QueryTextSubmitEventArgs(true, _query));
        }

        public virtual Java.Lang.ICharSequence QueryHintFormatted { get; set; }

        public string QueryHint
        {
            get => QueryHintFormatted?.ToString();
            set => QueryHintFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual bool Iconified { get; set; } = true;

        public virtual bool IconifiedByDefault { get; set; } = true;

        public virtual void SetIconifiedByDefault(bool iconified) => IconifiedByDefault = iconified;

        public virtual bool SubmitButtonEnabled { get; set; }

        public virtual int MaxWidth { get; set; }

        public virtual void SetMaxWidth(int maxpixels) => MaxWidth = maxpixels;

        public virtual Android.Views.InputMethods.ImeAction ImeOptions { get; set; }

        public virtual Android.Text.InputTypes InputType { get; set; }

        public virtual void OnActionViewExpanded() => Iconified = false;

        public virtual void SetOnQueryTextListener(IOnQueryTextListener listener) => _queryTextListener = listener;

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;

        [Register("androidx/appcompat/widget/SearchView$OnQueryTextListener", "", "AndroidX.AppCompat.Widget.SearchView/IOnQueryTextListenerInvoker")]
        public interface IOnQueryTextListener : IJavaObject, IDisposable
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        [Register("androidx/appcompat/widget/SearchView$OnCloseListener", "", "AndroidX.AppCompat.Widget.SearchView/IOnCloseListenerInvoker")]
        public interface IOnCloseListener : IJavaObject, IDisposable
        {
            bool OnClose();
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query)
            {
                Handled = handled;
                Query = query;
            }

            public bool Handled { get; set; }
            public string Query { get; }
        }

        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    [Register("androidx/appcompat/widget/SwitchCompat", DoNotGenerateAcw = true)]
    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context)
        {
        }

        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SwitchCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected SwitchCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Android.Content.Res.ColorStateList ThumbTintList { get; set; }
        public virtual Android.Content.Res.ColorStateList TrackTintList { get; set; }
        public virtual string TextOn { get; set; }
        public virtual string TextOff { get; set; }
    }

    [Register("androidx/appcompat/widget/AppCompatRatingBar", DoNotGenerateAcw = true)]
    public class AppCompatRatingBar : RatingBar
    {
        public AppCompatRatingBar(Context context) : base(context)
        {
        }

        public AppCompatRatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public AppCompatRatingBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AppCompatRatingBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("androidx/appcompat/widget/ActionBarOverlayLayout", DoNotGenerateAcw = true)]
    public class ActionBarOverlayLayout : ViewGroup
    {
        public ActionBarOverlayLayout(Context context) : base(context)
        {
        }

        public ActionBarOverlayLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        [Register("androidx/appcompat/widget/ActionBarOverlayLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public LayoutParams(ViewGroup.MarginLayoutParams source) : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
            }
        }
    }
}
