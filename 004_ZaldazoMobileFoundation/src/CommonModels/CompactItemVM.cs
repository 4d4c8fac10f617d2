/*
 * Item view model with text fields, two integer counts, a float RatingStars and a ShowRatingBar
 * flag.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public int ReviewsCount { get; set; }

        public int Rating { get; set; }

        public float RatingStars { get; set; }

        public bool ShowRatingBar { get; set; }

        /// <summary>
        /// These three setters are internal, so only code in this assembly can fill them, unlike
        /// the public setters above.
        /// </summary>
        public string AdditionalInfo2Text { get; internal set; }

        public string AdditionalInfo3Text { get; internal set; }

        public string AdditionalInfo4Text { get; internal set; }
    }
}
