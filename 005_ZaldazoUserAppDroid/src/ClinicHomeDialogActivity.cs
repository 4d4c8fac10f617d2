/*
 * Hosts the clinic home list in a dialog-themed screen. It reads the doctor id from the launching
 * intent, builds a ClinicHomeListFragment for it and places it in the frame container, replacing
 * any copy restored under the same tag. The active locale is applied in two ways:
 * AttachBaseContext wraps the base context in it, and on API 21–25 ApplyOverrideConfiguration also
 * sets it on the override configuration.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Java.IO;
using Java.Util;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using ServiceStack;

namespace Zaldazo.UserApp.Droid
{
    [Activity(Label = "ClinicHomeActivity", Theme = "@style/ZaldazoActivityDialogTheme")]
    public class ClinicHomeDialogActivity : AppCompatActivity
    {
        public int DocId { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Below API 26 the screen is held in portrait; from API 26 on, the orientation is left
            // to the system.
            if ((int)Build.VERSION.SdkInt  < 26)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            // A missing extra gives 0, and that value is passed to the fragment unchanged.
            DocId = Intent.GetIntExtra("DocId", 0);

        
            SetContentView(Resource.Layout.FragmentContainer_View);

            var fragment = new ClinicHomeListFragment(DocId);

            var transaction = SupportFragmentManager.BeginTransaction();
            // A fragment restored from saved state has lost its DocId, so the new one takes its
            // place instead of being added over it.
            var restored = SupportFragmentManager.FindFragmentByTag("ClinicHomeListActivity_fragment");
            if (restored != null)
            {
                transaction.Remove(restored);
            }
            transaction.Add(Resource.Id.flFragmentContainer, fragment, "ClinicHomeListActivity_fragment");
            transaction.Commit();    
        }

        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            // Only API 21 to 25 set the locale here; other levels rely on the context wrapped in
            // AttachBaseContext.
            if ((int)Build.VERSION.SdkInt  >= 21 && (int)Build.VERSION.SdkInt <= 25)
            {
                Java.Util.Locale temp_locale = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(temp_locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        protected override void AttachBaseContext(Context @base)
        {
            // Runs before OnCreate, so resource lookups in this activity go through the context
            // returned for the active locale.
            var lang = Globalization.ActiveLocaleId;
            var context =  Globalization.ChangeLang(this, @base, lang);
            base.AttachBaseContext(context);
        }

    
    }


}
