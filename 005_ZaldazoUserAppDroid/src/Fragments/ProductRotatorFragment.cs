using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace Zaldazo.UserApp.Droid.Fragments
{
    /// <summary>
    /// One page of the product rotator: the product's image, title and description. The image
    /// spans the screen width given by the display metrics.
    /// </summary>
    public class ProductRotatorFragment : Fragment
    {
        const string ImageKey = "Image";
        const string TitleKey = "Title";
        const string DescriptionKey = "Description";

        /// <summary>
        /// A field only: DisplayMetrics cannot go into Arguments, so a recreated page keeps the
        /// image's own size.
        /// </summary>
        DisplayMetrics displayMetrics;

        public static ProductRotatorFragment NewInstance(int image, string title, string description, DisplayMetrics displayMetrics)
        {
            var fragment = new ProductRotatorFragment();
            var args = new Bundle();
            args.PutInt(ImageKey, image);
            args.PutString(TitleKey, title);
            args.PutString(DescriptionKey, description);
            fragment.Arguments = args;
            fragment.displayMetrics = displayMetrics;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.product_rotator_item, container, false);

            var ivProductImage = view.FindViewById<ImageView>(Resource.Id.ivProductImage);
            var tvProductTitle = view.FindViewById<TextView>(Resource.Id.tvProductTitle);
            var tvProductDescription = view.FindViewById<TextView>(Resource.Id.tvProductDescription);

            ivProductImage.SetImageResource(Arguments.GetInt(ImageKey));
            if (displayMetrics != null && ivProductImage.LayoutParameters != null)
            {
                ivProductImage.LayoutParameters.Width = displayMetrics.WidthPixels;
            }
            tvProductTitle.Text = Arguments.GetString(TitleKey);
            tvProductDescription.Text = Arguments.GetString(DescriptionKey);

            return view;
        }
    }
}
