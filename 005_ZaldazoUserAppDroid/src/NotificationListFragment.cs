/*
 * A concrete notification list fragment. Its only member is a public parameterless constructor
 * that chains to NotificationListFragmentBase.
 */
using Zaldazo.Droid.Core;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.UserApp.Droid
{
    public class NotificationListFragment : NotificationListFragmentBase
    {
        public NotificationListFragment() :base()
        {
        }
    }
}
