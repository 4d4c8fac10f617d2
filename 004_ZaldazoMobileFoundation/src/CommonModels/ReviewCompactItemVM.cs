/*
 * Item view model with five text fields and the same four rating members as CondensedItemVM,
 * declared again here since both derive only from SectionItemViewModel.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class ReviewCompactItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public string AdditionalInfo4Text { get; set; }

        public int ReviewsCount { get; set; }

        public int Rating { get; set; }

        public float RatingStars { get; set; }

        public bool ShowRatingBar { get; set; }
    }
}
