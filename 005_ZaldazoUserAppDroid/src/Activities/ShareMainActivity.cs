/*
 * Makes the app appear as a share target for SEND and SEND_MULTIPLE intents carrying images,
 * video, PDF, Word, Excel and PowerPoint formats, zip or rar files, with one intent filter per
 * MIME type, seventeen in all. The activity is a MainActivity that first sets the app type and the
 * activity classes for the product tour, home screen and login. It then passes control to
 * MainActivity's own OnCreate with those values in place.
 */
using Android.App;

using Android.Content.PM;


using Android.OS;

using Java.Lang;

namespace Zaldazo.UserApp.Droid.Activities
{
    // NoHistory drops this screen from the back stack once the user leaves it. Exported lets other
    // apps launch it with their share intents. SingleTask keeps one instance in its task, and
    // Android delivers later intents to that instance through OnNewIntent.
    [Activity(NoHistory = true, Exported = true, ScreenOrientation = ScreenOrientation.Portrait,Theme ="@style/SplashTheme",LaunchMode = LaunchMode.SingleTask)]

    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "image/*", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "video/*", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/pdf", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.openxmlformats-officedocument.presentationml.presentation", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-powerpoint", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-powerpoint.presentation.macroEnabled.12", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/msword", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-word.document.macroEnabled.12", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-word.template.macroEnabled.12", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.template", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-excel", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-excel.sheet.binary.macroEnabled.12", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.ms-excel.sheet.macroEnabled.12", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/zip", Categories = new string[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new string[] { "android.intent.action.SEND", "android.intent.action.SEND_MULTIPLE" }, DataMimeType = "application/rar", Categories = new string[] { "android.intent.category.DEFAULT" })]

    public class ShareMainActivity : MainActivity
    {
        // Each field is assigned before base.OnCreate, so any use of them during MainActivity's
        // creation sees these values.
        protected override void OnCreate(Bundle savedInstanceState)
        {
            AppType = "UsersApp";
            // Class.FromType turns each .NET activity type into the Java class object that Android
            // intents need. The product tour maps to the onboarding carousel, the home screen to
            // HomeTabBarActivity and login to SignInActivity.
            ProductTourActivityClass = Class.FromType(typeof(ProductOnboardingCarouselActivity));
            HomeTabBarActivityClass = Class.FromType(typeof(HomeTabBarActivity));
            LoginActivityClass = Class.FromType(typeof(SignInActivity));
            base.OnCreate(savedInstanceState);
        }
    }
}
