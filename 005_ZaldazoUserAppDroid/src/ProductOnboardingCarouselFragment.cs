namespace Zaldazo.UserApp.Droid
{
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using AndroidX.Fragment.App;

    /// <summary>
    /// Shows the image of a single onboarding slide.
    /// </summary>
    public class ProductOnboardingCarouselFragment : Fragment
    {
        ImagePagerAdapter imagePagerAdapter;
        ImageView productImage;
        ProductOnboardingDto _productonboarding;

        /// <summary>
        /// Parameterless constructor for Android to recreate the fragment; the slide is then null.
        /// </summary>
        public ProductOnboardingCarouselFragment() {
            
        }

        public ProductOnboardingCarouselFragment(ProductOnboardingDto productonboarding)
        {
            _productonboarding = productonboarding;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = (ViewGroup)inflater.Inflate(Resource.Layout.view_pager_item, container, false);
            productImage = rootView.FindViewById<ImageView>(Resource.Id.ivImage);
            // With no slide, the cast of a null value throws before the view is returned.
            productImage.SetImageResource((int)(_productonboarding?.ImageLink));
            return rootView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }
    }
}
