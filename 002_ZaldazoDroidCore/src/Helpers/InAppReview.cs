/*
 * Requests a Google Play in-app review in two asynchronous steps. LaunchReview creates a review
 * manager for MainActivityBase.Activity and asks for a review flow. When that task succeeds, the
 * listener reads the ReviewInfo from it and launches the flow, attaching another listener to the
 * launch task. Unsuccessful tasks are ignored and exceptions are logged. The file also holds a
 * touch listener that hides the soft keyboard.
 */
using System;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Com.Google.Android.Play.Core.Review;
using Com.Google.Android.Play.Core.Review.Testing;
using Com.Google.Android.Play.Core.Tasks;
using Java.Lang;

namespace Zaldazo.Droid.Core.Helpers
{
    public static class InAppReview
    {
        /// <summary>
        /// The same listener class is attached to both the request task and the launch task. It
        /// carries the manager so the launch step can use it.
        /// </summary>
        class OnCompleteListener : Java.Lang.Object, IOnCompleteListener
        {
            IReviewManager _reviewManager;
            public void OnComplete(Task p0)
            {
                // A failed request ends quietly, without a retry or a log entry.
                if (!(p0.IsSuccessful))
                {
                    return;
                }
                try
                {
                    LaunchReview(p0);
                }
                catch (System.Exception e)
                {
                    Logger.LogException(e);
                }
            }

            private void LaunchReview(Task p0)
            {
                try
                {
                    // GetResult needs the Java class to convert the task's result. The review flow
                    // is launched only when this yields a non-null ReviewInfo.
                    ReviewInfo reviewinfo = (ReviewInfo)(p0.GetResult(Java.Lang.Class.FromType(typeof(ReviewInfo))));
                    if (reviewinfo != null)
                    {
                        // Launching requires an activity, which is taken from
                        // MainActivityBase.Activity at completion time.
                        ITask flow = _reviewManager.LaunchReviewFlow(MainActivityBase.Activity, reviewinfo);
                        // The chained listener routes into this method again. It launches only if
                        // the launch task's result also converts to a non-null ReviewInfo.
                        flow.AddOnCompleteListener(new OnCompleteListener(_reviewManager));
                    }
                }
                catch (System.Exception e)
                {
                    Logger.LogException(e);
                }
            }

            public OnCompleteListener(IReviewManager reviewManager)
            {
                _reviewManager = reviewManager;
            }
        }

        public static void LaunchReview()
        {
            try
            {
                IReviewManager _reviewManager;
                // A new manager is created on every call; nothing is cached between requests.
                _reviewManager = ReviewManagerFactory.Create(MainActivityBase.Activity);
                ITask task = _reviewManager.RequestReviewFlow();
                task.AddOnCompleteListener(new OnCompleteListener(_reviewManager));
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
    /// <summary>
    /// Used to dismiss keyboard
    /// </summary>
    public class CustomOnTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
    {
        private Android.Content.Context context;

        public CustomOnTouchListener(Android.Content.Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Hides the keyboard for the touched view's window. It returns false so the touch is not
        /// consumed and the view still handles it normally.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            InputMethodManager imm = (InputMethodManager)context.GetSystemService(Android.Content.Context.InputMethodService);
            imm.HideSoftInputFromWindow(v.WindowToken, HideSoftInputFlags.None);
            return false;
        }
    }

}
