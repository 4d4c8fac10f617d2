/*
 * Shows one onboarding slide's image as a fragment, using the same view_pager_item layout as the
 * pager rows. The image resource id is kept both in a field and in the Arguments bundle, so the
 * image can still be found when the fragment is rebuilt from its arguments alone.
 */
namespace Zaldazo.UserApp.Droid
{
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using AndroidX.Fragment.App;

    public class ProductOnboardingCarouselFragment : Fragment
    {
        ImagePagerAdapter imagePagerAdapter;
        ImageView productImage;
        ProductOnboardingDto _productonboarding;

        /// <summary>
        /// Android recreates fragments through the parameterless constructor, so in that case only
        /// Arguments carries the image.
        /// </summary>
        public ProductOnboardingCarouselFragment() {
            
        }

        public ProductOnboardingCarouselFragment(ProductOnboardingDto productonboarding)
        {
            _productonboarding = productonboarding;
            // ImageLink is an int, so this only checks that a slide was given. Without one,
            // Arguments is left unset.
            if (productonboarding?.ImageLink != null)
            {
                Arguments = new Bundle();
                Arguments.PutInt("image_resource", productonboarding.ImageLink);
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = (ViewGroup)inflater.Inflate(Resource.Layout.view_pager_item, container, false);
            productImage = rootView.FindViewById<ImageView>(Resource.Id.ivImage);
            // With no slide, the image is taken from the arguments, or left empty.
            int? imageResource = _productonboarding?.ImageLink;
            if (imageResource == null && Arguments != null && Arguments.ContainsKey("image_resource"))
                imageResource = Arguments.GetInt("image_resource");
            if (imageResource != null)
                productImage.SetImageResource((int)imageResource);
            return rootView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }
    }
}
