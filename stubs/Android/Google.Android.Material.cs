// Stand-in for Android: Google.Android.Material widgets — Tabs (TabLayout), FloatingActionButton,
// TextField (TextInputLayout) — with only the members the
// project calls. A TabLayout keeps its tabs and selection and tells its listeners; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Tabs
{
    [Register("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
    public class TabLayout : HorizontalScrollView
    {
        public const int ModeFixed = 1;
        public const int GravityFill = 0;

        readonly List<Tab> _tabs = new List<Tab>();
        readonly List<IOnTabSelectedListener> _listeners = new List<IOnTabSelectedListener>();
        Tab _selected;
        AndroidX.ViewPager.Widget.ViewPager _viewPager;
        PagerListener _pagerListener;

        public TabLayout(Context context) : base(context)
        {
        }

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
        {
        }

        protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int TabCount => _tabs.Count;

        public virtual int SelectedTabPosition => _selected?.Position ?? -1;

        public virtual bool TabIndicatorFullWidth { get; set; } = true;

        public virtual Drawable TabSelectedIndicator { get; private set; }

        public virtual void SetSelectedTabIndicator(Drawable tabSelectedIndicator) => TabSelectedIndicator = tabSelectedIndicator;

        public virtual void SetSelectedTabIndicator(int tabSelectedIndicatorResourceId) => TabSelectedIndicator = tabSelectedIndicatorResourceId == 0 ? null : new ResourceDrawable(tabSelectedIndicatorResourceId);

        public virtual Tab NewTab() => new Tab(this);

        public virtual void AddTab(Tab tab) => AddTab(tab, _tabs.Count, _tabs.Count == 0);

        public virtual void AddTab(Tab tab, bool setSelected) => AddTab(tab, _tabs.Count, setSelected);

        public virtual void AddTab(Tab tab, int position) => AddTab(tab, position, _tabs.Count == 0);

        public virtual void AddTab(Tab tab, int position, bool setSelected)
        {
            if (tab.Parent != this)
                throw new Java.Lang.IllegalArgumentException("Tab belongs to a different TabLayout.");
            _tabs.Insert(position, tab);
            Renumber();
            if (setSelected)
                tab.Select();
        }

        public virtual void RemoveTabAt(int position)
        {
            var removed = _tabs[position];
            _tabs.RemoveAt(position);
            removed.Position = -1;
            Renumber();
            if (_selected == removed)
                SelectTab(_tabs.Count == 0 ? null : _tabs[Math.Max(0, position - 1)]);
        }

        public virtual void RemoveAllTabs()
        {
            foreach (var tab in _tabs)
                tab.Position = -1;
            _tabs.Clear();
            _selected = null;
        }

        void Renumber()
        {
            for (int i = 0; i < _tabs.Count; i++)
                _tabs[i].Position = i;
        }

        public virtual Tab GetTabAt(int index) => index < 0 || index >= _tabs.Count ? null : _tabs[index];

        public virtual void SelectTab(Tab tab) => SelectTab(tab, true);

        // Selecting tells the old tab's unselect, then the new tab's select (or reselect), and moves the pager.
        public virtual void SelectTab(Tab tab, bool updateIndicator)
        {
            var current = _selected;
            if (current == tab)
            {
                if (current != null)
                {
                    foreach (var l in _listeners.ToArray())
                        l.OnTabReselected(tab);
                    TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
                }
                return;
            }
            if (current != null)
            {
                foreach (var l in _listeners.ToArray())
                    l.OnTabUnselected(current);
                TabUnselected?.Invoke(this, new TabUnselectedEventArgs(current));
            }
            _selected = tab;
            if (tab != null)
            {
                foreach (var l in _listeners.ToArray())
                    l.OnTabSelected(tab);
                TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
                if (_viewPager != null && _viewPager.CurrentItem != tab.Position)
                    _viewPager.CurrentItem = tab.Position;
            }
        }

        public virtual void AddOnTabSelectedListener(IOnTabSelectedListener listener)
        {
            if (listener != null && !_listeners.Contains(listener))
                _listeners.Add(listener);
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        public virtual void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager) => SetupWithViewPager(viewPager, true);

        // One tab a page, titled by the adapter; the tab and page selections follow each other.
        public virtual void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager, bool autoRefresh)
        {
            if (_viewPager != null && _pagerListener != null)
                _viewPager.RemoveOnPageChangeListener(_pagerListener);
            _viewPager = viewPager;
            RemoveAllTabs();
            if (viewPager == null)
                return;
            _pagerListener = new PagerListener(this);
            viewPager.AddOnPageChangeListener(_pagerListener);
            var adapter = viewPager.Adapter;
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
                AddTab(NewTab().SetText(adapter.GetPageTitleFormatted(i)), false);
            if (_tabs.Count > 0)
                SelectTab(GetTabAt(Math.Min(viewPager.CurrentItem, _tabs.Count - 1)));
        }

        sealed class PagerListener : Java.Lang.Object, AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener
        {
            readonly TabLayout _owner;

            public PagerListener(TabLayout owner) => _owner = owner;

            public void OnPageScrollStateChanged(int state)
            {
            }

            /// <summary>
            /// Empty here, whereas in Material this moves the indicator and scroll position while
            /// the pages are dragged.
            /// </summary>
            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public void OnPageSelected(int position)
            {
                var tab = _owner.GetTabAt(position);
                if (tab != null && _owner._selected != tab)
                    _owner.SelectTab(tab);
            }
        }

        [Register("com/google/android/material/tabs/TabLayout$Tab", DoNotGenerateAcw = true)]
        public class Tab : Java.Lang.Object
        {
            internal Tab(TabLayout parent)
            {
                Parent = parent;
            }

            public TabLayout Parent { get; internal set; }

            public virtual int Position { get; internal set; } = -1;

            public virtual Java.Lang.ICharSequence TextFormatted { get; private set; }

            public string Text => TextFormatted?.ToString();

            public virtual Drawable Icon { get; private set; }

            public virtual View CustomView { get; private set; }

            public virtual Java.Lang.Object Tag { get; private set; }

            public virtual Java.Lang.ICharSequence ContentDescriptionFormatted { get; private set; }

            public virtual bool IsSelected => Parent != null && Parent.SelectedTabPosition == Position && Position >= 0;

            public virtual Tab SetText(Java.Lang.ICharSequence text)
            {
                TextFormatted = text;
                return this;
            }

            public Tab SetText(string text) => SetText(text == null ? null : new Java.Lang.String(text));

            /// <summary>
            /// With no parent this gives a tab with null text, whereas Material throws
            /// IllegalArgumentException for a tab that is not attached to a TabLayout.
            /// </summary>
            public virtual Tab SetText(int resId) => SetText(Parent?.Context?.Resources?.GetString(resId));

            public virtual Tab SetIcon(Drawable icon)
            {
                Icon = icon;
                return this;
            }

            /// <summary>
            /// There is no parent check here, whereas Material throws IllegalArgumentException when
            /// the tab is not attached.
            /// </summary>
            public virtual Tab SetIcon(int resId) => SetIcon(resId == 0 ? null : new ResourceDrawable(resId));

            public virtual Tab SetCustomView(View view)
            {
                CustomView = view;
                return this;
            }

            public virtual Tab SetCustomView(int resId)
            {
                CustomView = LayoutInflater.From(Parent?.Context).Inflate(resId, Parent, false);
                return this;
            }

            public virtual Tab SetTag(Java.Lang.Object tag)
            {
                Tag = tag;
                return this;
            }

            public virtual void Select()
            {
                if (Parent == null)
                    throw new Java.Lang.IllegalArgumentException("Tab not attached to a TabLayout");
                Parent.SelectTab(this);
            }
        }

        [Register("com/google/android/material/tabs/TabLayout$OnTabSelectedListener", "", "Google.Android.Material.Tabs.TabLayout/IOnTabSelectedListenerInvoker")]
        public interface IOnTabSelectedListener : IJavaObject, IDisposable
        {
            void OnTabReselected(Tab tab);
            void OnTabSelected(Tab tab);
            void OnTabUnselected(Tab tab);
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }

        public class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }

        public class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    [Register("com/google/android/material/floatingactionbutton/FloatingActionButton", DoNotGenerateAcw = true)]
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context)
        {
        }

        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FloatingActionButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected FloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Visibility changes at once with no animation, whereas Material's FloatingActionButton
        /// animates showing and hiding.
        /// </summary>
        public virtual void Show() => Visibility = ViewStates.Visible;

        /// <summary>
        /// Gone is set at once here, whereas Material animates the button out first and then sets
        /// Gone.
        /// </summary>
        public virtual void Hide() => Visibility = ViewStates.Gone;

        public virtual int Size { get; set; }
        public virtual bool UseCompatPadding { get; set; }

        public override global::Android.Content.Res.ColorStateList BackgroundTintList { get; set; }

        public virtual global::Android.Content.Res.ColorStateList RippleColorStateList { get; set; }
    }
}

namespace Google.Android.Material.TextField
{
    [Register("com/google/android/material/textfield/TextInputLayout", DoNotGenerateAcw = true)]
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context)
        {
        }

        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual EditText EditText
        {
            get
            {
                for (int i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) is EditText e)
                        return e;
                return null;
            }
        }

        public virtual Java.Lang.ICharSequence HintFormatted { get; set; }

        public string Hint
        {
            get => HintFormatted?.ToString();
            set => HintFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual Java.Lang.ICharSequence ErrorFormatted { get; set; }

        public string Error
        {
            get => ErrorFormatted?.ToString();
            // An empty string is kept as an empty error here, whereas in Material setting an empty
            // error clears it, so Error then reads null.
            set => ErrorFormatted = value == null ? null : new Java.Lang.String(value);
        }
    }
}
