/*
 * Hosts the notification list fragment in a portrait-only activity and applies the app's active
 * locale both to the base context and, on API 21 to 25, to the override configuration.
 */
using System;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Zaldazo.Droid.Core.Helpers;
using Android.Content.PM;

namespace Zaldazo.Droid.Core
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class NotificationListActivityBase : AppCompatActivity
    {
        public NotificationListActivityBase()
        {
        }

        public NotificationListActivityBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_with_fragment_default);
            // After re-creation the fragment manager restores the existing fragment, so it is
            // added only on a fresh start to avoid a duplicate under the same tag.
            if (bundle == null)
            {
                NotificationListFragmentBase defaultFragment = new NotificationListFragmentBase();
                FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
                ft.Add(Resource.Id.activity_container, defaultFragment, "notificationlist_fragment");
                ft.Commit();
            }

        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {

            // Only on API 21 to 25 is the active locale forced into the override configuration;
            // newer versions rely on the context wrapped in AttachBaseContext.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop && Android.OS.Build.VERSION.SdkInt <= BuildVersionCodes.NMr1)
            {
                var locale = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);

        }
        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            // Wraps the base context with the active locale id before the activity attaches to it,
            // so resources load in that language.
            var selectedLang = Globalization.ActiveLocaleId;
            var context = Globalization.ChangeLang(this, @base, selectedLang);
            base.AttachBaseContext(context);
        }

    }
}
