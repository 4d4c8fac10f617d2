/*
 * Data for one onboarding slide: an Id used for ordering, a header, a description and a drawable
 * resource id.
 */
namespace Zaldazo.UserApp.Droid
{
    using AndroidX.Annotations;

    public class ProductOnboardingDto
    {
        public int Id { get; set; }
        public string HeaderText { get; set; }
        [DrawableRes]
        public int ImageLink { get; set; }
        public string DescText { get; set; }
    }
}
