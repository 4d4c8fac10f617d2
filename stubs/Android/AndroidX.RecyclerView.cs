// Stand-in for Android: AndroidX.RecyclerView.Widget (RecyclerView, its Adapter, ViewHolder, layout managers,
// item decorations, scroll listeners, ItemTouchHelper, snap helpers), with only the members the project calls.
// A RecyclerView keeps its adapter and layout manager; LayoutChildren() builds and binds a holder for each row
// through the adapter, as a layout pass on Android would, and keeps the row views as its children.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;
        public const long NoId = -1;
        public const int InvalidType = -1;
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        Adapter _adapter;
        LayoutManager _layoutManager;
        readonly List<ItemDecoration> _decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> _scrollListeners = new List<OnScrollListener>();
        readonly List<IOnItemTouchListener> _itemTouchListeners = new List<IOnItemTouchListener>();
        readonly List<ViewHolder> _holders = new List<ViewHolder>();
        readonly DataObserver _observer;
        OnScrollListener _legacyScrollListener;

        public RecyclerView(Context context) : base(context)
        {
            _observer = new DataObserver(this);
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _observer = new DataObserver(this);
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _observer = new DataObserver(this);
        }

        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _observer = new DataObserver(this);
        }

        public virtual void SetAdapter(Adapter adapter)
        {
            if (_adapter == adapter)
                return;
            if (_adapter != null)
            {
                _adapter.UnregisterAdapterDataObserver(_observer);
                _adapter.OnDetachedFromRecyclerView(this);
            }
            ClearRows();
            _adapter = adapter;
            if (adapter != null)
            {
                adapter.RegisterAdapterDataObserver(_observer);
                adapter.OnAttachedToRecyclerView(this);
            }
            DataVersion++;
        }

        public virtual Adapter GetAdapter() => _adapter;

        /// <summary>
        /// The real RecyclerView throws when the layout manager is already attached to another
        /// RecyclerView; this stub detaches nothing from the other view and throws nothing.
        /// </summary>
        public virtual void SetLayoutManager(LayoutManager layout)
        {
            if (_layoutManager != null)
                _layoutManager.RecyclerView = null;
            _layoutManager = layout;
            if (layout != null)
                layout.RecyclerView = this;
        }

        public virtual LayoutManager GetLayoutManager() => _layoutManager;

        /// <summary>Grows each time the adapter is set or reports a change; a host re-lays out when it moves.</summary>
        public int DataVersion { get; private set; }

        /// <summary>
        /// Lays out the rows as Android's layout pass would: for each position (at most <paramref name="maxRows"/>)
        /// the adapter creates a holder of the row's view type and binds it; the row views become this view's children.
        /// </summary>
        public void LayoutChildren(int maxRows = 200)
        {
            ClearRows();
            if (_adapter == null)
                return;
            int count = Math.Min(_adapter.ItemCount, maxRows);
            for (int position = 0; position < count; position++)
            {
                var holder = _adapter.CreateViewHolder(this, _adapter.GetItemViewType(position));
                _adapter.BindViewHolder(holder, position);
                holder.Owner = this;
                _holders.Add(holder);
                if (holder.ItemView.Parent == null)
                    AddView(holder.ItemView);
            }
            LaidOutVersion = DataVersion;
        }

        /// <summary>The DataVersion of the last LayoutChildren.</summary>
        public int LaidOutVersion { get; private set; } = -1;

        /// <summary>The holders made by the last LayoutChildren, in adapter order.</summary>
        public IReadOnlyList<ViewHolder> BoundHolders => _holders;

        void ClearRows()
        {
            foreach (var holder in _holders)
            {
                _adapter?.OnViewRecycled(holder);
                holder.Owner = null;
                if (holder.ItemView.Parent == this)
                    RemoveView(holder.ItemView);
            }
            _holders.Clear();
        }

        internal void OnDataChanged() => DataVersion++;

        public virtual ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            foreach (var holder in _holders)
                if (holder.AdapterPosition == position)
                    return holder;
            return null;
        }

        public virtual ViewHolder GetChildViewHolder(View child)
        {
            foreach (var holder in _holders)
                if (holder.ItemView == child)
                    return holder;
            return null;
        }

        public virtual int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.AdapterPosition ?? NoPosition;

        public virtual int GetChildLayoutPosition(View child) => GetChildViewHolder(child)?.LayoutPosition ?? NoPosition;

        public virtual void AddItemDecoration(ItemDecoration decor) => _decorations.Add(decor);

        public virtual void AddItemDecoration(ItemDecoration decor, int index) => _decorations.Insert(index < 0 ? _decorations.Count : index, decor);

        public virtual void RemoveItemDecoration(ItemDecoration decor) => _decorations.Remove(decor);

        public virtual void RemoveItemDecorationAt(int index) => _decorations.RemoveAt(index);

        public virtual int ItemDecorationCount => _decorations.Count;

        public virtual void AddOnScrollListener(OnScrollListener listener) => _scrollListeners.Add(listener);

        public virtual void RemoveOnScrollListener(OnScrollListener listener) => _scrollListeners.Remove(listener);

        [Obsolete]
        public virtual void SetOnScrollListener(OnScrollListener listener) => _legacyScrollListener = listener;

        public virtual void AddOnItemTouchListener(IOnItemTouchListener listener) => _itemTouchListeners.Add(listener);

        public virtual int ScrollState { get; private set; }

        // Scrolling moves nothing here, but the scroll listeners hear of it as they would.
        void DispatchScrolled(int dx, int dy)
        {
            OnScrolled(dx, dy);
            _legacyScrollListener?.OnScrolled(this, dx, dy);
            foreach (var l in _scrollListeners.ToArray())
                l.OnScrolled(this, dx, dy);
        }

        void DispatchScrollState(int state)
        {
            ScrollState = state;
            OnScrollStateChanged(state);
            _legacyScrollListener?.OnScrollStateChanged(this, state);
            foreach (var l in _scrollListeners.ToArray())
                l.OnScrollStateChanged(this, state);
        }

        public virtual void OnScrolled(int dx, int dy)
        {
        }

        public virtual void OnScrollStateChanged(int state)
        {
        }

        public virtual void SmoothScrollBy(int dx, int dy)
        {
            if (dx == 0 && dy == 0)
                return;
            // The real call animates over many frames while the rows move; this stub reports
            // settling, one scroll step and idle at once, and moves no child.
            DispatchScrollState(ScrollStateSettling);
            DispatchScrolled(dx, dy);
            DispatchScrollState(ScrollStateIdle);
        }

        public virtual void SmoothScrollBy(int dx, int dy, Android.Views.Animations.IInterpolator interpolator) => SmoothScrollBy(dx, dy);

        /// <summary>
        /// The real ScrollBy asks the layout manager to move the children before it tells
        /// listeners; here only the listeners hear of the step.
        /// </summary>
        public override void ScrollBy(int x, int y)
        {
            if (x == 0 && y == 0)
                return;
            DispatchScrolled(x, y);
        }

        public virtual void ScrollToPosition(int position)
        {
            // The layout manager only records the position; no row is moved and no layout is
            // requested.
            _layoutManager?.ScrollToPosition(position);
            DispatchScrolled(0, 0);
        }

        public virtual void SmoothScrollToPosition(int position)
        {
            _layoutManager?.ScrollToPosition(position);
            DispatchScrollState(ScrollStateSettling);
            DispatchScrolled(0, 0);
            DispatchScrollState(ScrollStateIdle);
        }

        public virtual void StopScroll()
        {
            if (ScrollState != ScrollStateIdle)
                DispatchScrollState(ScrollStateIdle);
        }

        /// <summary>
        /// The real Fling starts a fling when the layout manager can scroll and the velocity passes
        /// the minimum; this stub never flings and never calls the fling listener.
        /// </summary>
        public virtual bool Fling(int velocityX, int velocityY) => false;

        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            foreach (var l in _itemTouchListeners.ToArray())
                if (l.OnInterceptTouchEvent(this, e))
                    return true;
            return false;
        }

        /// <summary>
        /// The real RecyclerView also turns drags into scrolling here; this stub only forwards the
        /// event to the item touch listeners.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            foreach (var l in _itemTouchListeners.ToArray())
                l.OnTouchEvent(this, e);
            return true;
        }

        /// <summary>
        /// The real check ignores orientation alone and compares the scroll offset with the range
        /// in the given direction; this stub ignores direction and reports only the layout
        /// manager's orientation.
        /// </summary>
        public override bool CanScrollVertically(int direction) => _layoutManager?.CanScrollVertically() ?? false;

        public override bool CanScrollHorizontally(int direction) => _layoutManager?.CanScrollHorizontally() ?? false;

        // RecyclerView makes onDraw public; it draws nothing here.
        public new virtual void OnDraw(Canvas c)
        {
        }

        public virtual void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;

        /// <summary>
        /// The real class can set this through setHasFixedSize; with a private setter and no
        /// setting method, it stays false in this stub.
        /// </summary>
        public virtual bool HasFixedSize { get; private set; }

        ItemAnimator _itemAnimator = new DefaultItemAnimator();

        RecycledViewPool _pool = new RecycledViewPool();
        OnFlingListener _onFlingListener;

        public virtual void SetRecycledViewPool(RecycledViewPool pool) => _pool = pool;

        public virtual RecycledViewPool GetRecycledViewPool() => _pool;

        public virtual OnFlingListener GetOnFlingListener() => _onFlingListener;

        public virtual void SetOnFlingListener(OnFlingListener onFlingListener) => _onFlingListener = onFlingListener;

        sealed class DataObserver : AdapterDataObserver
        {
            readonly RecyclerView _owner;

            public DataObserver(RecyclerView owner) => _owner = owner;

            public override void OnChanged() => _owner.OnDataChanged();

            public override void OnItemRangeChanged(int positionStart, int itemCount) => _owner.OnDataChanged();

            public override void OnItemRangeChanged(int positionStart, int itemCount, Java.Lang.Object payload) => _owner.OnDataChanged();

            public override void OnItemRangeInserted(int positionStart, int itemCount) => _owner.OnDataChanged();

            public override void OnItemRangeRemoved(int positionStart, int itemCount) => _owner.OnDataChanged();

            public override void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount) => _owner.OnDataChanged();
        }

        // ---- Adapter ----

        [Register("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<AdapterDataObserver> _observers = new List<AdapterDataObserver>();
            bool _hasStableIds;

            protected Adapter()
            {
            }

            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
            {
                OnBindViewHolder(holder, position);
            }

            public virtual int GetItemViewType(int position) => 0;

            public virtual long GetItemId(int position) => NoId;

            public virtual bool HasStableIds
            {
                get => _hasStableIds;
                set
                {
                    if (_observers.Count > 0)
                        throw new Java.Lang.IllegalStateException("Cannot change whether this adapter has stable IDs while the adapter has registered observers.");
                    _hasStableIds = value;
                }
            }

            public ViewHolder CreateViewHolder(ViewGroup parent, int viewType)
            {
                var holder = OnCreateViewHolder(parent, viewType);
                if (holder.ItemView.Parent != null)
                    throw new Java.Lang.IllegalStateException("ViewHolder views must not be attached when created. Ensure that you are not passing 'true' to the attachToRoot parameter of LayoutInflater.inflate(..., boolean attachToRoot)");
                holder.ItemViewType = viewType;
                return holder;
            }

            public void BindViewHolder(ViewHolder holder, int position)
            {
                holder.Position = position;
                holder.AdapterPosition = position;
                holder.LayoutPosition = position;
                if (HasStableIds)
                    holder.ItemId = GetItemId(position);
                holder.BoundAdapter = this;
                OnBindViewHolder(holder, position, new List<Java.Lang.Object>());
            }

            public virtual void OnViewRecycled(ViewHolder holder)
            {
            }

            public virtual void OnViewAttachedToWindow(Java.Lang.Object holder)
            {
            }

            public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder)
            {
            }

            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView)
            {
            }

            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView)
            {
            }

            public virtual void RegisterAdapterDataObserver(AdapterDataObserver observer)
            {
                if (!_observers.Contains(observer))
                    _observers.Add(observer);
            }

            public virtual void UnregisterAdapterDataObserver(AdapterDataObserver observer) => _observers.Remove(observer);

            public void NotifyDataSetChanged()
            {
                foreach (var o in _observers.ToArray())
                    o.OnChanged();
            }

            public void NotifyItemChanged(int position) => NotifyItemRangeChanged(position, 1);

            public void NotifyItemChanged(int position, Java.Lang.Object payload) => NotifyItemRangeChanged(position, 1, payload);

            public void NotifyItemRangeChanged(int positionStart, int itemCount)
            {
                foreach (var o in _observers.ToArray())
                    o.OnItemRangeChanged(positionStart, itemCount);
            }

            public void NotifyItemRangeChanged(int positionStart, int itemCount, Java.Lang.Object payload)
            {
                foreach (var o in _observers.ToArray())
                    o.OnItemRangeChanged(positionStart, itemCount, payload);
            }

            public void NotifyItemRangeInserted(int positionStart, int itemCount)
            {
                foreach (var o in _observers.ToArray())
                    o.OnItemRangeInserted(positionStart, itemCount);
            }

            public void NotifyItemRemoved(int position) => NotifyItemRangeRemoved(position, 1);

            public void NotifyItemRangeRemoved(int positionStart, int itemCount)
            {
                foreach (var o in _observers.ToArray())
                    o.OnItemRangeRemoved(positionStart, itemCount);
            }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$AdapterDataObserver", DoNotGenerateAcw = true)]
        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged()
            {
            }

            public virtual void OnItemRangeChanged(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeChanged(int positionStart, int itemCount, Java.Lang.Object payload)
            {
                OnItemRangeChanged(positionStart, itemCount);
            }

            public virtual void OnItemRangeInserted(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeRemoved(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount)
            {
            }
        }

        // ---- ViewHolder ----

        [Register("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            bool _recyclable = true;

            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");
            }

            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public View ItemView { get; set; }

            internal RecyclerView Owner { get; set; }
            internal Adapter BoundAdapter { get; set; }

            public int AdapterPosition { get; internal set; } = NoPosition;
            public int LayoutPosition { get; internal set; } = NoPosition;
            public int Position { get; internal set; } = NoPosition;
            public int ItemViewType { get; internal set; } = InvalidType;
            public long ItemId { get; internal set; } = NoId;

            /// <summary>
            /// The real ViewHolder counts nested calls, so two false settings need two true
            /// settings before it is recyclable again; this stub keeps a plain flag, and the last
            /// value set wins.
            /// </summary>
            public bool IsRecyclable
            {
                get => _recyclable;
                set => _recyclable = value;
            }

            public override string ToString() => GetType().Name + "{position=" + Position + " id=" + ItemId + "}";
        }

        // ---- Layout managers ----

        [Register("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
        public abstract class LayoutManager : Java.Lang.Object
        {
            int _scrollPosition = NoPosition;

            protected LayoutManager()
            {
            }

            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            internal RecyclerView RecyclerView { get; set; }

            public virtual int ChildCount => RecyclerView?.ChildCount ?? 0;

            public virtual int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;

            public virtual View GetChildAt(int index) => RecyclerView?.GetChildAt(index);

            public virtual int GetPosition(View view) => RecyclerView?.GetChildLayoutPosition(view) ?? NoPosition;

            public virtual View FindViewByPosition(int position) => RecyclerView?.FindViewHolderForAdapterPosition(position)?.ItemView;

            public virtual bool CanScrollHorizontally() => false;

            public virtual bool CanScrollVertically() => false;

            public virtual void ScrollToPosition(int position) => _scrollPosition = position;

            internal int PendingScrollPosition => _scrollPosition;

            public virtual void SmoothScrollToPosition(RecyclerView recyclerView, State state, int position) => ScrollToPosition(position);

            public abstract LayoutParams GenerateDefaultLayoutParams();

            public virtual int Width => RecyclerView?.Width ?? 0;
            public virtual int Height => RecyclerView?.Height ?? 0;
            public virtual int PaddingLeft => RecyclerView?.PaddingLeft ?? 0;
            public virtual int PaddingRight => RecyclerView?.PaddingRight ?? 0;
            public virtual int PaddingTop => RecyclerView?.PaddingTop ?? 0;
            public virtual int PaddingBottom => RecyclerView?.PaddingBottom ?? 0;

            /// <summary>
            /// The real methods add the item decoration insets to the child's bounds and size;
            /// these return the bare bounds, so decorations never change them.
            /// </summary>
            public virtual int GetDecoratedLeft(View child) => child.Left;
            public virtual int GetDecoratedTop(View child) => child.Top;
            public virtual int GetDecoratedRight(View child) => child.Right;
            public virtual int GetDecoratedBottom(View child) => child.Bottom;
            public virtual int GetDecoratedMeasuredWidth(View child) => child.MeasuredWidth;
            public virtual int GetDecoratedMeasuredHeight(View child) => child.MeasuredHeight;

            public virtual void RequestLayout() => RecyclerView?.RequestLayout();
        }

        [Register("androidx/recyclerview/widget/RecyclerView$Recycler", DoNotGenerateAcw = true)]
        public sealed class Recycler : Java.Lang.Object
        {
        }

        [Register("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
        public class State : Java.Lang.Object
        {
            public virtual int ItemCount { get; internal set; }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$LayoutParams", DoNotGenerateAcw = true)]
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

        [Register("androidx/recyclerview/widget/RecyclerView$RecycledViewPool", DoNotGenerateAcw = true)]
        public class RecycledViewPool : Java.Lang.Object
        {
            /// <summary>
            /// Empty here; the real pool throws away every scrapped holder it keeps.
            /// </summary>
            public virtual void Clear()
            {
            }
        }

        // ---- Decorations, listeners, animators ----

        [Register("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration()
            {
            }

            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
            {
                outRect.Set(0, 0, 0, 0);
            }

            public virtual void OnDraw(Canvas c, RecyclerView parent, State state)
            {
            }

            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state)
            {
            }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener()
            {
            }

            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }

            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
            }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$OnFlingListener", DoNotGenerateAcw = true)]
        public abstract class OnFlingListener : Java.Lang.Object
        {
            public abstract bool OnFling(int velocityX, int velocityY);
        }

        [Register("androidx/recyclerview/widget/RecyclerView$OnItemTouchListener", "", "AndroidX.RecyclerView.Widget.RecyclerView/IOnItemTouchListenerInvoker")]
        public interface IOnItemTouchListener : IJavaObject, IDisposable
        {
            bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e);
            void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept);
            void OnTouchEvent(RecyclerView rv, MotionEvent e);
        }

        [Register("androidx/recyclerview/widget/RecyclerView$SimpleOnItemTouchListener", DoNotGenerateAcw = true)]
        public class SimpleOnItemTouchListener : Java.Lang.Object, IOnItemTouchListener
        {
            public virtual bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e) => false;

            public virtual void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
            {
            }

            public virtual void OnTouchEvent(RecyclerView rv, MotionEvent e)
            {
            }
        }

        [Register("androidx/recyclerview/widget/RecyclerView$ItemAnimator", DoNotGenerateAcw = true)]
        public abstract class ItemAnimator : Java.Lang.Object
        {
        }
    }

    [Register("androidx/recyclerview/widget/SimpleItemAnimator", DoNotGenerateAcw = true)]
    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
    }

    [Register("androidx/recyclerview/widget/DefaultItemAnimator", DoNotGenerateAcw = true)]
    public class DefaultItemAnimator : SimpleItemAnimator
    {
    }

    // A linear layout manager reports positions from the laid out rows: all rows count as visible.
    [Register("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        /// <summary>
        /// The real constructor reads orientation, reverse layout and stack-from-end from the
        /// attributes; this one ignores them and builds a vertical, unreversed manager.
        /// </summary>
        public LinearLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int Orientation { get; set; }
        public virtual bool ReverseLayout { get; set; }
        public virtual bool SmoothScrollbarEnabled { get; set; } = true;

        public override bool CanScrollHorizontally() => Orientation == Horizontal;

        public override bool CanScrollVertically() => Orientation == Vertical;

        public virtual int FindFirstVisibleItemPosition() => ItemCount == 0 || RecyclerView == null || RecyclerView.BoundHolders.Count == 0 ? RecyclerView.NoPosition : RecyclerView.BoundHolders[0].AdapterPosition;

        /// <summary>
        /// On Android a row that is only partly on screen counts as visible but not as completely
        /// visible; here both calls give the same position.
        /// </summary>
        public virtual int FindFirstCompletelyVisibleItemPosition() => FindFirstVisibleItemPosition();

        public virtual int FindLastVisibleItemPosition() => ItemCount == 0 || RecyclerView == null || RecyclerView.BoundHolders.Count == 0 ? RecyclerView.NoPosition : RecyclerView.BoundHolders[RecyclerView.BoundHolders.Count - 1].AdapterPosition;

        public virtual int FindLastCompletelyVisibleItemPosition() => FindLastVisibleItemPosition();

        /// <summary>
        /// The real method places the row the given offset away from the start edge; the offset is
        /// ignored here.
        /// </summary>
        public virtual void ScrollToPositionWithOffset(int position, int offset) => ScrollToPosition(position);

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }
    }

    [Register("androidx/recyclerview/widget/GridLayoutManager", DoNotGenerateAcw = true)]
    public class GridLayoutManager : LinearLayoutManager
    {
        SpanSizeLookup _spanSizeLookup = new DefaultSpanSizeLookup();

        public GridLayoutManager(Context context, int spanCount) : base(context)
        {
            SpanCount = spanCount;
        }

        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout)
        {
            SpanCount = spanCount;
        }

        /// <summary>
        /// The real constructor reads the span count from the attributes; this stub always uses one
        /// span.
        /// </summary>
        public GridLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            SpanCount = 1;
        }

        protected GridLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int SpanCount { get; set; }

        [Register("androidx/recyclerview/widget/GridLayoutManager$SpanSizeLookup", DoNotGenerateAcw = true)]
        public abstract class SpanSizeLookup : Java.Lang.Object
        {
            public abstract int GetSpanSize(int position);
        }

        [Register("androidx/recyclerview/widget/GridLayoutManager$DefaultSpanSizeLookup", DoNotGenerateAcw = true)]
        public sealed class DefaultSpanSizeLookup : SpanSizeLookup
        {
            public override int GetSpanSize(int position) => 1;
        }
    }

    [Register("androidx/recyclerview/widget/StaggeredGridLayoutManager", DoNotGenerateAcw = true)]
    public class StaggeredGridLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public StaggeredGridLayoutManager(int spanCount, int orientation)
        {
            SpanCount = spanCount;
            Orientation = orientation;
        }

        public virtual int SpanCount { get; set; }
        public virtual int Orientation { get; set; }

        public override bool CanScrollHorizontally() => Orientation == Horizontal;

        public override bool CanScrollVertically() => Orientation == Vertical;

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }
    }

    [Register("androidx/recyclerview/widget/OrientationHelper", DoNotGenerateAcw = true)]
    public abstract class OrientationHelper : Java.Lang.Object
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        protected readonly RecyclerView.LayoutManager MLayoutManager;

        OrientationHelper(RecyclerView.LayoutManager layoutManager)
        {
            MLayoutManager = layoutManager;
        }

        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager layoutManager) => new HorizontalHelper(layoutManager);

        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager layoutManager) => new VerticalHelper(layoutManager);

        public abstract int GetDecoratedStart(View view);
        public abstract int GetDecoratedEnd(View view);
        public abstract int GetDecoratedMeasurement(View view);
        public abstract int StartAfterPadding { get; }
        public abstract int EndAfterPadding { get; }
        public abstract int End { get; }
        public abstract int TotalSpace { get; }

        sealed class HorizontalHelper : OrientationHelper
        {
            public HorizontalHelper(RecyclerView.LayoutManager lm) : base(lm)
            {
            }

            /// <summary>
            /// The real helper also subtracts the child's left margin from the start, adds the
            /// right margin to the end and adds both margins to the measurement; margins play no
            /// part here.
            /// </summary>
            public override int GetDecoratedStart(View view) => MLayoutManager.GetDecoratedLeft(view);
            public override int GetDecoratedEnd(View view) => MLayoutManager.GetDecoratedRight(view);
            public override int GetDecoratedMeasurement(View view) => MLayoutManager.GetDecoratedMeasuredWidth(view);
            public override int StartAfterPadding => MLayoutManager.PaddingLeft;
            public override int EndAfterPadding => MLayoutManager.Width - MLayoutManager.PaddingRight;
            public override int End => MLayoutManager.Width;
            public override int TotalSpace => MLayoutManager.Width - MLayoutManager.PaddingLeft - MLayoutManager.PaddingRight;
        }

        sealed class VerticalHelper : OrientationHelper
        {
            public VerticalHelper(RecyclerView.LayoutManager lm) : base(lm)
            {
            }

            /// <summary>
            /// As with the horizontal helper, the real one takes the top and bottom margins into
            /// account; these values ignore them.
            /// </summary>
            public override int GetDecoratedStart(View view) => MLayoutManager.GetDecoratedTop(view);
            public override int GetDecoratedEnd(View view) => MLayoutManager.GetDecoratedBottom(view);
            public override int GetDecoratedMeasurement(View view) => MLayoutManager.GetDecoratedMeasuredHeight(view);
            public override int StartAfterPadding => MLayoutManager.PaddingTop;
            public override int EndAfterPadding => MLayoutManager.Height - MLayoutManager.PaddingBottom;
            public override int End => MLayoutManager.Height;
            public override int TotalSpace => MLayoutManager.Height - MLayoutManager.PaddingTop - MLayoutManager.PaddingBottom;
        }
    }

    [Register("androidx/recyclerview/widget/DividerItemDecoration", DoNotGenerateAcw = true)]
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        /// <summary>
        /// The real decoration takes the list divider drawable from the theme, sets item offsets
        /// from its size and draws it; this stub sets no drawable, leaves offsets at zero and draws
        /// nothing.
        /// </summary>
        public DividerItemDecoration(Context context, int orientation)
        {
            Orientation = orientation;
        }

        public virtual int Orientation { get; set; }
        public virtual Android.Graphics.Drawables.Drawable Drawable { get; private set; }

        public virtual void SetDrawable(Android.Graphics.Drawables.Drawable drawable) => Drawable = drawable;
    }

    // Snapping moves nothing here; the helper keeps its RecyclerView.
    [Register("androidx/recyclerview/widget/SnapHelper", DoNotGenerateAcw = true)]
    public abstract class SnapHelper : RecyclerView.OnFlingListener
    {
        protected SnapHelper()
        {
        }

        internal RecyclerView AttachedTo { get; private set; }

        /// <summary>
        /// The real helper also adds a scroll listener and snaps the list once scrolling stops;
        /// here only the fling listener is set.
        /// </summary>
        public virtual void AttachToRecyclerView(RecyclerView recyclerView)
        {
            if (AttachedTo == recyclerView)
                return;
            if (AttachedTo != null)
                AttachedTo.SetOnFlingListener(null);
            AttachedTo = recyclerView;
            if (recyclerView != null)
            {
                if (recyclerView.GetOnFlingListener() != null)
                    throw new Java.Lang.IllegalStateException("An instance of OnFlingListener already set.");
                recyclerView.SetOnFlingListener(this);
            }
        }

        /// <summary>
        /// The real OnFling finds a target position and scrolls to it smoothly; this stub always
        /// reports that it did not handle the fling.
        /// </summary>
        public override bool OnFling(int velocityX, int velocityY) => false;

        public abstract int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView);

        public abstract View FindSnapView(RecyclerView.LayoutManager layoutManager);

        public abstract int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);
    }

    [Register("androidx/recyclerview/widget/LinearSnapHelper", DoNotGenerateAcw = true)]
    public class LinearSnapHelper : SnapHelper
    {
        public LinearSnapHelper()
        {
        }

        /// <summary>
        /// The real helper returns the distance from the target view's centre to the centre of the
        /// list; this stub always returns zero distances.
        /// </summary>
        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView) => new int[2];

        /// <summary>
        /// The real helper picks the child whose centre is nearest the centre of the list; this
        /// stub takes the first child whatever its place.
        /// </summary>
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager) => layoutManager?.ChildCount > 0 ? layoutManager.GetChildAt(0) : null;

        /// <summary>
        /// The real helper works out a target from the velocity; this stub never finds one.
        /// </summary>
        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => RecyclerView.NoPosition;
    }

    [Register("androidx/recyclerview/widget/ItemTouchHelper", DoNotGenerateAcw = true)]
    public class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int Up = 1;
        public const int Down = 2;
        public const int Left = 4;
        public const int Right = 8;
        public const int Start = 16;
        public const int End = 32;
        public const int ActionStateIdle = 0;
        public const int ActionStateSwipe = 1;
        public const int ActionStateDrag = 2;

        readonly Callback _callback;
        RecyclerView _recyclerView;

        public ItemTouchHelper(Callback callback)
        {
            _callback = callback;
        }

        /// <summary>
        /// The real helper also adds an item touch listener and a child attach listener, and these
        /// drive the callback's drag and swipe calls; here it only becomes a decoration, so the
        /// callback is never called.
        /// </summary>
        public virtual void AttachToRecyclerView(RecyclerView recyclerView)
        {
            if (_recyclerView == recyclerView)
                return;
            _recyclerView?.RemoveItemDecoration(this);
            _recyclerView = recyclerView;
            recyclerView?.AddItemDecoration(this);
        }

        [Register("androidx/recyclerview/widget/ItemTouchHelper$Callback", DoNotGenerateAcw = true)]
        public abstract class Callback : Java.Lang.Object
        {
            protected Callback()
            {
            }

            protected Callback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public static int MakeMovementFlags(int dragFlags, int swipeFlags)
            {
                return MakeFlag(ActionStateIdle, swipeFlags | dragFlags) | MakeFlag(ActionStateSwipe, swipeFlags) | MakeFlag(ActionStateDrag, dragFlags);
            }

            public static int MakeFlag(int actionState, int directions) => directions << (actionState * 8);

            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
            }

            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
            }

            public virtual void OnChildDrawOver(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
            {
            }
        }

        [Register("androidx/recyclerview/widget/ItemTouchHelper$SimpleCallback", DoNotGenerateAcw = true)]
        public abstract class SimpleCallback : Callback
        {
            int _dragDirs;
            int _swipeDirs;

            protected SimpleCallback(int dragDirs, int swipeDirs)
            {
                _dragDirs = dragDirs;
                _swipeDirs = swipeDirs;
            }

            protected SimpleCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual int GetDragDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => _dragDirs;

            public virtual int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => _swipeDirs;

            public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
                return MakeMovementFlags(GetDragDirs(recyclerView, viewHolder), GetSwipeDirs(recyclerView, viewHolder));
            }
        }
    }
}
