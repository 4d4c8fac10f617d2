// Stand-in for Android: Android.Views (View, ViewGroup, LayoutInflater, Window, menus, input events),
// with only the members the project calls. A view keeps its id, visibility, tag, state, listeners,
// event handlers, layout params and children; drawing, measuring and the window system do nothing.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum LayoutDirection
    {
        Ltr = 0,
        Rtl = 1,
        Inherit = 2,
        Locale = 3,
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6,
    }

    public enum TextDirection
    {
        Inherit = 0,
        FirstStrong = 1,
        AnyRtl = 2,
        Ltr = 3,
        Rtl = 4,
        Locale = 5,
    }

    public enum ViewFocusability
    {
        NotFocusable = 0,
        Focusable = 1,
        FocusableAuto = 16,
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum OverScrollMode
    {
        Always = 0,
        IfContentScrolls = 1,
        Never = 2,
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 131072,
        AfterDescendants = 262144,
        BlockDescendants = 393216,
    }

    public enum ImportantForAccessibility
    {
        Auto = 0,
        Yes = 1,
        No = 2,
        NoHideDescendants = 4,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
        LightNavigationBar = 16,
        LayoutStable = 256,
        LayoutHideNavigation = 512,
        LayoutFullscreen = 1024,
        Immersive = 2048,
        ImmersiveSticky = 4096,
        LightStatusBar = 8192,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        FillHorizontal = 7,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        FillVertical = 112,
        Center = 17,
        Fill = 119,
        ClipHorizontal = 8,
        ClipVertical = 128,
        RelativeLayoutDirection = 8388608,
        Start = 8388611,
        End = 8388613,
        RelativeHorizontalGravityMask = 8388615,
        HorizontalGravityMask = 7,
        VerticalGravityMask = 112,
    }

    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestLayout();
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public interface IViewManager : IJavaObject
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
        void UpdateViewLayout(View view, ViewGroup.LayoutParams @params);
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        // Event handlers and listeners are kept so that a tap or a typed key reaches them as on a phone.
        IOnClickListener _onClickListener;
        IOnLongClickListener _onLongClickListener;
        IOnTouchListener _onTouchListener;
        IOnFocusChangeListener _onFocusChangeListener;
        IOnKeyListener _onKeyListener;
        readonly List<IOnAttachStateChangeListener> _attachStateListeners = new List<IOnAttachStateChangeListener>();
        readonly Dictionary<int, Java.Lang.Object> _keyedTags = new Dictionary<int, Java.Lang.Object>();
        Context _context;
        ViewGroup.LayoutParams _layoutParameters;
        ViewStates _visibility = ViewStates.Visible;
        ViewTreeObserver _viewTreeObserver;
        ViewPropertyAnimator _animator;
        bool _enabled = true;
        bool _focused;

        public View(Context context)
        {
            _context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context => _context;

        public virtual int Id { get; set; } = NoId;

        public virtual Java.Lang.Object Tag { get; set; }

        public virtual Java.Lang.Object GetTag(int key)
        {
            return _keyedTags.TryGetValue(key, out var value) ? value : null;
        }

        public virtual void SetTag(int key, Java.Lang.Object tag)
        {
            _keyedTags[key] = tag;
        }

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set => _visibility = value;
        }

        public virtual bool Enabled
        {
            get => _enabled;
            set => _enabled = value;
        }

        public virtual bool Selected { get; set; }
        public virtual bool Clickable { get; set; }
        public virtual bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool KeepScreenOn { get; set; }
        public virtual bool ClipToOutline { get; set; }
        public virtual OverScrollMode OverScrollMode { get; set; }
        public virtual ImportantForAccessibility ImportantForAccessibility { get; set; }
        public virtual string ContentDescription { get; set; }
        public virtual Java.Lang.ICharSequence ContentDescriptionFormatted { get; set; }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get => _layoutParameters;
            set => _layoutParameters = value;
        }

        public virtual LayoutDirection LayoutDirection { get; set; } = LayoutDirection.Ltr;
        public virtual TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;
        public virtual TextDirection TextDirection { get; set; } = TextDirection.FirstStrong;
        public virtual StatusBarVisibility SystemUiVisibility { get; set; }

        public virtual float Alpha { get; set; } = 1f;
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        public virtual float TranslationZ { get; set; }
        public virtual float Rotation { get; set; }
        public virtual float RotationX { get; set; }
        public virtual float RotationY { get; set; }
        public virtual float ScaleX { get; set; } = 1f;
        public virtual float ScaleY { get; set; } = 1f;
        public virtual float Elevation { get; set; }

        public virtual int Left { get; set; }
        public virtual int Top { get; set; }
        public virtual int Right { get; set; }
        public virtual int Bottom { get; set; }
        public virtual int Width => Right - Left;
        public virtual int Height => Bottom - Top;
        public virtual int MeasuredWidth { get; private set; }
        public virtual int MeasuredHeight { get; private set; }
        public virtual int MinimumWidth { get; private set; }
        public virtual int MinimumHeight { get; private set; }
        public virtual int ScrollX { get; set; }
        public virtual int ScrollY { get; set; }

        public virtual float GetX() => Left + TranslationX;
        public virtual float GetY() => Top + TranslationY;
        public virtual void SetX(float x) => TranslationX = x - Left;
        public virtual void SetY(float y) => TranslationY = y - Top;
        public float X { get => GetX(); set => SetX(value); }
        public float Y { get => GetY(); set => SetY(value); }

        public virtual int PaddingLeft { get; private set; }
        public virtual int PaddingTop { get; private set; }
        public virtual int PaddingRight { get; private set; }
        public virtual int PaddingBottom { get; private set; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public virtual void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;

        public virtual Drawable Background { get; set; }
        public virtual Android.Content.Res.ColorStateList BackgroundTintList { get; set; }

        public virtual void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public virtual void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : new ResourceDrawable(resid);
        }

        public virtual void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        public IViewParent Parent { get; internal set; }

        public virtual View RootView
        {
            get
            {
                // Same as Android: climbs Parent links while they are views and returns the
                // topmost one.
                View view = this;
                while (view.Parent is View parent)
                    view = parent;
                return view;
            }
        }

        public virtual Android.Content.Res.Resources Resources => _context?.Resources;

        /// <summary>
        /// Each read gives a new handler on the main looper, whether or not the view is attached.
        /// In Android this is null until the view is attached to a window.
        /// </summary>
        public virtual Handler Handler => new Handler(Looper.MainLooper);

        /// <summary>
        /// Always null here. In Android the token is set while the view is attached to a window.
        /// </summary>
        public virtual IBinder WindowToken => null;

        public virtual bool IsShown
        {
            get
            {
                View view = this;
                // A visible view with no parent counts as shown here. Android's isShown returns
                // false for a view that is not attached to a window.
                while (view != null)
                {
                    if (view.Visibility != ViewStates.Visible)
                        return false;
                    view = view.Parent as View;
                }
                return true;
            }
        }

        public virtual bool IsFocused => _focused;
        /// <summary>
        /// Only this view's own focus counts here, so a group whose child has focus answers false.
        /// In Android hasFocus is also true when any descendant holds focus.
        /// </summary>
        public virtual bool HasFocus => _focused;

        public virtual ViewTreeObserver ViewTreeObserver => _viewTreeObserver ??= new ViewTreeObserver();

        // Looks this view up, then its children; a group searches its subtree in child order.
        public View FindViewById(int id)
        {
            if (id == NoId)
                return null;
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewById(id) as T;
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        internal virtual View FindViewWithTagTraversal(Java.Lang.Object tag)
        {
            return tag.Equals(Tag) ? this : null;
        }

        // Click: Xamarin's Click event and SetOnClickListener; PerformClick/CallOnClick fire them as a tap would.
        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
        public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        public virtual void SetOnClickListener(IOnClickListener l)
        {
            _onClickListener = l;
            if (l != null)
                Clickable = true;
        }

        public virtual void SetOnLongClickListener(IOnLongClickListener l)
        {
            _onLongClickListener = l;
            if (l != null)
                LongClickable = true;
        }

        public virtual void SetOnTouchListener(IOnTouchListener l) => _onTouchListener = l;
        public virtual void SetOnKeyListener(IOnKeyListener l) => _onKeyListener = l;

        public virtual IOnFocusChangeListener OnFocusChangeListener
        {
            get => _onFocusChangeListener;
            set => _onFocusChangeListener = value;
        }

        public virtual bool HasOnClickListeners => _onClickListener != null || Click != null;

        public virtual bool PerformClick()
        {
            bool handled = false;
            if (_onClickListener != null)
            {
                _onClickListener.OnClick(this);
                handled = true;
            }
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool CallOnClick() => PerformClick();

        // A touch goes to the touch listener and Touch handlers first, then to OnTouchEvent.
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            // The touch listener runs even when the view is disabled. Android calls it only for an
            // enabled view.
            if (_onTouchListener != null && _onTouchListener.OnTouch(this, e))
                return true;
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // A lone Up performs the click here, with no Down first. The result is whether a
            // listener ran, so a clickable view with no listener gives false and a long-clickable
            // view that is not clickable gives false. Android needs the pressed state from a Down,
            // and returns true for any clickable or long-clickable view.
            if (e != null && e.Action == MotionEventActions.Up && Enabled && (Clickable || HasOnClickListeners))
                return PerformClick();
            return Clickable;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) => false;

        public virtual bool RequestFocus()
        {
            // Focus is granted whether or not the view is focusable or visible, and no other view
            // loses focus. Android refuses focus to such views, returns false for them, and keeps
            // a single focused view per window.
            if (!_focused)
                ChangeFocus(true);
            return true;
        }

        public virtual bool RequestFocus(FocusSearchDirection direction) => RequestFocus();

        public virtual void ClearFocus()
        {
            if (_focused)
                ChangeFocus(false);
        }

        void ChangeFocus(bool hasFocus)
        {
            _focused = hasFocus;
            OnFocusChanged(hasFocus, FocusSearchDirection.Forward, null);
            _onFocusChangeListener?.OnFocusChange(this, hasFocus);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
        }

        internal void DispatchAttached()
        {
            OnAttachedToWindow();
            foreach (var l in _attachStateListeners.ToArray())
                l.OnViewAttachedToWindow(this);
            ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this));
        }

        internal void DispatchDetached()
        {
            OnDetachedFromWindow();
            foreach (var l in _attachStateListeners.ToArray())
                l.OnViewDetachedFromWindow(this);
            ViewDetachedFromWindow?.Invoke(this, new ViewDetachedFromWindowEventArgs(this));
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        // Posted work goes to the main looper's handler, which runs it.
        public virtual bool Post(Action action) => Handler.Post(action);
        public virtual bool Post(Java.Lang.IRunnable action) => Handler.Post(action);
        public virtual bool PostDelayed(Action action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        public virtual bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        /// <summary>
        /// Nothing posted earlier is removed; the work still runs. Android drops the pending
        /// callback.
        /// </summary>
        public virtual bool RemoveCallbacks(Action action) => true;
        public virtual bool RemoveCallbacks(Java.Lang.IRunnable action) => true;

        public virtual ViewPropertyAnimator Animate() => _animator ??= new ViewPropertyAnimator(this);

        public virtual Android.Views.Animations.Animation Animation { get; set; }

        public virtual void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            // The animation reports start and end at once and never changes the view. Android
            // starts it on the next draw and runs it over its duration.
            animation?.RunInstantly();
        }

        public virtual void Invalidate()
        {
        }

        public virtual void ComputeScroll()
        {
        }

        public virtual void RefreshDrawableState()
        {
        }

        // setFocusable(int): focusable, not focusable, or auto (focusable when clickable).
        public virtual void SetFocusable(ViewFocusability focusable)
        {
            // The choice is fixed at this call from the current Clickable. In Android auto
            // focusability follows clickability whenever it is queried.
            Focusable = focusable == ViewFocusability.Focusable || (focusable == ViewFocusability.FocusableAuto && Clickable);
        }

        /// <summary>
        /// No layout pass is ever scheduled here; Layout runs only when code calls it.
        /// </summary>
        public virtual void RequestLayout()
        {
        }

        public virtual void BringToFront()
        {
            if (Parent is ViewGroup group)
                group.BringChildToFront(this);
        }

        public virtual void GetLocationOnScreen(int[] outLocation)
        {
            GetLocationInWindow(outLocation);
        }

        public virtual void GetLocationInWindow(int[] outLocation)
        {
            int x = 0, y = 0;
            // Only Left and Top of each view up the chain are summed. Android also takes off
            // parents' scroll offsets and applies translation, scale and rotation, so a translated
            // view reports a different place there.
            for (View v = this; v != null; v = v.Parent as View)
            {
                x += v.Left;
                y += v.Top;
            }
            outLocation[0] = x;
            outLocation[1] = y;
        }

        public virtual bool GetGlobalVisibleRect(Rect r)
        {
            int[] location = new int[2];
            GetLocationInWindow(location);
            // The rectangle is not clipped to any parent, and the result is IsShown. Android clips
            // to each parent and returns false when nothing of the view is visible.
            r.Set(location[0], location[1], location[0] + Width, location[1] + Height);
            return IsShown;
        }

        // The visible frame of the window: the root view's bounds (no system bars or keyboard here).
        public virtual void GetWindowVisibleDisplayFrame(Rect outRect)
        {
            var root = RootView;
            outRect.Set(0, 0, root.Width, root.Height);
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The size part of each spec is used whatever its mode. Android's default onMeasure
            // uses the suggested minimum size for an Unspecified spec.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            int oldL = Left, oldT = Top, oldR = Right, oldB = Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            // OnLayout runs before OnSizeChanged here. Android calls onSizeChanged while setting
            // the frame, before onLayout.
            OnLayout(changed, l, t, r, b);
            if (changed)
            {
                // This fires whenever any edge moves, even when width and height stay the same.
                // Android calls onSizeChanged only when the size changes.
                OnSizeChanged(r - l, b - t, oldR - oldL, oldB - oldT);
                LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b, oldL, oldT, oldR, oldB));
            }
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual void Draw(Canvas canvas)
        {
            OnDraw(canvas);
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        public virtual void ScrollTo(int x, int y)
        {
            int oldX = ScrollX, oldY = ScrollY;
            ScrollX = x;
            ScrollY = y;
            if (oldX != x || oldY != y)
            {
                OnScrollChanged(x, y, oldX, oldY);
                ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, x, y, oldX, oldY));
            }
        }

        public virtual void ScrollBy(int x, int y) => ScrollTo(ScrollX + x, ScrollY + y);

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
        }

        public virtual bool CanScrollVertically(int direction) => false;
        public virtual bool CanScrollHorizontally(int direction) => false;

        public virtual void SetOnScrollChangeListener(IOnScrollChangeListener l)
        {
            // Each call adds one more handler and never replaces the earlier ones, so all earlier
            // listeners keep firing; a null listener throws on the next scroll. In Android a new
            // listener replaces the old one.
            ScrollChange += (s, e) => l.OnScrollChange(e.V, e.ScrollX, e.ScrollY, e.OldScrollX, e.OldScrollY);
        }

        public virtual void AnnounceForAccessibility(Java.Lang.ICharSequence text)
        {
        }

        public void AnnounceForAccessibility(string text)
        {
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        public static int GenerateViewId()
        {
            // The first id here is 0x00100001. Android starts at 1 and wraps before reaching
            // 0x01000000.
            return System.Threading.Interlocked.Increment(ref _nextGeneratedId);
        }

        static int _nextGeneratedId = 0x00100000;

        public static class MeasureSpec
        {
            const int ModeMask = 0x3 << 30;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & ~ModeMask) | ((int)mode & ModeMask);
            }

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }

        [Register("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
        public interface IOnClickListener : IJavaObject, IDisposable
        {
            void OnClick(View v);
        }

        [Register("android/view/View$OnLongClickListener", "", "Android.Views.View/IOnLongClickListenerInvoker")]
        public interface IOnLongClickListener : IJavaObject, IDisposable
        {
            bool OnLongClick(View v);
        }

        [Register("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
        public interface IOnTouchListener : IJavaObject, IDisposable
        {
            bool OnTouch(View v, MotionEvent e);
        }

        [Register("android/view/View$OnFocusChangeListener", "", "Android.Views.View/IOnFocusChangeListenerInvoker")]
        public interface IOnFocusChangeListener : IJavaObject, IDisposable
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        [Register("android/view/View$OnKeyListener", "", "Android.Views.View/IOnKeyListenerInvoker")]
        public interface IOnKeyListener : IJavaObject, IDisposable
        {
            bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
        }

        [Register("android/view/View$OnAttachStateChangeListener", "", "Android.Views.View/IOnAttachStateChangeListenerInvoker")]
        public interface IOnAttachStateChangeListener : IJavaObject, IDisposable
        {
            void OnViewAttachedToWindow(View attachedView);
            void OnViewDetachedFromWindow(View detachedView);
        }

        [Register("android/view/View$OnScrollChangeListener", "", "Android.Views.View/IOnScrollChangeListenerInvoker")]
        public interface IOnScrollChangeListener : IJavaObject, IDisposable
        {
            void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView)
            {
                AttachedView = attachedView;
            }

            public View AttachedView { get; }
        }

        public class ViewDetachedFromWindowEventArgs : EventArgs
        {
            public ViewDetachedFromWindowEventArgs(View detachedView)
            {
                DetachedView = detachedView;
            }

            public View DetachedView { get; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
                OldLeft = oldLeft;
                OldTop = oldTop;
                OldRight = oldRight;
                OldBottom = oldBottom;
            }

            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
            public int OldLeft { get; }
            public int OldTop { get; }
            public int OldRight { get; }
            public int OldBottom { get; }
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                V = v;
                ScrollX = scrollX;
                ScrollY = scrollY;
                OldScrollX = oldScrollX;
                OldScrollY = oldScrollY;
            }

            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
    }

    // A group keeps its children in order; FindViewById searches them depth first.
    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View, IViewParent, IViewManager
    {
        readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int ChildCount => _children.Count;

        public virtual View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public virtual int IndexOfChild(View child) => _children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            AddView(child, index, child?.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, int width, int height)
        {
            var lp = GenerateDefaultLayoutParams();
            lp.Width = width;
            lp.Height = height;
            AddView(child, -1, lp);
        }

        public virtual void AddView(View child, ViewGroup.LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            if (child == null)
                throw new ArgumentException("Cannot add a null child view to a ViewGroup");
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (@params != null)
                child.LayoutParameters = @params;
            // An index past the end appends here. Android throws IndexOutOfBoundsException for it.
            if (index < 0 || index > _children.Count)
                _children.Add(child);
            else
                _children.Insert(index, child);
            child.Parent = this;
            OnViewAdded(child);
            // Attach is dispatched on every add, whether or not this group is attached itself, and
            // it does not reach the child's own descendants. Android dispatches it only when the
            // parent is attached to a window, and then through the child's whole subtree.
            child.DispatchAttached();
        }

        protected virtual bool AddViewInLayout(View child, int index, ViewGroup.LayoutParams @params)
        {
            AddView(child, index, @params);
            return true;
        }

        public virtual void RemoveView(View view)
        {
            int index = _children.IndexOf(view);
            if (index >= 0)
                RemoveViewAt(index);
        }

        public virtual void RemoveViewAt(int index)
        {
            var child = _children[index];
            _children.RemoveAt(index);
            child.Parent = null;
            OnViewRemoved(child);
            // As with adding, detach reaches only this child, even when the group was never
            // attached.
            child.DispatchDetached();
        }

        public virtual void RemoveAllViews()
        {
            while (_children.Count > 0)
                RemoveViewAt(_children.Count - 1);
        }

        public virtual void UpdateViewLayout(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
        }

        public virtual void BringChildToFront(View child)
        {
            if (_children.Remove(child))
                _children.Add(child);
        }

        public virtual void OnViewAdded(View child)
        {
        }

        public virtual void OnViewRemoved(View child)
        {
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override View FindViewWithTagTraversal(Java.Lang.Object tag)
        {
            if (tag.Equals(Tag))
                return this;
            foreach (var child in _children)
            {
                var found = child.FindViewWithTagTraversal(tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected virtual ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new ViewGroup.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>
        /// Children never see the event and OnInterceptTouchEvent is never asked. Android routes a
        /// touch to the child under it first.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e) => base.DispatchTouchEvent(e);

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
        }

        public virtual bool ClipToPadding { get; set; } = true;
        public virtual DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;
        public virtual View FocusedChild
        {
            get
            {
                foreach (var child in _children)
                    if (child.HasFocus)
                        return child;
                return null;
            }
        }

        IViewParent IViewParent.Parent => Parent;

        protected void MeasureChildren(int widthMeasureSpec, int heightMeasureSpec)
        {
            foreach (var child in _children)
                child.Measure(widthMeasureSpec, heightMeasureSpec);
        }

        [Register("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            /// <summary>
            /// Width and Height stay 0 because the attributes are not read. Android reads the
            /// layout width and height from the attributes and throws when they are missing.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
            {
                Width = source.Width;
                Height = source.Height;
            }

            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public int Width { get; set; }
            public int Height { get; set; }
            public Android.Views.Animations.LayoutAnimationController.AnimationParameters LayoutAnimationParameters { get; set; }
        }

        [Register("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public class MarginLayoutParams : ViewGroup.LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m)
                    SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }

            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
            }

            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            /// <summary>
            /// Start and end always map to left and right here, whatever the layout direction.
            /// Android keeps them apart and resolves them to right and left for right-to-left
            /// layouts.
            /// </summary>
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int LayoutDirection { get; set; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }

            public virtual void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    // Builds a view tree from a layout resource. No XML inflater exists here: the host (the launcher, or the
    // generated resources of a part) sets Resolver to build the tree for a layout id; without one, an empty
    // FrameLayout stands for the layout.
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        /// <summary>Builds the view tree for (context, layout id, root); null means no layout is known for the id.</summary>
        public static Func<Context, int, ViewGroup, View> Resolver { get; set; }

        readonly Context _context;

        protected LayoutInflater(Context context)
        {
            _context = context;
        }

        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context Context => _context;

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public virtual View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var context = _context ?? root?.Context;
            // When attachToRoot is false, the root does not supply layout params for the new view.
            // Android has the root generate layout params for it from the layout's attributes. A
            // layout id nothing knows gives an empty frame here, where Android throws
            // Resources.NotFoundException.
            View view = Resolver?.Invoke(context, resource, root) ?? new FrameLayout(context);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        public virtual IFactory Factory { get; set; }

        public interface IFactory : IJavaObject, IDisposable
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }

        public interface IFactory2 : IFactory
        {
            View OnCreateView(View parent, string name, Context context, IAttributeSet attrs);
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        HoverMove = 7,
        Scroll = 8,
        HoverEnter = 9,
        HoverExit = 10,
        Mask = 255,
        PointerIndexMask = 65280,
    }

    public enum MetaKeyStates
    {
        None = 0,
    }

    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : InputEvent
    {
        MotionEventActions _action;
        float _x, _y, _rawX, _rawY;

        MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y)
        {
            DownTime = downTime;
            EventTime = eventTime;
            _action = action;
            _x = _rawX = x;
            _y = _rawY = y;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent(downTime, eventTime, action, x, y);
        }

        public static MotionEvent Obtain(long downTime, long eventTime, int action, float x, float y, int metaState)
        {
            return new MotionEvent(downTime, eventTime, (MotionEventActions)action, x, y);
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return new MotionEvent(other.DownTime, other.EventTime, other._action, other._x, other._y) { _rawX = other._rawX, _rawY = other._rawY };
        }

        public MotionEventActions Action
        {
            get => _action;
            set => _action = value;
        }

        public MotionEventActions ActionMasked => _action & MotionEventActions.Mask;
        public long DownTime { get; }
        public override long EventTime { get; }
        public float RawX => _rawX;
        public float RawY => _rawY;
        public float GetX() => _x;
        public float GetY() => _y;
        /// <summary>
        /// The pointer index is ignored, and every index reads the single pointer. Android throws
        /// for an index it has no pointer for.
        /// </summary>
        public float GetX(int pointerIndex) => _x;
        public float GetY(int pointerIndex) => _y;
        public float X => _x;
        public float Y => _y;

        public void SetLocation(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public void Recycle()
        {
        }
    }

    [Register("android/view/InputEvent", DoNotGenerateAcw = true)]
    public abstract class InputEvent : Java.Lang.Object
    {
        protected InputEvent()
        {
        }

        protected InputEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract long EventTime { get; }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
        Multiple = 2,
    }

    public enum Keycode
    {
        Unknown = 0,
        SoftLeft = 1,
        SoftRight = 2,
        Home = 3,
        Back = 4,
        Call = 5,
        Endcall = 6,
        Num0 = 7,
        Num1 = 8,
        Num2 = 9,
        Num3 = 10,
        Num4 = 11,
        Num5 = 12,
        Num6 = 13,
        Num7 = 14,
        Num8 = 15,
        Num9 = 16,
        Star = 17,
        Pound = 18,
        DpadUp = 19,
        DpadDown = 20,
        DpadLeft = 21,
        DpadRight = 22,
        DpadCenter = 23,
        VolumeUp = 24,
        VolumeDown = 25,
        Power = 26,
        Camera = 27,
        Clear = 28,
        Tab = 61,
        Space = 62,
        Enter = 66,
        Del = 67,
        Menu = 82,
        Search = 84,
        Escape = 111,
        ForwardDel = 112,
        NumpadEnter = 160,
    }

    [Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
    public class KeyEvent : InputEvent
    {
        readonly long _eventTime;

        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
            _eventTime = System.Environment.TickCount64;
        }

        public KeyEvent(long downTime, long eventTime, KeyEventActions action, Keycode code, int repeat)
        {
            Action = action;
            KeyCode = code;
            DownTime = downTime;
            _eventTime = eventTime;
            RepeatCount = repeat;
        }

        protected KeyEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public long DownTime { get; }
        public override long EventTime => _eventTime;
        public int RepeatCount { get; }
    }

    [Register("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> _globalLayoutListeners = new List<IOnGlobalLayoutListener>();
        readonly List<IOnPreDrawListener> _preDrawListeners = new List<IOnPreDrawListener>();
        readonly List<IOnScrollChangedListener> _scrollChangedListeners = new List<IOnScrollChangedListener>();
        readonly List<IOnGlobalFocusChangeListener> _globalFocusChangeListeners = new List<IOnGlobalFocusChangeListener>();

        internal ViewTreeObserver()
        {
        }

        public bool IsAlive => true;

        public event EventHandler GlobalLayout;
        public event EventHandler<PreDrawEventArgs> PreDraw;

        /// <summary>
        /// Listeners and the GlobalLayout and PreDraw handlers are stored, but nothing here ever
        /// calls them. Android calls them around each layout and draw pass.
        /// </summary>
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener victim) => _globalLayoutListeners.Add(victim);
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener victim) => _globalLayoutListeners.Remove(victim);

        public class PreDrawEventArgs : EventArgs
        {
            public PreDrawEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        [Register("android/view/ViewTreeObserver$OnGlobalLayoutListener", "", "Android.Views.ViewTreeObserver/IOnGlobalLayoutListenerInvoker")]
        public interface IOnGlobalLayoutListener : IJavaObject, IDisposable
        {
            void OnGlobalLayout();
        }

        [Register("android/view/ViewTreeObserver$OnPreDrawListener", "", "Android.Views.ViewTreeObserver/IOnPreDrawListenerInvoker")]
        public interface IOnPreDrawListener : IJavaObject, IDisposable
        {
            bool OnPreDraw();
        }

        [Register("android/view/ViewTreeObserver$OnScrollChangedListener", "", "Android.Views.ViewTreeObserver/IOnScrollChangedListenerInvoker")]
        public interface IOnScrollChangedListener : IJavaObject, IDisposable
        {
            void OnScrollChanged();
        }

        [Register("android/view/ViewTreeObserver$OnGlobalFocusChangeListener", "", "Android.Views.ViewTreeObserver/IOnGlobalFocusChangeListenerInvoker")]
        public interface IOnGlobalFocusChangeListener : IJavaObject, IDisposable
        {
            void OnGlobalFocusChanged(View oldFocus, View newFocus);
        }
    }

    // Animations do not run here: Start applies the end values at once and then runs the end action.
    [Register("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        readonly List<Action<View>> _pending = new List<Action<View>>();
        Action _endAction;
        Action _startAction;
        Animator.IAnimatorListener _listener;
        ValueAnimator.IAnimatorUpdateListener _updateListener;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
        }

        public virtual long Duration { get; private set; } = 300;
        public virtual long StartDelay { get; private set; }
        public virtual ITimeInterpolator Interpolator { get; private set; }

        ViewPropertyAnimator Add(Action<View> change)
        {
            // Queued changes apply only when Start is called. Android starts a property animation
            // on its own at the next frame, without Start.
            _pending.Add(change);
            return this;
        }

        public virtual ViewPropertyAnimator Alpha(float value) => Add(v => v.Alpha = value);
        public virtual ViewPropertyAnimator TranslationX(float value) => Add(v => v.TranslationX = value);
        public virtual ViewPropertyAnimator TranslationY(float value) => Add(v => v.TranslationY = value);
        public virtual ViewPropertyAnimator TranslationZ(float value) => Add(v => v.TranslationZ = value);
        public virtual ViewPropertyAnimator X(float value) => Add(v => v.SetX(value));
        public virtual ViewPropertyAnimator Y(float value) => Add(v => v.SetY(value));
        public virtual ViewPropertyAnimator ScaleX(float value) => Add(v => v.ScaleX = value);
        public virtual ViewPropertyAnimator ScaleY(float value) => Add(v => v.ScaleY = value);
        public virtual ViewPropertyAnimator Rotation(float value) => Add(v => v.Rotation = value);
        public virtual ViewPropertyAnimator RotationX(float value) => Add(v => v.RotationX = value);
        public virtual ViewPropertyAnimator RotationY(float value) => Add(v => v.RotationY = value);

        public virtual ViewPropertyAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public virtual ViewPropertyAnimator SetStartDelay(long startDelay)
        {
            StartDelay = startDelay;
            return this;
        }

        public virtual ViewPropertyAnimator SetInterpolator(ITimeInterpolator interpolator)
        {
            Interpolator = interpolator;
            return this;
        }

        public virtual ViewPropertyAnimator SetListener(Animator.IAnimatorListener listener)
        {
            _listener = listener;
            return this;
        }

        public virtual ViewPropertyAnimator WithEndAction(Action action)
        {
            _endAction = action;
            return this;
        }

        public virtual ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable)
        {
            _endAction = runnable == null ? null : runnable.Run;
            return this;
        }

        public virtual void Start()
        {
            var changes = _pending.ToArray();
            var start = _startAction;
            var end = _endAction;
            var listener = _listener;
            _pending.Clear();
            _startAction = null;
            _endAction = null;
            start?.Invoke();
            // The listener gets null in place of an animator. Android passes the animator that is
            // running.
            listener?.OnAnimationStart(null);
            foreach (var change in changes)
                change(_view);
            listener?.OnAnimationEnd(null);
            end?.Invoke();
        }

        public virtual void Cancel()
        {
            _pending.Clear();
            _startAction = null;
            _endAction = null;
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        AllowLockWhileScreenOn = 1,
        DimBehind = 2,
        BlurBehind = 4,
        NotFocusable = 8,
        NotTouchable = 16,
        NotTouchModal = 32,
        TouchableWhenWaking = 64,
        KeepScreenOn = 128,
        LayoutInScreen = 256,
        LayoutNoLimits = 512,
        Fullscreen = 1024,
        ForceNotFullscreen = 2048,
        Dither = 4096,
        Secure = 8192,
        Scaled = 16384,
        IgnoreCheekPresses = 32768,
        LayoutInsetDecor = 65536,
        AltFocusableIm = 131072,
        WatchOutsideTouch = 262144,
        ShowWhenLocked = 524288,
        ShowWallpaper = 1048576,
        TurnScreenOn = 2097152,
        DismissKeyguard = 4194304,
        SplitTouch = 8388608,
        HardwareAccelerated = 16777216,
        LayoutInOverscan = 33554432,
        TranslucentStatus = 67108864,
        TranslucentNavigation = 134217728,
        LocalFocusMode = 268435456,
        LayoutAttachedInDecor = 1073741824,
        DrawsSystemBarBackgrounds = int.MinValue,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        MaskState = 15,
        AdjustUnspecified = 0,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
        MaskAdjust = 240,
        IsForwardNavigation = 256,
    }

    public enum WindowManagerTypes
    {
        Application = 2,
        ApplicationOverlay = 2038,
        SystemAlert = 2003,
        Phone = 2002,
        Toast = 2005,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        LeftIcon = 3,
        RightIcon = 4,
        IndeterminateProgress = 5,
        ContextMenu = 6,
        CustomTitle = 7,
        ActionBar = 8,
        ActionBarOverlay = 9,
        ActionModeOverlay = 10,
        ContentTransitions = 12,
    }

    [Register("android/view/WindowManager", "", "Android.Views.IWindowManagerInvoker")]
    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }

    // The window manager that Context.GetSystemService(WindowService) hands out: views added to it are kept.
    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        readonly List<View> _views = new List<View>();

        public Display DefaultDisplay { get; } = new Display();

        public void AddView(View view, ViewGroup.LayoutParams @params)
        {
            view.LayoutParameters = @params;
            // The view is stored but never attached: no attach callbacks run, and a second add of
            // the same view keeps two entries. Android attaches it and throws for a view that is
            // already added.
            _views.Add(view);
        }

        public void RemoveView(View view) => _views.Remove(view);

        public void UpdateViewLayout(View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }

        public WindowManagerLayoutParams(WindowManagerTypes type, WindowManagerFlags flags, Format format) : base(MatchParent, MatchParent)
        {
            Type = type;
            Flags = flags;
            Format = format;
        }

        public WindowManagerLayoutParams(int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Format format) : base(w, h)
        {
            Type = type;
            Flags = flags;
            Format = format;
        }

        public WindowManagerTypes Type { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public Format Format { get; set; }
        public GravityFlags Gravity { get; set; }
        public SoftInput SoftInputMode { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public float DimAmount { get; set; }
        public float Alpha { get; set; } = 1f;
        public int WindowAnimations { get; set; }
    }

    [Register("android/view/Display", DoNotGenerateAcw = true)]
    public sealed class Display : Java.Lang.Object
    {
        /// <summary>
        /// Width and Height are always 0 here, not the screen size.
        /// </summary>
        [Obsolete]
        public int Width => 0;

        [Obsolete]
        public int Height => 0;
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;

        /// <summary>
        /// Neither metrics call fills anything, so the caller's DisplayMetrics keeps its own
        /// values. A new one keeps the 1080x1920 defaults from its constructor. GetSize leaves the
        /// point unchanged the same way.
        /// </summary>
        public void GetMetrics(DisplayMetrics outMetrics)
        {
        }

        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
        }

        public void GetSize(Point outSize)
        {
        }
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    // A window holds the activity's (or dialog's) content view and its flags.
    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        public const int IdAndroidContent = 16908290;

        readonly Context _context;
        FrameLayout _decorView;
        readonly WindowManagerLayoutParams _attributes = new WindowManagerLayoutParams();

        public Window(Context context)
        {
            _context = context;
        }

        protected Window(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context => _context;

        public virtual View DecorView => _decorView ??= new FrameLayout(_context) { Id = IdAndroidContent };

        /// <summary>
        /// Always null here, even after a view took focus.
        /// </summary>
        public virtual View CurrentFocus => null;

        public virtual WindowManagerLayoutParams Attributes
        {
            get => _attributes;
            set
            {
                if (value == null)
                    return;
                // Only flags, gravity, size, soft input mode, dim amount and animations are
                // copied. Type, format, X, Y and alpha keep their earlier values.
                _attributes.Flags = value.Flags;
                _attributes.Gravity = value.Gravity;
                _attributes.Width = value.Width;
                _attributes.Height = value.Height;
                _attributes.SoftInputMode = value.SoftInputMode;
                _attributes.DimAmount = value.DimAmount;
                _attributes.WindowAnimations = value.WindowAnimations;
            }
        }

        public virtual void SetContentView(View view)
        {
            var decor = (FrameLayout)DecorView;
            decor.RemoveAllViews();
            if (view != null)
                decor.AddView(view);
        }

        public virtual void SetContentView(int layoutResID)
        {
            var decor = (FrameLayout)DecorView;
            decor.RemoveAllViews();
            LayoutInflater.From(_context).Inflate(layoutResID, decor, true);
        }

        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            ((FrameLayout)DecorView).AddView(view, @params);
        }

        public virtual View FindViewById(int id) => DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => DecorView.FindViewById<T>(id);

        public virtual void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            _attributes.Flags = (_attributes.Flags & ~mask) | (flags & mask);
        }

        public virtual void AddFlags(WindowManagerFlags flags) => SetFlags(flags, flags);

        public virtual void ClearFlags(WindowManagerFlags flags) => SetFlags(0, flags);

        public virtual void SetLayout(int width, int height)
        {
            _attributes.Width = width;
            _attributes.Height = height;
        }

        public virtual void SetGravity(GravityFlags gravity) => _attributes.Gravity = gravity;

        public virtual void SetWindowAnimations(int resId) => _attributes.WindowAnimations = resId;

        public virtual void SetBackgroundDrawable(Drawable drawable) => DecorView.Background = drawable;

        public virtual void SetStatusBarColor(Color color) => StatusBarColor = color;

        public virtual Color StatusBarColor { get; set; }

        public virtual Color NavigationBarColor { get; set; }

        public virtual void SetType(WindowManagerTypes type) => _attributes.Type = type;

        /// <summary>
        /// Always null here. In Android a window has its window manager once it is set up.
        /// </summary>
        public virtual IWindowManager WindowManager => null;
    }

    [Register("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
    public interface IMenuItem : IJavaObject, IDisposable
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        bool IsCheckable { get; }
        Drawable Icon { get; }
        View ActionView { get; }
        bool HasSubMenu { get; }
        ISubMenu SubMenu { get; }
        IMenuItem SetTitle(Java.Lang.ICharSequence title);
        IMenuItem SetTitle(int title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetActionView(View view);
        IMenuItem SetActionView(int resId);
        IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum);
        void SetShowAsAction(ShowAsAction actionEnum);
        IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener menuItemClickListener);
    }

    public static class IMenuItemExtensions
    {
        public static IMenuItem SetTitle(this IMenuItem self, string title)
        {
            return self.SetTitle(title == null ? null : new Java.Lang.String(title));
        }
    }

    [Register("android/view/MenuItem$OnMenuItemClickListener", "", "Android.Views.IMenuItemOnMenuItemClickListenerInvoker")]
    public interface IMenuItemOnMenuItemClickListener : IJavaObject, IDisposable
    {
        bool OnMenuItemClick(IMenuItem item);
    }

    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }

    [Register("android/view/Menu", "", "Android.Views.IMenuInvoker")]
    public interface IMenu : IJavaObject, IDisposable
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(Java.Lang.ICharSequence title);
        IMenuItem Add(int titleRes);
        IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
        void RemoveItem(int id);
        void Clear();
        bool HasVisibleItems { get; }
        void SetGroupVisible(int group, bool visible);
    }

    [Register("android/view/SubMenu", "", "Android.Views.ISubMenuInvoker")]
    public interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
    }

    /// <summary>A menu that keeps its items, used for options and popup menus.</summary>
    public class MenuStandIn : Java.Lang.Object, IMenu
    {
        readonly List<MenuItemStandIn> _items = new List<MenuItemStandIn>();

        public int Size() => _items.Count;
        /// <summary>
        /// Items keep the order they were added in, whatever their Order value. Android sorts menu
        /// items by order.
        /// </summary>
        public IMenuItem GetItem(int index) => _items[index];

        public IMenuItem FindItem(int id)
        {
            foreach (var item in _items)
            {
                if (item.ItemId == id)
                    return item;
                if (item.SubMenu?.FindItem(id) is IMenuItem found)
                    return found;
            }
            return null;
        }

        public IMenuItem Add(Java.Lang.ICharSequence title) => Add(0, 0, 0, title);
        public IMenuItem Add(int titleRes) => Add(0, 0, 0, titleRes);

        public IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title)
        {
            var item = new MenuItemStandIn(groupId, itemId, order, title);
            _items.Add(item);
            return item;
        }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            // The title resource is not read, so the item has no title.
            return Add(groupId, itemId, order, (Java.Lang.ICharSequence)null);
        }

        /// <summary>
        /// Every item with the id is removed. Android removes only the first match.
        /// </summary>
        public void RemoveItem(int id) => _items.RemoveAll(i => i.ItemId == id);
        public void Clear() => _items.Clear();

        public bool HasVisibleItems => _items.Exists(i => i.IsVisible);

        public void SetGroupVisible(int group, bool visible)
        {
            foreach (var item in _items)
                if (item.GroupId == group)
                    item.SetVisible(visible);
        }
    }

    public class MenuItemStandIn : Java.Lang.Object, IMenuItem
    {
        IMenuItemOnMenuItemClickListener _clickListener;

        public MenuItemStandIn(int groupId, int itemId, int order, Java.Lang.ICharSequence title)
        {
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public Java.Lang.ICharSequence TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public bool IsCheckable { get; private set; }
        public Drawable Icon { get; private set; }
        public View ActionView { get; private set; }
        public bool HasSubMenu => SubMenu != null;
        public ISubMenu SubMenu { get; set; }

        public IMenuItem SetTitle(Java.Lang.ICharSequence title)
        {
            TitleFormatted = title;
            return this;
        }

        /// <summary>
        /// The resource is not read and the title stays as it was. SetActionView with an id is
        /// ignored the same way.
        /// </summary>
        public IMenuItem SetTitle(int title) => this;

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetEnabled(bool enabled)
        {
            IsEnabled = enabled;
            return this;
        }

        public IMenuItem SetChecked(bool @checked)
        {
            IsChecked = @checked;
            return this;
        }

        public IMenuItem SetCheckable(bool checkable)
        {
            IsCheckable = checkable;
            return this;
        }

        public IMenuItem SetIcon(Drawable icon)
        {
            Icon = icon;
            return this;
        }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes == 0 ? null : new ResourceDrawable(iconRes);
            return this;
        }

        public IMenuItem SetActionView(View view)
        {
            ActionView = view;
            return this;
        }

        public IMenuItem SetActionView(int resId) => this;

        public IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum) => this;

        /// <summary>
        /// Show-as-action flags are ignored here, both in this call and in SetShowAsActionFlags.
        /// </summary>
        public void SetShowAsAction(ShowAsAction actionEnum)
        {
        }

        public IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener menuItemClickListener)
        {
            _clickListener = menuItemClickListener;
            return this;
        }

        /// <summary>Runs the item's own click listener, as a tap on the item does first.</summary>
        public bool InvokeClickListener() => _clickListener?.OnMenuItemClick(this) ?? false;
    }

    // Menu resources are not read; an inflated menu stays as the code fills it.
    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        /// <summary>Fills a menu from a menu resource id; set by the host, as LayoutInflater.Resolver.</summary>
        public static Action<Context, int, IMenu> Resolver { get; set; }

        readonly Context _context;

        public MenuInflater(Context context)
        {
            _context = context;
        }

        public virtual void Inflate(int menuRes, IMenu menu)
        {
            Resolver?.Invoke(_context, menuRes, menu);
        }
    }

    [Register("android/view/ViewConfiguration", DoNotGenerateAcw = true)]
    public class ViewConfiguration : Java.Lang.Object
    {
        public static ViewConfiguration Get(Context context) => new ViewConfiguration();

        /// <summary>
        /// A fixed 12 pixels for any context. Android scales its 12 dp edge slop by screen density,
        /// which is 36 pixels at density 3.
        /// </summary>
        public virtual int ScaledEdgeSlop => 12;
    }

    [Register("android/view/GestureDetector", DoNotGenerateAcw = true)]
    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener _listener;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            _listener = listener;
        }

        public GestureDetector(IOnGestureListener listener)
        {
            _listener = listener;
        }

        public virtual bool OnTouchEvent(MotionEvent ev)
        {
            if (ev == null || _listener == null)
                return false;
            // Only Down and Up are seen here. Any Up counts as a single tap, even after movement,
            // and no long press, scroll, fling or double tap is ever reported.
            if (ev.ActionMasked == MotionEventActions.Down)
                return _listener.OnDown(ev);
            if (ev.ActionMasked == MotionEventActions.Up)
                return _listener.OnSingleTapUp(ev);
            return false;
        }

        public interface IOnGestureListener : IJavaObject, IDisposable
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener : IJavaObject, IDisposable
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnDoubleTapEvent(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;

            public virtual void OnLongPress(MotionEvent e)
            {
            }

            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;

            public virtual void OnShowPress(MotionEvent e)
            {
            }

            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
            public virtual bool OnDoubleTapEvent(MotionEvent e) => false;
            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }
    }

    [Register("android/view/SurfaceView", DoNotGenerateAcw = true)]
    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context)
        {
        }

        public SurfaceView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SurfaceView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected SurfaceView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/view/ViewStub", DoNotGenerateAcw = true)]
    public sealed class ViewStub : View
    {
        public ViewStub(Context context) : base(context)
        {
            Visibility = ViewStates.Gone;
        }

        public ViewStub(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Visibility = ViewStates.Gone;
        }

        public int LayoutResource { get; set; }
        public int InflatedId { get; set; } = NoId;
        public LayoutInflater LayoutInflater { get; set; }

        // Inflates the layout and puts it in the stub's place in its parent.
        public View Inflate()
        {
            var parent = Parent as ViewGroup;
            if (parent == null)
                throw new Java.Lang.IllegalStateException("ViewStub must have a non-null ViewGroup viewParent");
            var inflater = LayoutInflater ?? LayoutInflater.From(Context);
            // A LayoutResource of 0 goes to the inflater here. Android's ViewStub throws
            // IllegalArgumentException when no valid layout resource is set.
            var view = inflater.Inflate(LayoutResource, parent, false);
            if (InflatedId != NoId)
                view.Id = InflatedId;
            int index = parent.IndexOfChild(this);
            parent.RemoveViewAt(index);
            parent.AddView(view, index, LayoutParameters ?? view.LayoutParameters);
            return view;
        }
    }
}

namespace Android.Views.Accessibility
{
    public enum EventTypes
    {
        ViewClicked = 1,
        ViewLongClicked = 2,
        ViewSelected = 4,
        ViewFocused = 8,
        ViewTextChanged = 16,
        WindowStateChanged = 32,
        Announcement = 16384,
    }

    [Register("android/view/accessibility/AccessibilityEvent", DoNotGenerateAcw = true)]
    public sealed class AccessibilityEvent : Java.Lang.Object
    {
        public EventTypes EventType { get; set; }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        Forced = 2,
        Implicit = 1,
    }

    [Flags]
    public enum ShowSoftInputFlags
    {
        None = 0,
        Implicit = 1,
        Forced = 2,
    }

    [Flags]
    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
        Previous = 7,
        ImeMaskAction = 255,
        ImeFlagNoExtractUi = 268435456,
        ImeFlagNoFullscreen = 33554432,
        ImeNull = 0,
    }

    // The soft keyboard does not exist here; the calls answer as if nothing needed to change.
    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager()
        {
        }

        public bool IsActive => false;
        public bool IsAcceptingText => false;

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags, ResultReceiver resultReceiver) => false;
        public bool ShowSoftInput(View view, ShowFlags flags) => false;
        public bool ShowSoftInput(View view, ShowSoftInputFlags flags) => false;
    }
}

namespace Android.Views.Animations
{
    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2,
    }

    [Register("android/view/animation/Interpolator", "", "Android.Views.Animations.IInterpolatorInvoker")]
    public interface IInterpolator : Android.Animation.ITimeInterpolator
    {
    }

    public abstract class BaseInterpolator : Java.Lang.Object, IInterpolator
    {
        public abstract float GetInterpolation(float input);
    }

    public class LinearInterpolator : BaseInterpolator
    {
        public LinearInterpolator()
        {
        }

        public LinearInterpolator(Context context, IAttributeSet attrs)
        {
        }

        public override float GetInterpolation(float input) => input;
    }

    public class DecelerateInterpolator : BaseInterpolator
    {
        readonly float _factor = 1f;

        public DecelerateInterpolator()
        {
        }

        public DecelerateInterpolator(float factor)
        {
            _factor = factor;
        }

        public override float GetInterpolation(float input) => 1f - (float)Math.Pow(1f - input, 2 * _factor);
    }

    // Animations do not run here: starting one reports start and end at once and leaves the view as it is.
    [Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public abstract class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        public const int Restart = 1;
        public const int Reverse = 2;

        IAnimationListener _listener;

        protected Animation()
        {
        }

        protected Animation(Context context, IAttributeSet attrs)
        {
        }

        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual long Duration { get; set; }
        public virtual int RepeatCount { get; set; }
        public virtual RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
        public virtual IInterpolator Interpolator { get; set; }
        public virtual bool HasStarted { get; private set; }
        public virtual bool HasEnded { get; private set; }

        /// <summary>
        /// The interpolator resource is not read, so Interpolator keeps its earlier value.
        /// </summary>
        public virtual void SetInterpolator(Context context, int resID)
        {
        }

        public void SetInterpolator(IInterpolator i) => Interpolator = i;

        public virtual void SetAnimationListener(IAnimationListener listener) => _listener = listener;

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        /// <summary>
        /// Start and Cancel do nothing here. Only View.StartAnimation reports progress, and it does
        /// so at once.
        /// </summary>
        public virtual void Start()
        {
        }

        public virtual void Cancel()
        {
        }

        public virtual void Reset()
        {
            HasStarted = false;
            HasEnded = false;
        }

        internal void RunInstantly()
        {
            HasStarted = true;
            _listener?.OnAnimationStart(this);
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            HasEnded = true;
            _listener?.OnAnimationEnd(this);
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }

        [Register("android/view/animation/Animation$AnimationListener", "", "Android.Views.Animations.Animation/IAnimationListenerInvoker")]
        public interface IAnimationListener : IJavaObject, IDisposable
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) => Animation = animation;
            public Animation Animation { get; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) => Animation = animation;
            public Animation Animation { get; }
        }

        public class AnimationRepeatEventArgs : EventArgs
        {
            public AnimationRepeatEventArgs(Animation animation) => Animation = animation;
            public Animation Animation { get; }
        }
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2,
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
            FromAlpha = fromAlpha;
            ToAlpha = toAlpha;
        }

        public AlphaAnimation(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal float FromAlpha { get; }
        internal float ToAlpha { get; }
    }

    [Register("android/view/animation/LayoutAnimationController", DoNotGenerateAcw = true)]
    public class LayoutAnimationController : Java.Lang.Object
    {
        public LayoutAnimationController(Animation animation)
        {
            Animation = animation;
        }

        public LayoutAnimationController(Animation animation, float delay)
        {
            Animation = animation;
            Delay = delay;
        }

        public virtual Animation Animation { get; set; }
        public virtual float Delay { get; set; }

        [Register("android/view/animation/LayoutAnimationController$AnimationParameters", DoNotGenerateAcw = true)]
        public class AnimationParameters : Java.Lang.Object
        {
            public int Count { get; set; }
            public int Index { get; set; }
        }
    }

    public class AnimationSet : Animation
    {
        readonly List<Animation> _animations = new List<Animation>();

        public AnimationSet(bool shareInterpolator)
        {
        }

        public virtual IList<Animation> Animations => _animations;
    }

    // Animation resources are not read here; a loaded animation is an empty set that ends at once.
    [Register("android/view/animation/AnimationUtils", DoNotGenerateAcw = true)]
    public class AnimationUtils : Java.Lang.Object
    {
        public static Animation LoadAnimation(Context context, int id) => new AnimationSet(true);
    }
}
