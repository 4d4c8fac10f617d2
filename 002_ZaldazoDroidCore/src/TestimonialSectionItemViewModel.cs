/*
 * Plain data holder for one review shown in a doctor's profile section. It holds the review text
 * and dates, along with ids, names, genders and pictures for the writer, the doctor and the
 * customer. It has no behavior; CellClass always returns an empty string, and the two flags mark
 * add-new or empty entries.
 */
using System;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A patient's review on a doctor's profile.
    /// </summary>
    public class TestimonialSectionItemViewModel : ISectionItemViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Testimonial { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime RecommenderBirthDate { get; set; }
        public int RecommenderId { get; set; }
        public string RecommenderGender { get; set; }
        public string ProfilePic { get; set; }
        public string ProfilePicThumbnail { get; set; }
        public int DocId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerGender { get; set; }
        public bool isAddNewItem { get; set; }
        public bool isEmptyItem { get; set; }
        public string CellClass => "";
    }
}
