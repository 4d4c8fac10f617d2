// Stand-in for Android: AndroidX.ViewPager.Widget (ViewPager, PagerAdapter) and AndroidX.ViewPager2.Widget
// (ViewPager2), with only the members the project calls. A pager keeps its adapter and current page and tells
// its page-change listeners; Populate() asks the adapter for the current page and its neighbours, as
// Android's layout pass would. Swiping and drawing do nothing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    [Register("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        readonly List<Android.Database.DataSetObserver> _observers = new List<Android.Database.DataSetObserver>();

        protected PagerAdapter()
        {
        }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new Java.Lang.UnsupportedOperationException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new Java.Lang.UnsupportedOperationException("Required method destroyItem was not overridden");
        }

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        public virtual void NotifyDataSetChanged()
        {
            PagerObserver?.Invoke();
            foreach (var o in _observers.ToArray())
                o.OnChanged();
        }

        internal Action PagerObserver;

        public virtual void RegisterDataSetObserver(Android.Database.DataSetObserver observer)
        {
            if (!_observers.Contains(observer))
                _observers.Add(observer);
        }

        public virtual void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Remove(observer);
    }

    [Register("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        PagerAdapter _adapter;
        int _currentItem;
        int _offscreenPageLimit = 1;
        readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        IOnPageChangeListener _legacyListener;
        readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();
        bool _populated;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Setting an adapter drops the old adapter's pages and starts again at page 0.
        public virtual PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                {
                    _adapter.PagerObserver = null;
                    _adapter.StartUpdate(this);
                    foreach (var item in _items)
                        _adapter.DestroyItem(this, item.Key, item.Value);
                    _adapter.FinishUpdate(this);
                    _items.Clear();
                    RemoveAllViews();
                }
                var old = _adapter;
                _adapter = value;
                _currentItem = 0;
                _populated = false;
                if (value != null)
                    value.PagerObserver = OnAdapterChanged;
                AdapterChange?.Invoke(this, new AdapterChangeEventArgs(this, old, value));
            }
        }

        public event EventHandler<AdapterChangeEventArgs> AdapterChange;

        public virtual int CurrentItem
        {
            get => _currentItem;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// smoothScroll is ignored in this stub and the page changes at once; Android's ViewPager
        /// animates the move when it is true.
        /// </summary>
        public virtual void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count <= 0)
                return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            bool changed = item != _currentItem;
            _currentItem = item;
            if (_populated)
                Populate();
            if (changed)
                DispatchPageSelected(item);
        }

        public virtual int OffscreenPageLimit
        {
            get => _offscreenPageLimit;
            set => _offscreenPageLimit = Math.Max(1, value);
        }

        /// <summary>
        /// The drawable is ignored in this stub; Android's ViewPager draws it in the margin between
        /// pages.
        /// </summary>
        public virtual void SetPageMarginDrawable(Android.Graphics.Drawables.Drawable d)
        {
        }

        public virtual void SetPageMarginDrawable(int resId)
        {
        }

        /// <summary>
        /// The transformer is ignored in this stub; Android's ViewPager calls TransformPage on each
        /// attached page as pages scroll.
        /// </summary>
        public virtual void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
        {
        }

        public virtual void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer, int pageLayerType)
        {
        }

        public virtual void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            if (listener != null)
                _listeners.Add(listener);
        }

        public virtual void RemoveOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Remove(listener);

        public virtual void ClearOnPageChangeListeners() => _listeners.Clear();

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        /// <summary>
        /// Only OnPageSelected is reported in this stub; Android's ViewPager also reports
        /// OnPageScrolled and scroll-state changes while a page moves.
        /// </summary>
        void DispatchPageSelected(int position)
        {
            _legacyListener?.OnPageSelected(position);
            foreach (var l in _listeners.ToArray())
                l.OnPageSelected(position);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(position));
        }

        /// <summary>
        /// Builds the pages as Android's layout pass does: the adapter instantiates the current page and those within
        /// OffscreenPageLimit of it, and destroys the pages that fell out of that range.
        /// </summary>
        public void Populate()
        {
            if (_adapter == null)
                return;
            _populated = true;
            int count = _adapter.Count;
            if (count == 0)
                return;
            if (_currentItem >= count)
                _currentItem = count - 1;
            int first = Math.Max(0, _currentItem - _offscreenPageLimit);
            int last = Math.Min(count - 1, _currentItem + _offscreenPageLimit);
            _adapter.StartUpdate(this);
            foreach (var key in new List<int>(_items.Keys))
            {
                if (key < first || key > last)
                {
                    _adapter.DestroyItem(this, key, _items[key]);
                    _items.Remove(key);
                }
            }
            for (int i = first; i <= last; i++)
            {
                if (!_items.ContainsKey(i))
                    _items[i] = _adapter.InstantiateItem(this, i);
            }
            _adapter.SetPrimaryItem(this, _currentItem, _items[_currentItem]);
            _adapter.FinishUpdate(this);
        }

        /// <summary>Whether the pages were built (Populate) since the adapter was set.</summary>
        public bool Populated => _populated;

        /// <summary>The page shown now (the view the adapter made for CurrentItem), after Populate.</summary>
        public View CurrentPageView
        {
            get
            {
                if (_adapter == null || !_items.TryGetValue(_currentItem, out var key))
                    return null;
                for (int i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    if (_adapter.IsViewFromObject(child, key))
                        return child;
                }
                return null;
            }
        }

        // A data change asks the adapter where each page went, as ViewPager.dataSetChanged does.
        void OnAdapterChanged()
        {
            if (!_populated)
                return;
            int count = _adapter.Count;
            _adapter.StartUpdate(this);
            foreach (var key in new List<int>(_items.Keys))
            {
                var obj = _items[key];
                int newPos = _adapter.GetItemPosition(obj);
                if (newPos == PagerAdapter.PositionUnchanged)
                    continue;
                _items.Remove(key);
                if (newPos == PagerAdapter.PositionNone)
                    _adapter.DestroyItem(this, key, obj);
                else
                    _items[newPos] = obj;
            }
            _adapter.FinishUpdate(this);
            // Android's ViewPager moves CurrentItem with the current page when GetItemPosition
            // gives it a new position. This stub keeps CurrentItem unless it is now past the end,
            // and it reports no page selection.
            if (_currentItem >= count)
                _currentItem = Math.Max(0, count - 1);
            Populate();
        }

        /// <summary>
        /// This stub always returns false; Android's ViewPager moves focus or changes the page and
        /// returns whether it did.
        /// </summary>
        public virtual bool ArrowScroll(FocusSearchDirection direction) => false;

        [Register("androidx/viewpager/widget/ViewPager$OnPageChangeListener", "", "AndroidX.ViewPager.Widget.ViewPager/IOnPageChangeListenerInvoker")]
        public interface IOnPageChangeListener : IJavaObject, IDisposable
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        [Register("androidx/viewpager/widget/ViewPager$PageTransformer", "", "AndroidX.ViewPager.Widget.ViewPager/IPageTransformerInvoker")]
        public interface IPageTransformer : IJavaObject, IDisposable
        {
            void TransformPage(View page, float position);
        }

        [Register("androidx/viewpager/widget/ViewPager$SimpleOnPageChangeListener", DoNotGenerateAcw = true)]
        public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
        {
            public virtual void OnPageScrollStateChanged(int state)
            {
            }

            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public virtual void OnPageSelected(int position)
            {
            }
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; }
            public float PositionOffset { get; }
            public int PositionOffsetPixels { get; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state)
            {
                State = state;
            }

            public int State { get; }
        }

        public class AdapterChangeEventArgs : EventArgs
        {
            public AdapterChangeEventArgs(ViewPager viewPager, PagerAdapter oldAdapter, PagerAdapter newAdapter)
            {
                ViewPager = viewPager;
                OldAdapter = oldAdapter;
                NewAdapter = newAdapter;
            }

            public ViewPager ViewPager { get; }
            public PagerAdapter OldAdapter { get; }
            public PagerAdapter NewAdapter { get; }
        }
    }
}

namespace AndroidX.ViewPager2.Widget
{
    using AndroidX.RecyclerView.Widget;

    // ViewPager2 pages are RecyclerView rows: the adapter is a RecyclerView.Adapter.
    [Register("androidx/viewpager2/widget/ViewPager2", DoNotGenerateAcw = true)]
    public sealed class ViewPager2 : ViewGroup
    {
        public const int OffscreenPageLimitDefault = -1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        readonly List<OnPageChangeCallback> _callbacks = new List<OnPageChangeCallback>();
        readonly RecyclerView _recyclerView;
        int _currentItem;

        public ViewPager2(Context context) : base(context)
        {
            _recyclerView = new RecyclerView(context);
            AddView(_recyclerView);
        }

        public ViewPager2(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _recyclerView = new RecyclerView(context);
            AddView(_recyclerView);
        }

        public RecyclerView.Adapter Adapter
        {
            get => _recyclerView.GetAdapter();
            set
            {
                _recyclerView.SetAdapter(value);
                _currentItem = 0;
            }
        }

        public int CurrentItem
        {
            get => _currentItem;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// smoothScroll is ignored here and only OnPageSelected is called; Android's ViewPager2
        /// also reports scrolling and scroll-state changes to its callbacks.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            var adapter = Adapter;
            if (adapter == null || adapter.ItemCount <= 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.ItemCount - 1));
            if (item == _currentItem)
                return;
            _currentItem = item;
            foreach (var c in _callbacks.ToArray())
                c.OnPageSelected(item);
        }

        /// <summary>
        /// The orientation is only stored in this stub; Android's ViewPager2 switches its paging
        /// between horizontal and vertical.
        /// </summary>
        public int Orientation { get; set; }
        /// <summary>
        /// This stub accepts any value; Android's ViewPager2 throws IllegalArgumentException for a
        /// limit below 1 other than OffscreenPageLimitDefault.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = OffscreenPageLimitDefault;
        /// <summary>
        /// This is always idle in this stub, because no scrolling happens.
        /// </summary>
        public int ScrollState => ScrollStateIdle;

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback)
        {
            if (callback != null)
                _callbacks.Add(callback);
        }

        public void UnregisterOnPageChangeCallback(OnPageChangeCallback callback) => _callbacks.Remove(callback);

        /// <summary>
        /// The transformer is ignored here; Android's ViewPager2 applies it to pages as they
        /// scroll.
        /// </summary>
        public void SetPageTransformer(IPageTransformer transformer)
        {
        }

        /// <summary>Builds and binds the pages (RecyclerView rows), as Android's layout pass would.</summary>
        public void Populate() => _recyclerView.LayoutChildren();

        [Register("androidx/viewpager2/widget/ViewPager2$OnPageChangeCallback", DoNotGenerateAcw = true)]
        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            protected OnPageChangeCallback()
            {
            }

            protected OnPageChangeCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual void OnPageScrollStateChanged(int state)
            {
            }

            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public virtual void OnPageSelected(int position)
            {
            }
        }

        [Register("androidx/viewpager2/widget/ViewPager2$PageTransformer", "", "AndroidX.ViewPager2.Widget.ViewPager2/IPageTransformerInvoker")]
        public interface IPageTransformer : IJavaObject, IDisposable
        {
            void TransformPage(View page, float position);
        }
    }
}
