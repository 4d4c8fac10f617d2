/*
 * Item view model close to CompactItemVM with its own text and rating members; the two share only
 * SectionItemViewModel as a base.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class Compact2ItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public int ReviewsCount { get; set; }

        public int Rating { get; set; }

        public float RatingStars { get; set; }

        public bool ShowRatingBar { get; set; }

        /// <summary>
        /// Internal setters: only code in this assembly can assign these three texts.
        /// </summary>
        public string AdditionalInfoText { get; internal set; }

        public string AdditionalInfo2Text { get; internal set; }

        public string AdditionalInfo3Text { get; internal set; }
    }
}
