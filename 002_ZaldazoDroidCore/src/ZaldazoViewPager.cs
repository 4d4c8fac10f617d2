/*
 * A ViewPager subclass that blocks user swiping through its two touch overrides; each constructor
 * only forwards its arguments to the base.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace Zaldazo.Droid.Core
{
    public class ZaldazoViewPager : ViewPager
    {
        public ZaldazoViewPager(Context context)
            : base(context)
        {
        }

        public ZaldazoViewPager(IntPtr handle, JniHandleOwnership transfer)
          : base(handle, transfer)
        {
        }

        public ZaldazoViewPager(Context context, IAttributeSet set)
            : base(context, set)
        {
        }

        /// <summary>
        /// Consumes every touch without calling the base, so the pager's own drag handling never
        /// runs.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // Never allow swiping to switch between pages
            return true;
        }

        /// <summary>
        /// Not intercepting leaves touches to the child views, so page content still receives them.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // Never allow swiping to switch between pages
            return false;
        }
    }
}
