/*
 * Item view model combining four text fields with ReviewsCount, Rating, RatingStars and
 * ShowRatingBar; Rating is an int while RatingStars is a float, so they are set separately.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CondensedItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public int ReviewsCount { get; set; }

        public int Rating { get; set; }

        public float RatingStars { get; set; }

        public bool ShowRatingBar { get; set; }
    }
}
