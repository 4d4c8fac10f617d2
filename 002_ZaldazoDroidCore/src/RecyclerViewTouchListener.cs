/*
 * Passes every touch event a RecyclerView sees to a gesture detector without claiming it, so
 * gestures can be recognised while scrolling works as usual.
 */
using System;
using System.Runtime;
using Android.Views;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class RecyclerViewTouchListener : Java.Lang.Object, RecyclerView.IOnItemTouchListener
    {
        private GestureDetectorCompat gestureDetector;

        public RecyclerViewTouchListener(GestureDetectorCompat gestureDetector)
        {
            this.gestureDetector = gestureDetector;
        }

        /// <summary>
        /// Returning false leaves the event to the RecyclerView, so this listener's OnTouchEvent is
        /// not called.
        /// </summary>
        public bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent e)
        {
            gestureDetector.OnTouchEvent(e);
            return false;
        }

        public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {

        }

        public void OnTouchEvent(RecyclerView recyclerView, MotionEvent e)
        {

        }
    }
}
