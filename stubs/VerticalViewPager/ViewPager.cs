// Stand-in for the vertical ViewPager binding (namespace Com.Ryanharter.Viewpager): a copy of the support
// ViewPager that can also page vertically. It keeps its adapter, current page and settings, and raises
// PageSelected when the current page changes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Java.Interop;

namespace Com.Ryanharter.Viewpager
{
    public class ViewPager : ViewGroup
    {
        public interface IPageTransformer : IJavaObject, IJavaPeerable
        {
            /// <summary>position is the page's offset from the centre page, -1 to 1 while visible.</summary>
            void TransformPage(View page, float position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int p0)
            {
                P0 = p0;
            }

            public int P0 { get; }
        }

        const int DefaultOffscreenPages = 1;

        PagerAdapter adapter;
        int currentItem;
        int offscreenPageLimit = DefaultOffscreenPages;
        IPageTransformer pageTransformer;
        bool reverseDrawingOrder;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        /// <summary>The pages' adapter; a new adapter starts again at page 0.</summary>
        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                currentItem = 0;
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set { SetCurrentItem(value, false); }
        }

        /// <summary>Pages kept alive on each side of the current one; values below 1 become 1.</summary>
        public int OffscreenPageLimit
        {
            get { return offscreenPageLimit; }
            set { offscreenPageLimit = value < DefaultOffscreenPages ? DefaultOffscreenPages : value; }
        }

        /// <summary>Moves to page item (clamped to the adapter's pages); a change raises PageSelected.</summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0)
                return;
            if (item < 0)
                item = 0;
            else if (item >= adapter.Count)
                item = adapter.Count - 1;
            if (item == currentItem)
                return;
            currentItem = item;
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
        {
            this.reverseDrawingOrder = reverseDrawingOrder;
            pageTransformer = transformer;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }
}
