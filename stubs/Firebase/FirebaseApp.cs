// Stand-in for the Firebase Common binding (namespace Firebase): the default Firebase app.
using System;
using Android.Content;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp defaultApp;

        FirebaseApp(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; }

        /// <summary>Makes the default app on first call and returns it; later calls return the same app.</summary>
        public static FirebaseApp InitializeApp(Context context)
        {
            if (defaultApp == null)
                defaultApp = new FirebaseApp(context?.ApplicationContext ?? context);
            return defaultApp;
        }
    }
}
