/*
 * Drives the first-run tutorial: it fills the inherited image list with seven drawables and runs
 * full screen without a title bar. When the tutorial ends, it records a completion event and moves
 * on to mobile number verification.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views.Animations;
using Android.Views;
using Android.Widget;
using Android.OS;
using Com.Appsflyer;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        Theme = "@style/TutorialTheme"
    )]
    public class ProductTourActivity : ProductTourActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both window settings come before base.OnCreate, since Android only accepts requested
            // window features before content is set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            ProductTourImages.Add(Resource.Drawable.product_tour_screen_1);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_2);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_3);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_4);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_5);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_6);
            ProductTourImages.Add(Resource.Drawable.product_tour_screen_7);

            base.OnCreate(savedInstanceState);
        }

        public override void endTutorial()
        {
            try
            {

                // The event carries the current user id, and any failure here is only logged, so
                // the navigation below still happens.
                AppsFlyerLib.Instance.LogEvent(this, "af_tutorial_completion", new System.Collections.Generic.Dictionary<string, Java.Lang.Object>() {
                    { "af_customer_user_id", CurrentUser.UserId },
                });


            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            // go to mobile login page
            Intent intent = new Intent(this, typeof(Activities.UserMobileVerificationActivity));
            StartActivity(intent);
            // Finishing removes the tour from the back stack, so pressing back from verification
            // does not show it again.
            Finish();
            OverridePendingTransition(Resource.Animation.ActivityVisible, Resource.Animation.ActivityFade);
        }
    }
}
