using System;
using Android.Content;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Base of the app's screens: shows them in the active app language and offers the shared
    /// refresh-user-meta step that ends every sign-in path.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        public Java.Lang.Class HomeTabBarActivityClass { get; set; }
        public Java.Lang.Class ProductTourActivityClass { get; set; }

        public BaseActivity() { }

        public BaseActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override void AttachBaseContext(Context @base)
        {
            var context = Globalization.ChangeLang(this, @base, Globalization.ActiveLocaleId);
            base.AttachBaseContext(context);
        }

        /// <summary>
        /// Reloads the signed-in user's meta, then opens the home screen and closes this one.
        /// A failure is shown as an error alert and the screen stays.
        /// </summary>
        public async void TriggerRefreshUserMeta()
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            try
            {
                var response = await BLL.RefreshUserMeta();
                CurrentUser.Init(response?.Meta);
                dialog?.Dismiss();
                StartActivity(new Intent(this, HomeTabBarActivityClass));
                Finish();
            }
            catch (Exception ex)
            {
                dialog?.Dismiss();
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
