using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Gms.Maps;

namespace Zaldazo.Droid.Core
{

    //The Scrollable MapView class is used to display the MapView within the parent Scroll view (which is no others than the enclosing Scroll View(ScrollView having a ListView of your current ListView.
    public class ScrollableMapView : MapView
    {
        public ScrollableMapView(Context context)
            : base(context)
        {
            ;
        }

        public ScrollableMapView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            ;
        }
        public ScrollableMapView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            ;
        }

        public ScrollableMapView(Context context, GoogleMapOptions options)
            : base(context, options)
        {
            ;
        }

        protected ScrollableMapView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            ;
        }

        /// <summary>
        /// Every touch, including the first down event, asks all ancestors to stop intercepting.
        /// This way the enclosing scroll view does not take pan or zoom gestures away from the map.
        /// </summary>
        override
            public bool DispatchTouchEvent(MotionEvent e)
        {
            Parent.RequestDisallowInterceptTouchEvent(true);
            return base.DispatchTouchEvent(e);
        }
    }
}
