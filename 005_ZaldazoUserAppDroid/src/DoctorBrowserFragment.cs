/*
 * Makes the shared doctor browser fragment open doctor profiles in the customer-facing profile
 * activity, passing that activity's Java class name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Zaldazo.Droid.Core;
using Android.Util;


namespace Zaldazo.UserApp.Droid
{
    public class DoctorBrowserFragment : DoctorBrowserFragmentBase
    {
        public DoctorBrowserFragment():base()
        {
            DoctorProfileClassType = Java.Lang.Class.FromType(typeof(DoctorProfileCustomerViewActivity)).Name;
        }
    }
}
