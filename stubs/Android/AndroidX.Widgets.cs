// Stand-in for Android: AndroidX container widgets — SwipeRefreshLayout, CardView, CoordinatorLayout and
// NestedScrollView (AndroidX.Core.Widget) — with only the members the project calls. They keep their
// children, refreshing state and listeners; scrolling and drawing do nothing.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    [Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
    public class SwipeRefreshLayout : ViewGroup
    {
        IOnRefreshListener _listener;

        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Setting Refreshing from code shows or hides the spinner only; it does not call the refresh listener.
        public virtual bool Refreshing { get; set; }

        /// <summary>
        /// This stub stores the listener but never calls it and never raises Refresh; Android's
        /// SwipeRefreshLayout calls OnRefresh when the user pulls down far enough.
        /// </summary>
        public virtual void SetOnRefreshListener(IOnRefreshListener listener) => _listener = listener;

        public event EventHandler Refresh;

        /// <summary>
        /// This stub ignores the colors and the size; Android's SwipeRefreshLayout applies them to
        /// the spinner.
        /// </summary>
        public virtual void SetColorSchemeColors(params int[] colors)
        {
        }

        public virtual void SetSize(int size)
        {
        }

        [Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout$OnRefreshListener", "", "AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout/IOnRefreshListenerInvoker")]
        public interface IOnRefreshListener : IJavaObject, IDisposable
        {
            void OnRefresh();
        }
    }
}

namespace AndroidX.CardView.Widget
{
    [Register("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context)
        {
        }

        public CardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual float Radius { get; set; }
        public virtual float CardElevation { get; set; }
        public virtual bool UseCompatPadding { get; set; }
        public virtual ColorStateList CardBackgroundColor { get; private set; }

        public virtual void SetCardBackgroundColor(Color color) => CardBackgroundColor = ColorStateList.ValueOf(color);

        public virtual void SetCardBackgroundColor(ColorStateList color) => CardBackgroundColor = color;
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    [Register("androidx/coordinatorlayout/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context)
        {
        }

        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CoordinatorLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CoordinatorLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        [Register("androidx/coordinatorlayout/widget/CoordinatorLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams p) : base(p)
            {
            }

            public LayoutParams(ViewGroup.MarginLayoutParams p) : base(p)
            {
            }

            public LayoutParams(LayoutParams p) : base((ViewGroup.MarginLayoutParams)p)
            {
                Behavior = p.Behavior;
                Gravity = p.Gravity;
            }

            public virtual Behavior Behavior { get; set; }
            public int Gravity { get; set; }
        }

        [Register("androidx/coordinatorlayout/widget/CoordinatorLayout$Behavior", DoNotGenerateAcw = true)]
        public abstract class Behavior : Java.Lang.Object
        {
            protected Behavior()
            {
            }

            protected Behavior(Context context, IAttributeSet attrs)
            {
            }

            protected Behavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public virtual bool OnInterceptTouchEvent(CoordinatorLayout parent, Java.Lang.Object child, MotionEvent ev) => false;

            public virtual bool OnTouchEvent(CoordinatorLayout parent, Java.Lang.Object child, MotionEvent ev) => false;
        }
    }
}

namespace AndroidX.Core.Widget
{
    [Register("androidx/core/widget/NestedScrollView", DoNotGenerateAcw = true)]
    public class NestedScrollView : FrameLayout
    {
        IOnScrollChangeListener _listener;

        public NestedScrollView(Context context) : base(context)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected NestedScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool FillViewport { get; set; }
        public virtual bool SmoothScrollingEnabled { get; set; } = true;

        public virtual void SetOnScrollChangeListener(IOnScrollChangeListener l) => _listener = l;

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            _listener?.OnScrollChange(this, l, t, oldl, oldt);
        }

        /// <summary>
        /// This jumps at once in this stub; Android's NestedScrollView animates the scroll.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);

        public void SmoothScrollBy(int dx, int dy) => ScrollBy(dx, dy);

        /// <summary>
        /// These three return true without scrolling in this stub; Android's NestedScrollView
        /// scrolls and returns whether it handled the move.
        /// </summary>
        public virtual bool FullScroll(FocusSearchDirection direction) => true;

        public virtual bool PageScroll(FocusSearchDirection direction) => true;

        public virtual bool ArrowScroll(FocusSearchDirection direction) => true;

        /// <summary>
        /// This stub never handles touch input, so no drag scrolls the view.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public override bool OnTouchEvent(MotionEvent e) => false;

        [Register("androidx/core/widget/NestedScrollView$OnScrollChangeListener", "", "AndroidX.Core.Widget.NestedScrollView/IOnScrollChangeListenerInvoker")]
        public interface IOnScrollChangeListener : IJavaObject, IDisposable
        {
            void OnScrollChange(NestedScrollView v, int scrollX, int scrollY, int oldScrollX, int oldScrollY);
        }
    }
}
