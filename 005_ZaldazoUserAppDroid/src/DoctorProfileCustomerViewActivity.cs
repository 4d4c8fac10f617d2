/*
 * Shows a doctor's profile to a customer. It reads the doctor id and name from the launching
 * intent, then attaches the profile fragment under a fixed tag or reuses the one already there. It
 * listens for the fragment's request to complete the user's profile and answers by opening an
 * edit-profile bottom sheet. When the sheet signals that the user may proceed, the activity calls
 * back into the same fragment's StartConsult. The fragment subscription is dropped in OnDestroy.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Annotation;
using AndroidX.AppCompat.App;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.ViewPager.Widget;
using AndroidX.ViewPager2.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using ServiceStack;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace Zaldazo.UserApp.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DoctorProfileCustomerViewActivity : BaseActivity
    {
        LinearLayout BottomSheetContainer;
        FragmentManager fragmentManager;
        DoctorProfileCustomerViewFragment fragment;
        FrameLayout overlay;
        
        CoordinatorLayout mainLayout;

        protected override void OnCreate(Bundle bundle)
        {
            // A missing extra gives DocId 0 and DocName null, and the fragment receives these
            // values unchanged.
            int DocId = Intent.GetIntExtra(ExtrasKeys.DocId, 0);
            var DocName = Intent.GetStringExtra(ExtrasKeys.DocName);

            base.OnCreate(bundle);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SetContentView(Resource.Layout.activity_doctor_profile);
            BottomSheetContainer = FindViewById<LinearLayout>(Resource.Id.standard_bottom_sheetnew);
            overlay = FindViewById<FrameLayout>(Resource.Id.overlay);
            mainLayout = FindViewById<CoordinatorLayout>(Resource.Id.fragcontainer);
            // The fragment gets its doctor id and name by direct assignment rather than arguments;
            // one the system restored is found by its tag and given them again here.
            fragmentManager = SupportFragmentManager;
            fragment = fragmentManager.FindFragmentByTag("doctorprofile_fragment") as DoctorProfileCustomerViewFragment;
            // Looking the tag up first lets a recreated activity reuse the restored fragment
            // instead of adding a second copy to frame_container. The transaction is committed
            // only in the new-fragment case.
            bool isNewFragment = fragment == null;
            if (isNewFragment)
                fragment = new DoctorProfileCustomerViewFragment();
            var transaction = fragmentManager.BeginTransaction();

            fragment.DocId = DocId;
            fragment.DocName = DocName;

            if (isNewFragment)
            {
                transaction.Add(Resource.Id.frame_container, fragment, "doctorprofile_fragment");
                transaction.Commit();
            }
            // Removing the handler before adding it keeps exactly one subscription, even when the
            // same fragment instance is reused across recreations.
            fragment.EditProfileEvent -= EditProfileEventHandler;
            fragment.EditProfileEvent += EditProfileEventHandler;
        }

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ShowDoctorProfilePage.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
            IntercomDelegate.ShowIntercomLauncher(true);
            // If the resources' configured language differs from the JVM default locale, the
            // default is replaced, so locale-dependent formatting follows the app's language.
            if (Resources.Configuration.Locale.Language != Java.Util.Locale.Default.Language)
            {
                Java.Util.Locale.Default = new Java.Util.Locale(Resources.Configuration.Locale.Language);
            }
        }
        protected override void OnDestroy() {
            base.OnDestroy();
            // Unsubscribing stops the fragment from holding a reference to this destroyed
            // activity.
            fragment.EditProfileEvent -= EditProfileEventHandler;
        }

        #region FragmentEventHandling
        void EditProfileEventHandler(object sender, EventArgs e)
        {
            // A fresh sheet is built on every request and shown with no tag. Its consult callback
            // routes back to the fragment held in this activity.
            EditProfileBottomSheetFragment bsdFragmentFrag = new EditProfileBottomSheetFragment(this);
            bsdFragmentFrag.OnStartConsultingProfileEvent -= ProceedWithConsultingEventHandler;
            bsdFragmentFrag.OnStartConsultingProfileEvent += ProceedWithConsultingEventHandler;
            bsdFragmentFrag.Show(SupportFragmentManager, null);
        }

        void ProceedWithConsultingEventHandler()
        {
            try
            {
                // An exception from starting the consult is logged here instead of propagating
                // into the sheet's event.
                fragment?.StartConsult();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion
    }
}
