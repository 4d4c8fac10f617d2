/*
 * Stops a RecyclerView that is still settling from a fling as soon as a finger touches down, so
 * the new gesture starts from rest. It returns false and so never takes over the touch stream.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Lang;

namespace Zaldazo.Droid.Core
{

    class SingleScrollDirectionEnforcer : Java.Lang.Object, RecyclerView.IOnItemTouchListener
    {
        public bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down && rv.ScrollState == RecyclerView.ScrollStateSettling)
            {
                rv.StopScroll();
            }
            return false;
        }

        public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
        }

        public void OnTouchEvent(RecyclerView rv, MotionEvent e)
        {
        }
    }
}
