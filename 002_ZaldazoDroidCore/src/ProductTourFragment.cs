/*
 * Inflates one product tour page from a layout id kept in the fragment's arguments. If an image
 * resource was assigned, it becomes the background of the page's welcome_fragment container.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Java.Lang;

namespace Zaldazo.Droid.Core
{
    public class ProductTourFragment : Fragment
    {
        /// <summary>
        /// Key under which FromLayoutId stores the layout id in the arguments bundle.
        /// </summary>
        private static string LAYOUT_ID = "layoutid";
        public LinearLayout FragmentContainer;
        /// <summary>
        /// A plain field, not saved in Arguments; when it is 0 the container keeps its inflated
        /// background.
        /// </summary>
        public int BackgroundResourceId;

        public static ProductTourFragment FromLayoutId(int layoutId)
        {
            ProductTourFragment fragment = new ProductTourFragment();
            Bundle args = new Bundle();
            args.PutInt(LAYOUT_ID, layoutId);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Arguments is read without a null check, so the fragment is expected to come from
            // FromLayoutId.
            var view = (ViewGroup)inflater.Inflate(Arguments.GetInt(LAYOUT_ID, -1), container, false);
            FragmentContainer = view.FindViewById<LinearLayout>(Droid.Core.Resource.Id.welcome_fragment);
            if (BackgroundResourceId != 0)
            {
                FragmentContainer.Background = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, BackgroundResourceId);
            }

            return view;
        }
    }
}
