/*
 * Shows a localized screen with an up button that leads to the points-earning subscription screen.
 * On every resume it sets an in-app message context and asks for that message to be shown.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;
using Java.Interop;

namespace Zaldazo.UserApp.Droid.Activities
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class QitafActivity : BaseActivity
    {
       
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_qitaf);
            this.Title = Globalization.LocalizedString("QitafNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// Export publishes this method to Java as AddNumberToEarnButtonClicked, and Java-side
        /// callers such as a layout onClick use that name, not the C# method name.
        /// </summary>
        [Export("AddNumberToEarnButtonClicked")]
        public void SubmitButtonClicked(View v)
        {
            Intent i = new Intent(this, typeof(QitafEarnPointsSubscriptionActivity));
            StartActivity(i);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.QitafLinkPageOnLaunch.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
    }
}
