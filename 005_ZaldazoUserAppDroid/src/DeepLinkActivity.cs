namespace Zaldazo.UserApp.Droid
{
    using Android.App;
    using Android.OS;
    using Android.Content.PM;

    using Zaldazo.Droid.Core;
    using Zaldazo.Mobile.Foundation;

    using BranchNugetSdk;
    using ServiceStack;
    using ServiceStack.Text;

    /// <summary>
    /// Opened from marketing links with the zaldazo-syrelin scheme and host deeplink or open.
    /// NoHistory and AutoRemoveFromRecents keep it off the back stack and out of recents, and
    /// SingleTask reuses one instance.
    /// </summary>
    [Activity(NoHistory = true, AutoRemoveFromRecents = true, Exported = true, LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
                            Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                            DataScheme = "zaldazo-syrelin",
                            DataHost = "deeplink")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
                            Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                            DataScheme = "zaldazo-syrelin",
                            DataHost = "open")]

    
    public class DeepLinkActivity : DeepLinkActivityBase
    {
        // All link handling is inherited from DeepLinkActivityBase.
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
