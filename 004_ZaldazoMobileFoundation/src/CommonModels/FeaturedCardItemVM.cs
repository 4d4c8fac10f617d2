/*
 * Item view model adding five text fields, InfoText and four additional texts, each null until
 * assigned.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class FeaturedCardItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public string AdditionalInfo4Text { get; set; }
    }
}
