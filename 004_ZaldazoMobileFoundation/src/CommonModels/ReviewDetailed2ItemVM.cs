/*
 * Item view model carrying the same rating, text, image and timestamp members as
 * ReviewDetailed1ItemVM, but as its own type with no shared base beyond SectionItemViewModel.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class ReviewDetailed2ItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public int ReviewsCount { get; set; }

        public int Rating { get; set; }

        public float RatingStars { get; set; }

        public bool ShowRatingBar { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public string AdditionalInfo4Text { get; set; }

        public string AdditionalInfo5Text { get; set; }

        public string SecondaryImage { get; set; }

        public string SecondaryInfoText { get; set; }

        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue rather than null, so callers test for that
        /// value to detect a missing timestamp.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        public DateTime TimeStamp2 { get; set; }
    }
}
