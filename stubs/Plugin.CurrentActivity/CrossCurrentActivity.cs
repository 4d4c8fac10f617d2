// Stand-in for Plugin.CurrentActivity: the activity currently in front, kept up to date from the application's
// activity lifecycle callbacks once Init has run (or set directly by the app).
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        static readonly Lazy<ICurrentActivity> implementation = new Lazy<ICurrentActivity>(() => new CurrentActivityImplementation());

        public static ICurrentActivity Current => implementation.Value;
    }

    public interface ICurrentActivity
    {
        /// <summary>The activity currently in front, or null.</summary>
        Activity Activity { get; set; }

        /// <summary>The application context given to Init.</summary>
        Context AppContext { get; }

        /// <summary>Starts following the application's activities.</summary>
        void Init(Application application);

        /// <summary>Starts following the activities of the activity's application and takes activity as current.</summary>
        void Init(Activity activity, Bundle bundle);
    }

    public class CurrentActivityImplementation : ICurrentActivity
    {
        readonly ActivityLifecycleContextListener listener = new ActivityLifecycleContextListener();
        Application application;

        public Activity Activity
        {
            get { return listener.Activity; }
            set { listener.Activity = value; }
        }

        public Context AppContext => application?.ApplicationContext;

        public void Init(Application application)
        {
            if (application == null || this.application == application)
                return;
            this.application?.UnregisterActivityLifecycleCallbacks(listener);
            this.application = application;
            application.RegisterActivityLifecycleCallbacks(listener);
        }

        public void Init(Activity activity, Bundle bundle)
        {
            if (activity == null)
                return;
            Init(activity.ApplicationContext as Application);
            Activity = activity;
        }
    }

    public class ActivityLifecycleContextListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
    {
        WeakReference<Activity> currentActivity = new WeakReference<Activity>(null);

        public Activity Activity
        {
            get { return currentActivity.TryGetTarget(out var activity) ? activity : null; }
            set { currentActivity.SetTarget(value); }
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

        public void OnActivityDestroyed(Activity activity)
        {
            if (Activity == activity)
                Activity = null;
        }

        public void OnActivityPaused(Activity activity) => Activity = activity;

        public void OnActivityResumed(Activity activity) => Activity = activity;

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
